/*
 * Provides create, read, update, delete and list calls for customer groups on the V2 admin
 * CustomerGroups route. Each method that returns data turns a null or empty response into null
 * before deserializing, so callers must handle null from Create, Get, List and Update alike. The
 * id always travels as the first path segment. Update sends the item as the body of a PUT.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class CustomerGroupClient : BaseClient
    {
        #region Constructor		

        public CustomerGroupClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/CustomerGroups", token)
        {
        }

        #endregion

        #region Public methods

        public async Task<CustomerGroup> Create(CustomerGroup itemToCreate)
        {
            string json = await WebApiClient.Post(string.Empty, itemToCreate);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            return json.Deserialize<CustomerGroup>();
        }

        /// <summary>
        /// Completes once the request finishes and reads no result. EcoboxClient.Delete, by
        /// contrast, deserializes its response.
        /// </summary>
        public async Task Delete(int id)
        {
            await WebApiClient.Delete(id.ToString(), string.Empty);
        }

        public async Task<CustomerGroup> Get(int id)
        {
            string json = await WebApiClient.Get(id.ToString(), string.Empty);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            return json.Deserialize<CustomerGroup>();
        }

        public async Task<List<CustomerGroup>> List()
        {
            string json = await WebApiClient.Get(string.Empty, string.Empty);
            // An empty body gives null here, not an empty list, so callers must check for null
            // before iterating.
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            return json.Deserialize<List<CustomerGroup>>();
        }

        public async Task<CustomerGroup> Update(int id, CustomerGroup itemToUpdate)
        {
            string json = await WebApiClient.Put(id.ToString(), itemToUpdate);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            return json.Deserialize<CustomerGroup>();
        }

        #endregion
    }
}
