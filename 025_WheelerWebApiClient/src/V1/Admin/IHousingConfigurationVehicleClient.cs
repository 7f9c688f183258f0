/*
 * Covers the vehicle-to-configuration link: lookups by vehicle, configuration or vehicle-model id,
 * bare vehicle id lists, vehicle and configuration pairs, and a bulk post of vehicle ids for one
 * configuration.
 */
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IHousingConfigurationVehicleClient
    {
        Task<HousingConfiguration?> GetFromVehicleId(int vehicleId);
        Task<List<HousingConfigurationVehicle>?> ListFromHousingConfigurationId(short housingConfigurationId);
        Task<List<int>?> ListVehicleIdFromVehicleModelId(int vehicleModelId);
        Task<List<int>?> ListVehicleId();
        Task<List<KeyValuePair<Vehicle, HousingConfiguration>>?> ListVehicleConfiguration();
        Task DeleteAndCreate(short housingConfigurationId, List<int> listVehicleId);
    }
}
