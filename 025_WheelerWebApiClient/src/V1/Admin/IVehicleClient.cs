/*
 * Covers vehicles: a batch fetch by id list, lists per vehicle model in plain and active variants,
 * lookup by national identification code or id, a history text, and a save returning the stored
 * vehicle.
 */
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IVehicleClient
    {
        Task<List<Vehicle>?> ListFromIdList(List<int> listId);
        Task<List<Vehicle>?> ListFromVehicleModelIdWithActive(int vehicleModelId);
        Task<List<Vehicle>?> ListFromVehicleModelId(int vehicleModelId);
        Task<Vehicle?> GetFromNationalIdentificationCode(string nationalIdentificationCode);
        Task<Vehicle?> Get(int id);
        Task<string?> GetHistory(int id);
        Task<Vehicle?> CreateOrUpdate(Vehicle itemToCreateOrUpdate);
    }
}
