/*
 * Serves the "V3/e-Mobility" route with two GETs: a registration by id and the housing
 * configuration for a registration id. Each int is sent through ToString and the JSON reply is
 * deserialized with default System.Text.Json options, so a JSON null gives null.
 */
using DaldeZo.Library.WebApi.Client;
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V3
{
    public class EMobilityClient: BaseClient, IEMobilityClient
    {
        public EMobilityClient(string baseUri, string login, string password): base(baseUri, "V3/e-Mobility", login, password)
        {
        }

        public EMobilityClient(string baseUri, string login, string password, string token, DateTime tokenExpiration): base(baseUri, "V3/e-Mobility", login, password, token, tokenExpiration)
        {
        }
        
        public async Task<Registration?> GetRegistration(int id)
        {
            var json = await WebApiClient.Get(nameof(GetRegistration), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<Registration?>(json);
        }

        /// <summary>
        /// Returns the same type as the admin GetFromRegistrationId, reached through the e-Mobility
        /// route.
        /// </summary>
        public async Task<HousingConfiguration?> GetConfigurationFromRegistrationId(int registrationId)
        {
            var json = await WebApiClient.Get(nameof(GetConfigurationFromRegistrationId), registrationId.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<HousingConfiguration?>(json);
        }
    }
}
