/*
 * Provides create, read, update, delete and list calls for Ecobox items on the V2 admin Ecoboxs
 * route. Every method uses the same guard: a null or empty response body returns null, and
 * anything else is deserialized. Ids are sent as the first path segment with an empty second
 * argument, and Update sends the item as a PUT body under its id.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class EcoboxClient : BaseClient
    {
        #region Constructor		

        public EcoboxClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/Ecoboxs", token)
        {
        }

        #endregion

        #region Public methods

        public async Task<Ecobox> Create(Ecobox itemToCreate)
        {
            string json = await WebApiClient.Post(string.Empty, itemToCreate);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            return json.Deserialize<Ecobox>();
        }

        /// <summary>
        /// Unlike CustomerGroupClient.Delete, this reads the response: an empty body gives null,
        /// and any other body is deserialized as an Ecobox.
        /// </summary>
        public async Task<Ecobox> Delete(int id)
        {
            string json = await WebApiClient.Delete(id.ToString(), string.Empty);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            return json.Deserialize<Ecobox>();
        }

        public async Task<Ecobox> Get(int id)
        {
            string json = await WebApiClient.Get(id.ToString(), string.Empty);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            return json.Deserialize<Ecobox>();
        }

        /// <summary>
        /// An empty response gives null rather than an empty list.
        /// </summary>
        public async Task<List<Ecobox>> List()
        {
            string json = await WebApiClient.Get(string.Empty, string.Empty);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            return json.Deserialize<List<Ecobox>>();
        }

        public async Task<Ecobox> Update(int id, Ecobox itemToUpdate)
        {
            string json = await WebApiClient.Put(id.ToString(), itemToUpdate);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            return json.Deserialize<Ecobox>();
        }

        #endregion
    }
}
