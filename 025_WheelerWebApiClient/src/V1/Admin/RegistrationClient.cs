/*
 * Serves the "V1/Wheeler/Registration" route. Calls that carry an id list or an object use Post
 * with it as the body; the rest use Get with string arguments. Every reply that is read goes
 * through System.Text.Json with default options.
 */
using DaldeZo.Library.WebApi.Client;
using Wheeler.BusinessObject;

namespace Wheeler.WebApi.Client.V1.Admin
{
    public class RegistrationClient: BaseClient, IRegistrationClient
    {
        public RegistrationClient(string baseUri, string login, string password) : base(baseUri, "V1/Wheeler/Registration", login, password)
        {
        }

        public RegistrationClient(string baseUri, string login, string password, string token, DateTime tokenExpiration) : base(baseUri, "V1/Wheeler/Registration", login, password, token, tokenExpiration)
        {
        }

        /// <summary>
        /// The number is passed exactly as given, with no trimming or validation here.
        /// </summary>
        public async Task<Registration?> GetFromNumber(string number)
        {
            var json = await WebApiClient.Get(nameof(GetFromNumber), number);
            return System.Text.Json.JsonSerializer.Deserialize<Registration?>(json);
        }

        public async Task<Registration?> Get(int id)
        {
            var json = await WebApiClient.Get(nameof(Get), id.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<Registration?>(json);
        }

        public async Task<List<Registration>?> GetRegistrationFromIdList(List<int> listId)
        {
            var json = await WebApiClient.Post(nameof(GetRegistrationFromIdList), listId);
            return System.Text.Json.JsonSerializer.Deserialize<List<Registration>?>(json);
        }

        /// <summary>
        /// This overload shares its action name with the one-argument overload. The flag is sent as
        /// "True" or "False", the capitalized form bool.ToString() produces.
        /// </summary>
        public async Task<List<Registration>?> GetRegistrationFromIdList(List<int> listId, bool fullPicture)
        {
            var json = await WebApiClient.Post(nameof(GetRegistrationFromIdList), listId, fullPicture.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<List<Registration>?>(json);
        }
        
        /// <summary>
        /// The registration is the body and the vehicle id a string argument; the reply is
        /// deserialized and returned as the saved registration.
        /// </summary>
        public async Task<Registration?> CreateOrUpdate(Registration itemToCreateOrUpdate, int vehicleId)
        {
            var json = await WebApiClient.Post(nameof(CreateOrUpdate), itemToCreateOrUpdate, vehicleId.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<Registration?>(json);
        }

        /// <summary>
        /// Arguments go in the order vehicle id, skip, take. For the third page of ten rows, pass
        /// skip 20 and take 10.
        /// </summary>
        public async Task<List<Registration>?> ListFromVehicleIdSkipTake(int vehicleId, int skip, int take)
        {
            var json = await WebApiClient.Get(nameof(ListFromVehicleIdSkipTake), vehicleId.ToString(), skip.ToString(), take.ToString());
            return System.Text.Json.JsonSerializer.Deserialize<List<Registration>?>(json);
        }

        /// <summary>
        /// Null takes the place of a body, the registration id goes as the string argument, and no
        /// reply is read.
        /// </summary>
        public async Task ActivateRegistration(int registrationId)
        {
            await WebApiClient.Post(nameof(ActivateRegistration), null, registrationId.ToString());
        }

        public async Task<List<Registration>?> Search(string number)
        {
            var json = await WebApiClient.Get(nameof(Search), number);
            return System.Text.Json.JsonSerializer.Deserialize<List<Registration>?>(json);
        }
    }
}
