/*
 * Implements the V1 location contract over the inherited WebApiClient, under a route string
 * different from the admin client's. Each method stringifies its arguments or builds a body,
 * awaits a Get or Post with an action name, and deserializes the response with System.Text.Json
 * default options. Search, id-list, ListLocation and distance calls match the admin client. The
 * differences are the action name for customer lists and how CreateOrUpdate sends the item.
 */
using LORMEVEX.BusinessObject;
using LORMEVEX.Entities;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LORMEVEX.WebApi.Client.V1
{
    public class LocationClient : BaseClient, ILocationClient
    {
        #region Methods - Constructors

        /// <summary>
        /// The overload with token and tokenExpiration forwards them to the base along with the
        /// credentials.
        /// </summary>
        public LocationClient(string baseUri, string login, string password)
            : base(baseUri, "V1/Location", login, password) { }

        public LocationClient(string baseUri, string login, string password, string token, DateTime tokenExpiration)
            : base(baseUri, "V1/Location", login, password, token, tokenExpiration) { }

        #endregion

        #region Methods - Interface ILocationClient

        public async Task<List<LocationBase>> List()
        {
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("List"));
        }

        /// <summary>
        /// All customer overloads reuse the List action and differ only by argument count: customer
        /// id, then deleted, then active, booleans as "True" or "False".
        /// </summary>
        public async Task<List<LocationBase>> List(short pantheonCustomerId)
        {
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("List", pantheonCustomerId.ToString()));
        }

        public async Task<List<LocationBase>> List(short pantheonCustomerId, bool deleted)
        {
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("List", pantheonCustomerId.ToString(), deleted.ToString()));
        }

        public async Task<List<LocationBase>> List(short pantheonCustomerId, bool deleted, bool active)
        {
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("List", pantheonCustomerId.ToString(), deleted.ToString(), active.ToString()));
        }

        public async Task<List<LocationBase>> List(List<int> listId)
        {
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Post("ListFromIdList", listId));
        }

        public async Task<List<LocationBase>> List(LocationTypeEntityEnum locationType)
        {
            // Only the type name is sent, with no customer scope.
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("ListFromLocationType", locationType.ToString()));
        }

        public async Task<KeyValuePair<int, List<LocationBase>>> Search(LocationSearchParameter searchParameter)
        {
            // The response must be an object with Key and Value properties for the KeyValuePair to
            // deserialize.
            return System.Text.Json.JsonSerializer.Deserialize<KeyValuePair<int, List<LocationBase>>>(await WebApiClient.Post("Search", searchParameter));
        }

        public async Task<Location> Get(int id)
        {
            return System.Text.Json.JsonSerializer.Deserialize<Location>(await WebApiClient.Get("Get", id.ToString()));
        }

        public async Task<Location> CreateOrUpdate(Location itemToCreateOrUpdate)
        {
            // Unlike the admin client, the item is posted paired with Login, so the body is an
            // object whose Key holds the item and whose Value holds the login.
            return System.Text.Json.JsonSerializer.Deserialize<Location>(await WebApiClient.Post("CreateOrUpdate", new KeyValuePair<Location, string>(itemToCreateOrUpdate, Login)));
        }

        public async Task<DistanceTime> GetDistanceAndTimeBetweenLocations(int startLocationId, int destinationLocationId, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false)
        {
            // With defaults the trailing arguments are "0", "Kilometers", "False".
            return System.Text.Json.JsonSerializer.Deserialize<DistanceTime>(await WebApiClient.Get("GetDistanceAndTimeBetweenLocations", startLocationId.ToString(), destinationLocationId.ToString(), maxDistance.ToString(), distanceUnit.ToString(), roundtrip.ToString()));
        }

        public async Task<DistanceTime> GetDistanceAndTimeBetweenPoints(KeyValuePair<decimal, decimal> start, KeyValuePair<decimal, decimal> destination, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false)
        {
            // Options are built into the action string: maxDistance 10, default unit and roundtrip
            // false give "GetDistanceAndTimeBetweenPoints/10/Kilometers/False", with [start,
            // destination] as the body.
            return System.Text.Json.JsonSerializer.Deserialize<DistanceTime>(await WebApiClient.Post(string.Concat("GetDistanceAndTimeBetweenPoints/", maxDistance, "/", distanceUnit, "/", roundtrip), new List<KeyValuePair<decimal, decimal>>() { start, destination }));
        }

        public async Task<DistanceTime> GetDistanceAndTimeBetweenPointAndLocation(int locationId, KeyValuePair<decimal, decimal> point, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false)
        {
            // The single point is the body and the location id leads the action path.
            return System.Text.Json.JsonSerializer.Deserialize<DistanceTime>(await WebApiClient.Post(string.Concat("GetDistanceAndTimeBetweenPointAndLocation/", locationId, "/", maxDistance, "/", distanceUnit, "/", roundtrip), point));
        }

        public async Task<List<Location>> ListLocation(List<int> listId)
        {
            // Returns full Location objects, whereas List(List<int>) returns LocationBase.
            return System.Text.Json.JsonSerializer.Deserialize<List<Location>>(await WebApiClient.Post("ListLocation", listId));
        }

        #endregion
    }
}
