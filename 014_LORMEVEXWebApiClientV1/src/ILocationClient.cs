/*
 * Declares the V1 location contract, separate from the same-named interface in the Admin
 * namespace. It covers listing by customer with optional deleted and active flags, by id list or
 * by location type, plus search, fetch, create-or-update and distance/time queries.
 */
using LORMEVEX.BusinessObject;
using LORMEVEX.Entities;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LORMEVEX.WebApi.Client.V1
{
    public interface ILocationClient : IBaseClient
    {
        #region Methods

        Task<List<LocationBase>> List();
        Task<List<LocationBase>> List(short pantheonCustomerId);
        Task<List<LocationBase>> List(short pantheonCustomerId, bool deleted);
        Task<List<LocationBase>> List(short pantheonCustomerId, bool deleted, bool active);
        Task<List<LocationBase>> List(List<int> listId);
        /// <summary>
        /// Filters by type alone, with no customer id, unlike the admin and e-colibri type filters.
        /// </summary>
        Task<List<LocationBase>> List(LocationTypeEntityEnum locationType);
        
        Task<KeyValuePair<int, List<LocationBase>>> Search(LocationSearchParameter searchParameter);

        /// <summary>
        /// Only the id overload is declared; there is no customer-scoped Get, no history and no
        /// Delete.
        /// </summary>
        Task<Location> Get(int id);

        Task<Location> CreateOrUpdate(Location itemToCreateOrUpdate);

        // Technical Tools Methods
        Task<DistanceTime> GetDistanceAndTimeBetweenLocations(int startLocationId, int destinationLocationId, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false);
        Task<DistanceTime> GetDistanceAndTimeBetweenPoints(KeyValuePair<decimal, decimal> start, KeyValuePair<decimal, decimal> destination, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false);
        Task<DistanceTime> GetDistanceAndTimeBetweenPointAndLocation(int locationId, KeyValuePair<decimal, decimal> point, int maxDistance = 0, DistanceUnit distanceUnit = DistanceUnit.Kilometers, bool roundtrip = false);
        Task<List<Location>> ListLocation(List<int> listId);

        #endregion
    }
}
