/*
 * Serves the "V1/Wheeler/Vehicle" route: a batch fetch by posted id list, lists per vehicle model,
 * lookups by national identification code or id, a history text, and a save returning the stored
 * vehicle. Each method makes one WebApiClient call and deserializes the reply with default
 * System.Text.Json options, which match property names case-sensitively.
 */
using DaldeZo.Library.WebApi.Client;
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public class VehicleClient: BaseClient, IVehicleClient
    {
        public VehicleClient(string baseUri, string login, string password) : base(baseUri, "V1/Wheeler/Vehicle", login, password)
        {
        }

        public VehicleClient(string baseUri, string login, string password, string token, DateTime tokenExpiration) : base(baseUri, "V1/Wheeler/Vehicle", login, password, token, tokenExpiration)
        {
        }

        /// <summary>
        /// The id list is the request body; it is not checked here, so an empty list is still sent.
        /// </summary>
        public async Task<List<Vehicle>?> ListFromIdList(List<int> listId)
        {
            var json = await WebApiClient.Post(nameof(ListFromIdList), listId);
            return System.Text.Json.JsonSerializer.Deserialize<List<Vehicle>?>(json);
        }

        /// <summary>
        /// Differs from ListFromVehicleModelId only in the action name sent; both take the same id
        /// and return the same type.
        /// </summary>
        public async Task<List<Vehicle>?> ListFromVehicleModelIdWithActive(int vehicleModelId)
        {
            var json = await WebApiClient.Get(nameof(ListFromVehicleModelIdWithActive), vehicleModelId.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<List<Vehicle>?>(json);
        }

        public async Task<List<Vehicle>?> ListFromVehicleModelId(int vehicleModelId)
        {
            var json = await WebApiClient.Get(nameof(ListFromVehicleModelId), vehicleModelId.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<List<Vehicle>?>(json);
        }

        public async Task<Vehicle?> GetFromNationalIdentificationCode(string nationalIdentificationCode)
        {
            var json = await WebApiClient.Get(nameof(GetFromNationalIdentificationCode), nationalIdentificationCode);
            return System.Text.Json.JsonSerializer.Deserialize<Vehicle?>(json);
        }

        public async Task<Vehicle?> Get(int id)
        {
            var json = await WebApiClient.Get(nameof(Get), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<Vehicle?>(json);
        }

        /// <summary>
        /// The reply must be a JSON string literal, which is unquoted and unescaped into the
        /// returned text.
        /// </summary>
        public async Task<string?> GetHistory(int id)
        {
            var json = await WebApiClient.Get(nameof(GetHistory), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<string?>(json);
        }
        
        /// <summary>
        /// Returns the server's reply as the saved vehicle rather than the object passed in.
        /// </summary>
        public async Task<Vehicle?> CreateOrUpdate(Vehicle itemToCreateOrUpdate)
        {
            var json = await WebApiClient.Post(nameof(CreateOrUpdate), itemToCreateOrUpdate);
            return System.Text.Json.JsonSerializer.Deserialize<Vehicle?>(json);
        }
    }
}
