/*
 * Links vehicles to housing configurations over the "V1/Wheeler/HousingConfigurationVehicle"
 * route. Lookups go by vehicle, configuration or vehicle-model id, two calls return bare vehicle
 * ids, and DeleteAndCreate posts a vehicle id list tied to one configuration id. Each reply is
 * deserialized with default System.Text.Json options.
 */
using DaldeZo.Library.WebApi.Client;
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public class HousingConfigurationVehicleClient: BaseClient, IHousingConfigurationVehicleClient
    {
        public HousingConfigurationVehicleClient(string baseUri, string login, string password) : base(baseUri, "V1/Wheeler/HousingConfigurationVehicle", login, password)
        {
        }

        public HousingConfigurationVehicleClient(string baseUri, string login, string password, string token, DateTime tokenExpiration) : base(baseUri, "V1/Wheeler/HousingConfigurationVehicle", login, password, token, tokenExpiration)
        {
        }

        /// <summary>
        /// Returns the configuration itself, not a link record, although the list call below
        /// returns HousingConfigurationVehicle items.
        /// </summary>
        public async Task<HousingConfiguration?> GetFromVehicleId(int vehicleId)
        {
            var json = await WebApiClient.Get(nameof(GetFromVehicleId), vehicleId.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<HousingConfiguration?>(json);
        }

        public async Task<List<HousingConfigurationVehicle>?> ListFromHousingConfigurationId(short housingConfigurationId)
        {
            var json = await WebApiClient.Get(nameof(ListFromHousingConfigurationId), housingConfigurationId.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<List<HousingConfigurationVehicle>?>(json);
        }

        public async Task<List<int>?> ListVehicleIdFromVehicleModelId(int vehicleModelId)
        {
            var json = await WebApiClient.Get(nameof(ListVehicleIdFromVehicleModelId), vehicleModelId.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<List<int>?>(json);
        }

        public async Task<List<int>?> ListVehicleId()
        {
            var json = await WebApiClient.Get(nameof(ListVehicleId));
            return System.Text.Json.JsonSerializer.Deserialize<List<int>?>(json);
        }

        /// <summary>
        /// System.Text.Json reads each KeyValuePair from an object with Key and Value properties,
        /// so every element pairs a Vehicle with a HousingConfiguration.
        /// </summary>
        public async Task<List<KeyValuePair<Vehicle, HousingConfiguration>>?> ListVehicleConfiguration()
        {
            var json = await WebApiClient.Get(nameof(ListVehicleConfiguration));
            return System.Text.Json.JsonSerializer.Deserialize<List<KeyValuePair<Vehicle, HousingConfiguration>>?>(json);
        }

        /// <summary>
        /// The vehicle id list is the request body and the configuration id travels as a string
        /// argument. No reply is read, and the list is not checked here, so an empty list is sent
        /// as is.
        /// </summary>
        public async Task DeleteAndCreate(short housingConfigurationId, List<int> listVehicleId)
        {
            await WebApiClient.Post(nameof(DeleteAndCreate), listVehicleId, housingConfigurationId.ToString());
        }
    }
}
