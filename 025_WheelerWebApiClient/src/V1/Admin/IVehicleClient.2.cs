/*
 * Declares asynchronous reads and saves of vehicles, with the BusinessObject alias below pointing
 * at Wheeler.BusinessObject.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using BusinessObject = Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public interface IVehicleClient
    {
        Task<List<BusinessObject.Vehicle>> ListFromIdList(List<int> listId);
        /// <summary>
        /// Sibling of ListFromVehicleModelId that differs only by the WithActive suffix, and takes
        /// the same vehicle model id.
        /// </summary>
        Task<List<BusinessObject.Vehicle>> ListFromVehicleModelIdWithActive(int vehicleModelId);
        Task<List<BusinessObject.Vehicle>> ListFromVehicleModelId(int vehicleModelId);
        Task<BusinessObject.Vehicle> GetFromNationalIdentificationCode(string nationalIdentificationCode);
        Task<BusinessObject.Vehicle> Get(int id);
        Task<BusinessObject.Vehicle> CreateOrUpdate(BusinessObject.Vehicle itemToCreateOrUpdate);
        Task<string> GetHistory(int id);
    }
}
