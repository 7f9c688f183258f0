using DaldeZo.Library.WebApi.Client;
using Pantheon.BusinessObject;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    /// <summary>
    /// Customer ids are short here, so callers holding an int id must narrow it.
    /// </summary>
    public class CustomerClient : BaseClient
    {
        #region Constructor

        public CustomerClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/Customers", token)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The id goes as the second argument to Get with an empty route, unlike
        /// CustomerGroupClient, which passes the id as the route.
        /// </summary>
        public async Task<Customer> Get(short id)
        {
            string view = await WebApiClient.Get(string.Empty, id.ToString());
            return view.Deserialize<Customer>();
        }

        public async Task<List<Customer>> List()
        {
            string view = await WebApiClient.Get(string.Empty);
            return view.Deserialize<List<Customer>>();
        }

        public async Task<List<Customer>> ListActive()
        {
            string view = await WebApiClient.Get("Active");
            return view.Deserialize<List<Customer>>();
        }

        /// <summary>
        /// The response body is deserialized as a boolean.
        /// </summary>
        public async Task<bool> IsEfleet(short customerId)
        {
            string view = await WebApiClient.Get("IsEfleet", customerId.ToString());
            return view.Deserialize<bool>();
        }

        #endregion
    }
}
