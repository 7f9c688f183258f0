/*
 * Implements IEcolibriClient over the inherited WebApiClient with its own route string. Each call
 * maps to a Get, Post or Put with string arguments, and its response is deserialized with
 * System.Text.Json. All three list overloads take a customer id. Get(int), GetHistory,
 * CreateOrUpdate and Delete do not take one.
 */
using LORMEVEX.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LORMEVEX.WebApi.Client.V1
{
    public class EColibriClient : BaseClient, IEcolibriClient
    {
        #region Methods - Constructors

        public EColibriClient(string baseUri, string login, string password)
            : base(baseUri, "V1/e-colibri", login, password) { }

        public EColibriClient(string baseUri, string login, string password, string token, DateTime tokenExpiration)
            : base(baseUri, "V1/e-colibri", login, password, token, tokenExpiration) { }

        #endregion

        #region Methods - Interface IEcolibriClient

        public async Task<List<LocationBase>> List(short pantheonCustomerId)
        {
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("List", pantheonCustomerId.ToString()));
        }

        public async Task<List<LocationBase>> List(short pantheonCustomerId, List<int> listId)
        {
            // The id list is the POST body and the customer id follows as a string argument.
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Post("ListFromIdList", listId, pantheonCustomerId.ToString()));
        }

        public async Task<List<LocationBase>> List(short pantheonCustomerId, LORMEVEX.Entities.LocationTypeEntityEnum locationType)
        {
            // Argument order is the type name first, then the customer id.
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("ListFromLocationType", locationType.ToString(), pantheonCustomerId.ToString()));
        }

        public async Task<Location> Get(int id)
        {
            return System.Text.Json.JsonSerializer.Deserialize<Location>(await WebApiClient.Get("Get", id.ToString()));
        }

        /// <summary>
        /// This overload and GetHistory are public here but absent from IEcolibriClient, so callers
        /// holding the interface cannot reach them.
        /// </summary>
        public async Task<Location> Get(int id, short pantheonCustomerId)
        {
            return System.Text.Json.JsonSerializer.Deserialize<Location>(await WebApiClient.Get("Get", id.ToString(), pantheonCustomerId.ToString()));
        }

        public async Task<string> GetHistory(int id)
        {
            return System.Text.Json.JsonSerializer.Deserialize<string>(await WebApiClient.Get("GetHistory", id.ToString()));
        }

        public async Task<Location> CreateOrUpdate(Location itemToCreateOrUpdate)
        {
            // The item is posted paired with the base class's Login, which System.Text.Json writes
            // as an object with Key and Value properties.
            return System.Text.Json.JsonSerializer.Deserialize<Location>(await WebApiClient.Post("CreateOrUpdate", new KeyValuePair<Location, string>(itemToCreateOrUpdate, Login)));
        }

        public async Task<bool> Delete(int id)
        {
            // Delete goes out as a PUT with a null body, and the reply is read as a JSON boolean,
            // so a non-boolean response makes Deserialize throw.
            return System.Text.Json.JsonSerializer.Deserialize<bool>(await WebApiClient.Put("Delete", null, id.ToString()));
        }

        #endregion
    }
}
