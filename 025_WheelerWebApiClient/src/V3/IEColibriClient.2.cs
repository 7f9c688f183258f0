/*
 * Declares asynchronous operations for vehicle activation and registration lookups under the V3
 * namespace.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Wheeler.WebApi.Client.V3
{
    public interface IEColibriClient
    {
        Task ActivateVehicle(int vehicleId);
        Task<BusinessObject.Registration> GetRegistrationFromId(int id);
        Task<BusinessObject.Registration> GetRegistrationFromNumber(string number);
        /// <summary>
        /// Takes a list of registration ids and returns a dictionary from int to string.
        /// </summary>
        Task<Dictionary<int,string>> ListToDisplayCommercialNameConstructorName(List<int> registrationsId);
    }
}
