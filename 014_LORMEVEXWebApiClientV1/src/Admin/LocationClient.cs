/*
 * Implements the admin location contract as thin calls to the inherited WebApiClient, under the
 * route string passed to the base constructor. Each method turns its arguments into strings or a
 * request body, awaits a Get, Post or Delete with an action name, and hands the response to
 * System.Text.Json with default options, so property names must match case-sensitively.
 * Credentials, Login and any token live in BaseClient; this class adds no state.
 */
using LORMEVEX.BusinessObject;
using LORMEVEX.Entities;
using DaldeZo.Library.WebApi.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LORMEVEX.WebApi.Client.V1.Admin
{
    public class LocationClient : BaseClient, ILocationClient
    {
        #region Methods - Constructors

        /// <summary>
        /// Credentials only; the second constructor also forwards an existing token and its
        /// expiration to the base.
        /// </summary>
        public LocationClient(string baseUri, string login, string password)
            : base(baseUri, "V1/e-pi/Location", login, password) { }

        public LocationClient(string baseUri, string login, string password, string token, DateTime tokenExpiration)
            : base(baseUri, "V1/e-pi/Location", login, password, token, tokenExpiration) { }

        #endregion

        #region Methods - Interface ILocationClient

        public async Task<List<LocationBase>> List(List<int> listId)
        {
            // The id list is sent as the POST body rather than as string arguments.
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Post("ListFromIdList", listId));
        }

        /// <summary>
        /// All customer overloads share the ListFromCustomer action and differ only in how many
        /// string arguments follow, always in the order customer id, type, deleted, active.
        /// </summary>
        public async Task<List<LocationBase>> List(short pantheonCustomerId)
        {
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("ListFromCustomer", pantheonCustomerId.ToString()));
        }

        public async Task<List<LocationBase>> List(short pantheonCustomerId, bool deleted)
        {
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("ListFromCustomer", pantheonCustomerId.ToString(), deleted.ToString()));
        }

        public async Task<List<LocationBase>> List(short pantheonCustomerId, LocationTypeEntityEnum locationType, bool deleted)
        {
            // Enum values are sent by member name through ToString, so renaming a
            // LocationTypeEntityEnum member changes what is sent; booleans go as "True" or
            // "False".
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("ListFromCustomer", pantheonCustomerId.ToString(), locationType.ToString(), deleted.ToString()));
        }

        public async Task<List<LocationBase>> List(short pantheonCustomerId, LocationTypeEntityEnum locationType, bool deleted, bool active)
        {
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("ListFromCustomer", pantheonCustomerId.ToString(), locationType.ToString(), deleted.ToString(), active.ToString()));       
        }

        public async Task<List<LocationBase>> List(short pantheonCustomerId, List<LocationTypeEntityEnum> locationTypes, bool deleted, bool? active)
        {
            // Switches to POST because the type list travels in the body; customer id, deleted and
            // active follow as string arguments, with a null active sent as the literal "NULL".
            // Example: customer 5, deleted false, active null gives "5", "False", "NULL"; active
            // true gives "5", "False", "True".
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Post("ListFromCustomer", locationTypes, pantheonCustomerId.ToString(), deleted.ToString(), (active == null) ? "NULL" : active.Value.ToString()));
        }

        public async Task<List<LocationBase>> List()
        {
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("List"));
        }

        public async Task<List<LocationBase>> ListForGeoloc(short customerId, double latitude, double longitude)
        {
            // Latitude and longitude use the invariant culture, so the separator is always a dot:
            // 48.85 stays "48.85" even where the current culture would print "48,85". The customer
            // id uses the current culture.
            return System.Text.Json.JsonSerializer.Deserialize<List<LocationBase>>(await WebApiClient.Get("ListForGeoloc", customerId.ToString(), latitude.ToString(System.Globalization.CultureInfo.InvariantCulture), longitude.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public async Task<KeyValuePair<int, List<LocationBase>>> Search(LocationSearchParameter searchParameter)
        {
            // System.Text.Json reads a KeyValuePair as an object with Key and Value properties, so
            // the response must have that shape.
            return System.Text.Json.JsonSerializer.Deserialize<KeyValuePair<int, List<LocationBase>>>(await WebApiClient.Post("Search", searchParameter));
        }

        public async Task Authenticate()
        {
            // The response is awaited only for completion and for any exception WebApiClient
            // raises; its content is discarded.
            await WebApiClient.Get("Authenticate");
        }

        public async Task<Location> Get(int id)
        {
            return System.Text.Json.JsonSerializer.Deserialize<Location>(await WebApiClient.Get("Get", id.ToString()));
        }

        public async Task<Location> Get(int id, short pantheonCustomerId)
        {
            return System.Text.Json.JsonSerializer.Deserialize<Location>(await WebApiClient.Get("Get", id.ToString(), pantheonCustomerId.ToString()));
        }

        public async Task<string> GetHistory(int id)
        {
            // Deserialized as string, so the response must be a quoted JSON string literal, not
            // raw text.
            return System.Text.Json.JsonSerializer.Deserialize<string>(await WebApiClient.Get("GetHistory", id.ToString()));
        }

        public async Task<Location> CreateOrUpdate(Location itemToCreateOrUpdate)
        {
            // The Location is posted on its own, whereas the V1 clients pair it with Login.
            return System.Text.Json.JsonSerializer.Deserialize<Location>(await WebApiClient.Post("CreateOrUpdate", itemToCreateOrUpdate));
        }

        public async Task Delete(int locationId)
        {
            // Nothing is deserialized, so unlike EColibriClient.Delete this reports no success
            // flag.
            await WebApiClient.Delete("Delete", locationId.ToString());
        }

        public async Task<DistanceTime> GetDistanceAndTimeBetweenLocations(int startLocationId, int destinationLocationId, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false)
        {
            // All five values go as string arguments; with defaults the last three are "0",
            // "Kilometers", "False".
            return System.Text.Json.JsonSerializer.Deserialize<DistanceTime>(await WebApiClient.Get("GetDistanceAndTimeBetweenLocations", startLocationId.ToString(), destinationLocationId.ToString(), maxDistance.ToString(), distanceUnit.ToString(), roundtrip.ToString()));
        }

        public async Task<DistanceTime> GetDistanceAndTimeBetweenPoints(KeyValuePair<decimal, decimal> start, KeyValuePair<decimal, decimal> destination, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false)
        {
            // The options are concatenated into the action string, slash-separated, and the two
            // points are posted as a two-element list, start first. Example: maxDistance 50,
            // Kilometers, roundtrip true gives
            // "GetDistanceAndTimeBetweenPoints/50/Kilometers/True".
            return System.Text.Json.JsonSerializer.Deserialize<DistanceTime>(await WebApiClient.Post(string.Concat("GetDistanceAndTimeBetweenPoints/", maxDistance, "/", distanceUnit, "/", roundtrip), new List<KeyValuePair<decimal, decimal>>() { start, destination }));
        }

        public async Task<DistanceTime> GetDistanceAndTimeBetweenPointAndLocation(int locationId, KeyValuePair<decimal, decimal> point, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false)
        {
            // Same pattern with the location id first: id 12 with defaults gives
            // "GetDistanceAndTimeBetweenPointAndLocation/12/0/Kilometers/False", and the single
            // point is the body.
            return System.Text.Json.JsonSerializer.Deserialize<DistanceTime>(await WebApiClient.Post(string.Concat("GetDistanceAndTimeBetweenPointAndLocation/", locationId, "/", maxDistance, "/", distanceUnit, "/", roundtrip), point));
        }

        public async Task<List<Location>> ListLocation(List<int> listId)
        {
            return System.Text.Json.JsonSerializer.Deserialize<List<Location>>(await WebApiClient.Post("ListLocation", listId));
        }

        #endregion
    }
}
