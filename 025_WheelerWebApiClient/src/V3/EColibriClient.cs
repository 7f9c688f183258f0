/*
 * Serves the "V3/e-Colibri" route: activating a vehicle, fetching a registration by id or number,
 * and posting registration ids to get an int-keyed string dictionary. System.Text.Json is
 * imported, so JsonSerializer is called directly with default options.
 */
using System.Text.Json;
using Array = System.Array;
using DaldeZo.Library.WebApi.Client;
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V3
{
    public class EColibriClient: BaseClient, IEColibriClient
    {
        public EColibriClient(string baseUri, string login, string password): base(baseUri, "V3/e-Colibri", login, password)
        {
        }

        public EColibriClient(string baseUri, string login, string password, string token, DateTime tokenExpiration): base(baseUri, "V3/e-Colibri", login, password, token, tokenExpiration)
        {
        }

        /// <summary>
        /// Null takes the place of a body, the vehicle id goes as a string argument, and the reply
        /// is ignored.
        /// </summary>
        public async Task ActivateVehicle(int vehicleId)
        {
            await WebApiClient.Post(nameof(ActivateVehicle), null, vehicleId.ToString());
        }

        public async Task<Registration?> GetRegistrationFromId(int id)
        {
            var json = await WebApiClient.Get(nameof(GetRegistrationFromId), id.ToString());
            return JsonSerializer.Deserialize<Registration?>(json);
        }

        public async Task<Registration?> GetRegistrationFromNumber(string number)
        {
            var json = await WebApiClient.Get(nameof(GetRegistrationFromNumber), number);
            return JsonSerializer.Deserialize<Registration?>(json);
        }

        /// <summary>
        /// The empty string array supplies no extra arguments beside the posted id list. Reply
        /// property names must be numeric text to become int keys.
        /// </summary>
        public async Task<Dictionary<int, string>?> ListToDisplayCommercialNameConstructorName(List<int> registrationsId)
        {
            var json = await WebApiClient.Post(nameof(ListToDisplayCommercialNameConstructorName), registrationsId, Array.Empty<string>());
            return JsonSerializer.Deserialize<Dictionary<int, string>?>(json);
        }
    }
}
