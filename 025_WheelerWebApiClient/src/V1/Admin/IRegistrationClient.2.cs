/*
 * Declares asynchronous operations on registrations: lookups by number, id or id list, paged
 * listing per vehicle, saving and activation.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IRegistrationClient
    {
        Task<BusinessObject.Registration> GetFromNumber(string number);
        Task<List<BusinessObject.Registration>> GetRegistrationFromIdList(List<int> listId);
        /// <summary>
        /// Overload of the previous method with an extra fullPicture flag, taking the same id list.
        /// </summary>
        Task<List<BusinessObject.Registration>> GetRegistrationFromIdList(List<int> listId, bool fullPicture);
        Task<BusinessObject.Registration> Get(int id);
        Task<BusinessObject.Registration> CreateOrUpdate(BusinessObject.Registration itemToCreateOrUpdate, int vehicleId);
        /// <summary>
        /// The skip and take values page through one vehicle's registrations.
        /// </summary>
        Task<List<BusinessObject.Registration>> ListFromVehicleIdSkipTake(int vehicleId, int skip, int take);
        Task ActivateRegistration(int registrationId);
        Task<List<BusinessObject.Registration>> Search(string number);
    }
}
