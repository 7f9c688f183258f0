/*
 * Declares asynchronous operations linking housing configurations to vehicles, going from a
 * vehicle to its configuration and from a configuration or vehicle model to vehicle ids.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IHousingConfigurationVehicleClient
    {
        Task<BusinessObject.HousingConfiguration> GetFromVehicleId(int vehicleId);
        Task<List<BusinessObject.HousingConfigurationVehicle>> ListFromHousingConfigurationId(Int16 housingConfigurationId);
        Task<List<int>> ListVehicleIdFromVehicleModelId(int vehicleModelId);
        Task<List<int>> ListVehicleId();
        Task<List<KeyValuePair<BusinessObject.Vehicle, BusinessObject.HousingConfiguration>>> ListVehicleConfiguration();
        /// <summary>
        /// Returns a plain Task, so callers learn only whether it completed or failed.
        /// </summary>
        Task DeleteAndCreate(Int16 housingConfigurationId, List<int> listVehicleId);
    }
}
