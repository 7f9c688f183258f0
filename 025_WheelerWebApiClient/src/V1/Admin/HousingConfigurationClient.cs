/*
 * Serves the "V1/Wheeler/HousingConfiguration" route with a save that returns the stored
 * configuration, lookups by configuration id or registration id, a full list and a history text.
 * Each method awaits a single WebApiClient call and deserializes the reply with default
 * System.Text.Json options. A JSON null yields null, and malformed or empty text throws
 * JsonException.
 */
using DaldeZo.Library.WebApi.Client;
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public class HousingConfigurationClient: BaseClient, IHousingConfigurationClient
    {
        public HousingConfigurationClient(string baseUri, string login, string password) : base(baseUri, "V1/Wheeler/HousingConfiguration", login, password)
        {
        }

        public HousingConfigurationClient(string baseUri, string login, string password, string token, DateTime tokenExpiration) : base(baseUri, "V1/Wheeler/HousingConfiguration", login, password, token, tokenExpiration)
        {
        }

        /// <summary>
        /// Unlike the brand and file saves, the reply is deserialized and returned, so callers can
        /// read back the configuration as the server stored it.
        /// </summary>
        public async Task<HousingConfiguration?> CreateOrUpdate(HousingConfiguration itemToCreateOrUpdate)
        {
            var json = await WebApiClient.Post(nameof(CreateOrUpdate), itemToCreateOrUpdate);
            return System.Text.Json.JsonSerializer.Deserialize<HousingConfiguration?>(json);
        }

        /// <summary>
        /// The reply must be a JSON string literal, which deserializing to string? unquotes and
        /// unescapes: a body of "abc" in quotes returns abc, while a bare unquoted body throws.
        /// </summary>
        public async Task<string?> GetHistory(short id)
        {
            var json = await WebApiClient.Get(nameof(GetHistory), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<string?>(json);
        }

        public async Task<HousingConfiguration?> Get(short id)
        {
            var json = await WebApiClient.Get(nameof(Get), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<HousingConfiguration?>(json);
        }

        public async Task<HousingConfiguration?> GetFromRegistrationId(int id)
        {
            var json = await WebApiClient.Get(nameof(GetFromRegistrationId), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<HousingConfiguration?>(json);
        }

        public async Task<List<HousingConfiguration>?> List()
        {
            var json = await WebApiClient.Get(nameof(List));
            return System.Text.Json.JsonSerializer.Deserialize<List<HousingConfiguration>?>(json);
        }
    }
}
