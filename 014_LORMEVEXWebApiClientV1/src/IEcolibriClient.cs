/*
 * Declares the e-colibri location operations: listing scoped by customer, fetch by id,
 * create-or-update, and a delete that returns a boolean.
 */
using LORMEVEX.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LORMEVEX.WebApi.Client.V1
{
    public interface IEcolibriClient : IBaseClient
    {
        #region Methods

        Task<List<LocationBase>> List(short pantheonCustomerId);
        Task<List<LocationBase>> List(short pantheonCustomerId, List<int> listId);
        Task<List<LocationBase>> List(short pantheonCustomerId, LORMEVEX.Entities.LocationTypeEntityEnum locationType);

        Task<Location> Get(int id);
        Task<Location> CreateOrUpdate(Location itemToCreateOrUpdate);
        Task<bool> Delete(int id);

        #endregion
    }
}
