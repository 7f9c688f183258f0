/*
 * Serves the "V1/e-Bis" route: an int-keyed string dictionary for registration ids, registrations
 * by number, id or id list, a car, a kilometer-computation check, a vehicle's configuration and a
 * file. Id-list calls post the list with an empty string array as the third argument; the rest are
 * GETs with the id formatted by ToString. Each reply is deserialized with default System.Text.Json
 * options.
 */
using Wheeler.BusinessObject;
using Array = System.Array;
using DaldeZo.Library.WebApi.Client;
using File = Wheeler.BusinessObject.File;

namespace Wheeler.WebApi.Client.V1
{
    public class GARNODORClient: BaseClient, IEBISClient
    {
        public GARNODORClient(string baseUri, string login, string password) : base(baseUri, "V1/e-Bis", login, password)
        {
        }
        
        public GARNODORClient(string baseUri, string login, string password, string token, DateTime tokenExpiration) : base(baseUri, "V1/e-Bis", login, password, token, tokenExpiration)
        {
        }

        /// <summary>
        /// System.Text.Json reads the reply's property names as int keys, so a reply of {"12":"AB"}
        /// gives key 12 mapped to "AB". A non-numeric name throws JsonException.
        /// </summary>
        public async Task<Dictionary<int, string>?> DictionaryRegistrationIdNumber(List<int> listId)
        {
            var json = await WebApiClient.Post(nameof(DictionaryRegistrationIdNumber), listId, Array.Empty<string>());
            return System.Text.Json.JsonSerializer.Deserialize<Dictionary<int, string>?>(json);
        }

        public async Task<Registration?> GetRegistrationFromNumber(string number)
        {
            var json = await WebApiClient.Get(nameof(GetRegistrationFromNumber), number);
            return System.Text.Json.JsonSerializer.Deserialize<Registration?>(json);
        }

        public async Task<Registration?> GetRegistrationFromId(int id)
        {
            var json = await WebApiClient.Get(nameof(GetRegistrationFromId), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<Registration?>(json);
        }

        public async Task<List<Registration>?> GetRegistrationFromIdList(List<int> idList)
        {
            var json = await WebApiClient.Post(nameof(GetRegistrationFromIdList), idList, Array.Empty<string>());
            return System.Text.Json.JsonSerializer.Deserialize<List<Registration>?>(json);
        }

        public async Task<Car?> GetCar(int id)
        {
            var json = await WebApiClient.Get(nameof(GetCar), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<Car?>(json);
        }

        /// <summary>
        /// Deserializing to a non-nullable bool means the reply must be true or false; a JSON null
        /// or an empty reply throws rather than returning false.
        /// </summary>
        public async Task<bool> CanComputeKilometerFromVehicleId(int vehicleId)
        {
            var json = await WebApiClient.Get(nameof(CanComputeKilometerFromVehicleId), vehicleId.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<bool>(json);
        }

        public async Task<HousingConfiguration?> GetConfigurationFromVehicleId(int vehicleId)
        {
            var json = await WebApiClient.Get(nameof(GetConfigurationFromVehicleId), vehicleId.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<HousingConfiguration?>(json);
        }

        /// <summary>
        /// File here is the business object alias declared above, not System.IO.File.
        /// </summary>
        public async Task<File?> GetFile(int id)
        {
            var json = await WebApiClient.Get(nameof(GetFile), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<File?>(json);
        }
    }
}
