/*
 * Covers registrations: lookups by number or id, a batch fetch by id list with an optional
 * fullPicture flag, a paged list per vehicle, a search by number, activation, and a save tied to a
 * vehicle id.
 */
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IRegistrationClient
    {
        Task<Registration?> GetFromNumber(string number);
        Task<Registration?> Get(int id);
        Task<List<Registration>?> GetRegistrationFromIdList(List<int> listId);
        Task<List<Registration>?> GetRegistrationFromIdList(List<int> listId, bool fullPicture);
        Task<Registration?> CreateOrUpdate(Registration itemToCreateOrUpdate, int vehicleId);
        Task<List<Registration>?> ListFromVehicleIdSkipTake(int vehicleId, int skip, int take);
        Task ActivateRegistration(int registrationId);
        Task<List<Registration>?> Search(string number);
    }
}
