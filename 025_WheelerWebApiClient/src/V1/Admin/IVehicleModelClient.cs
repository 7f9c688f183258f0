using Wheeler.BusinessObject;
using Wheeler.Entities;

namespace Wheeler.WebApi.Client.V1.Admin
{
    /// <summary>
    /// Covers vehicle models: lookups by id or vehicle id, lists per brand with optional active and
    /// VehicleModelType variants, a batch fetch by id list, and a save returning the stored model.
    /// </summary>
    public interface IVehicleModelClient
    {
        Task<VehicleModel?> Get(int id); 
        Task<VehicleModel?> GetFromVehicleId(int id);
        Task<List<VehicleModel>?> ListFromBrandId(short brandId);
        Task<List<VehicleModel>?> ListFromBrandIdWithActive(short brandId);
        Task<List<VehicleModel>?> ListFromBrandId(short brandId, VehicleModelType vehicleModelType);
        Task<List<VehicleModel>?> ListFromBrandIdWithActive(short brandId, VehicleModelType vehicleModelType);
        Task<List<VehicleModel>?> ListFromIdList(List<int> listId);
        Task<VehicleModel?> CreateOrUpdate(VehicleModel itemToCreateOrUpdate);
    }
}
