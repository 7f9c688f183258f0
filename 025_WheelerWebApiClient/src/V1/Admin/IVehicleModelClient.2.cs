/*
 * Declares asynchronous reads and saves of vehicle models, with brand lookups taking an Int16 id
 * while model and vehicle ids are int.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Entities = Wheeler.Entities;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IVehicleModelClient
    {
        Task<BusinessObject.VehicleModel> Get(int id);
        Task<BusinessObject.VehicleModel> GetFromVehicleId(int id);
        Task<List<BusinessObject.VehicleModel>> ListFromBrandId(Int16 brandId);
        Task<List<BusinessObject.VehicleModel>> ListFromBrandIdWithActive(Int16 brandId);
        /// <summary>
        /// Adds a model type filter to the brand listing above.
        /// </summary>
        Task<List<BusinessObject.VehicleModel>> ListFromBrandId(Int16 brandId, Entities.VehicleModelType vehicleModelType);
        Task<List<BusinessObject.VehicleModel>> ListFromBrandIdWithActive(Int16 brandId, Entities.VehicleModelType vehicleModelType);
        Task<List<BusinessObject.VehicleModel>> ListFromIdList(List<int> listId);
        Task<BusinessObject.VehicleModel> CreateOrUpdate(BusinessObject.VehicleModel itemToCreateOrUpdate);
    }
}
