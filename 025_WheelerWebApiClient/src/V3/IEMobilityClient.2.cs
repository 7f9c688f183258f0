/*
 * Declares two asynchronous lookups: a registration by id, and a housing configuration by
 * registration id.
 */
using System.Threading.Tasks;

namespace Wheeler.WebApi.Client.V3
{
    public interface IEMobilityClient
    {
        Task<BusinessObject.Registration> GetRegistration(int id);
        Task<BusinessObject.HousingConfiguration> GetConfigurationFromRegistrationId(int registrationId);
    }
}
