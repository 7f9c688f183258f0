/*
 * Serves the "V1/Wheeler/VehicleModel" route: lookups by id or vehicle id, lists per brand
 * optionally narrowed by VehicleModelType and to the active variant, a batch fetch by posted id
 * list, and a save returning the stored model. Each reply is deserialized with default
 * System.Text.Json options.
 */
using DaldeZo.Library.WebApi.Client;
using Wheeler.BusinessObject;
using Wheeler.Entities;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public class VehicleModelClient: BaseClient, IVehicleModelClient
    {
        public VehicleModelClient(string baseUri, string login, string password) : base(baseUri, "V1/Wheeler/VehicleModel", login, password)
        {
        }

        public VehicleModelClient(string baseUri, string login, string password, string token, DateTime tokenExpiration) : base(baseUri, "V1/Wheeler/VehicleModel", login, password, token, tokenExpiration)
        {
        }

        public async Task<VehicleModel?> Get(int id) 
        {
            var json = await WebApiClient.Get(nameof(Get), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<VehicleModel?>(json);
        }

        /// <summary>
        /// The id here is a vehicle id, not a model id, although the parameter has the same name as
        /// in Get.
        /// </summary>
        public async Task<VehicleModel?> GetFromVehicleId(int id)
        {
            var json = await WebApiClient.Get(nameof(GetFromVehicleId), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<VehicleModel?>(json);
        }

        /// <summary>
        /// Brand ids are short, matching Get(short id) in the brand client.
        /// </summary>
        public async Task<List<VehicleModel>?> ListFromBrandId(short brandId)
        {
            var json = await WebApiClient.Get(nameof(ListFromBrandId), brandId.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<List<VehicleModel>?>(json);
        }

        public async Task<List<VehicleModel>?> ListFromBrandIdWithActive(short brandId)
        {
            var json = await WebApiClient.Get(nameof(ListFromBrandIdWithActive), brandId.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<List<VehicleModel>?>(json);
        }

        /// <summary>
        /// The literal is needed because nameof would give "ListFromBrandId", the untyped action.
        /// The brand id goes first, then the enum member name from ToString.
        /// </summary>
        public async Task<List<VehicleModel>?> ListFromBrandId(short brandId, VehicleModelType vehicleModelType)
        {
            var json = await WebApiClient.Get("ListFromBrandIdAndType", brandId.ToString(), vehicleModelType.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<List<VehicleModel>?>(json);
        }

        /// <summary>
        /// Follows the same pattern as the typed overload above, using the active variant's action
        /// string.
        /// </summary>
        public async Task<List<VehicleModel>?> ListFromBrandIdWithActive(short brandId, VehicleModelType vehicleModelType)
        {
            var json = await WebApiClient.Get("ListFromBrandIdAndTypeWithActive", brandId.ToString(), vehicleModelType.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<List<VehicleModel>?>(json);
        }

        /// <summary>
        /// The id list is the request body, and an empty list is sent unchanged.
        /// </summary>
        public async Task<List<VehicleModel>?> ListFromIdList(List<int> listId)
        {
            var json = await WebApiClient.Post(nameof(ListFromIdList), listId);
            return System.Text.Json.JsonSerializer.Deserialize<List<VehicleModel>?>(json);
        }

        public async Task<VehicleModel?> CreateOrUpdate(VehicleModel itemToCreateOrUpdate)
        {
            var json = await WebApiClient.Post(nameof(CreateOrUpdate), itemToCreateOrUpdate);
            return System.Text.Json.JsonSerializer.Deserialize<VehicleModel?>(json);
        }
    }
}
