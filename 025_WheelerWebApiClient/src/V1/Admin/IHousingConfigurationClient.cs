/*
 * Covers housing configurations: configuration ids are short while GetFromRegistrationId takes an
 * int registration id, and CreateOrUpdate hands back the saved configuration.
 */
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IHousingConfigurationClient
    {
        Task<HousingConfiguration?> CreateOrUpdate(HousingConfiguration itemToCreateOrUpdate);
        Task<string?> GetHistory(short id);
        Task<HousingConfiguration?> Get(short id);
        Task<HousingConfiguration?> GetFromRegistrationId(int id);
        Task<List<HousingConfiguration>?> List();
    }
}
