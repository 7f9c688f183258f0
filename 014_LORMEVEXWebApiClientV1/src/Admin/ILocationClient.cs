/*
 * Declares the admin-side location contract: listing by customer with optional type, deleted and
 * active filters, listing by id list or geolocation, search, fetch, history, create-or-update,
 * delete, and distance/time queries between locations and coordinate pairs. Implementations return
 * results as LORMEVEX business objects.
 */
using LORMEVEX.BusinessObject;
using LORMEVEX.Entities;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LORMEVEX.WebApi.Client.V1.Admin
{
    public interface ILocationClient : IBaseClient
    {
        #region List Methods - By Customer

        Task<List<LocationBase>> List(short pantheonCustomerId);
        Task<List<LocationBase>> List(short pantheonCustomerId, bool deleted);
        Task<List<LocationBase>> List(short pantheonCustomerId, LocationTypeEntityEnum locationType, bool deleted);
        Task<List<LocationBase>> List(short pantheonCustomerId, LocationTypeEntityEnum locationType, bool deleted, bool active);
        /// <summary>
        /// Unlike the overloads above, this one takes a list of location types and lets active be
        /// null instead of requiring true or false.
        /// </summary>
        Task<List<LocationBase>> List(short pantheonCustomerId, List<LocationTypeEntityEnum> locationTypes, bool deleted, bool? active);

        #endregion

        #region List Methods

        Task<List<LocationBase>> List();
        Task<List<LocationBase>> List(List<int> listId);
        Task<List<LocationBase>> ListForGeoloc(short customerId, double latitude, double longitude);

        /// <summary>
        /// Returns an integer paired with a list of locations instead of a plain list.
        /// </summary>
        Task<KeyValuePair<int, List<LocationBase>>> Search(LocationSearchParameter searchParameter);

        #endregion

        #region Methods

        Task Authenticate();
        Task<Location> Get(int id);
        Task<Location> Get(int id, short pantheonCustomerId);
        Task<string> GetHistory(int id);

        Task<Location> CreateOrUpdate(Location itemToCreateOrUpdate);

        Task Delete(int locationId);

        // Technical Tools Methods
        Task<DistanceTime> GetDistanceAndTimeBetweenLocations(int startLocationId, int destinationLocationId, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false);
        /// <summary>
        /// Coordinates are decimal key/value pairs; maxDistance defaults to 0, the unit to
        /// kilometers and roundtrip to false.
        /// </summary>
        Task<DistanceTime> GetDistanceAndTimeBetweenPoints(KeyValuePair<decimal, decimal> start, KeyValuePair<decimal, decimal> destination, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false);
        Task<DistanceTime> GetDistanceAndTimeBetweenPointAndLocation(int locationId, KeyValuePair<decimal, decimal> point, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false);
        /// <summary>
        /// Differs from List(List&lt;int&gt;) by returning full Location objects rather than
        /// LocationBase.
        /// </summary>
        Task<List<Location>> ListLocation(List<int> listId);

        #endregion
    }
}
