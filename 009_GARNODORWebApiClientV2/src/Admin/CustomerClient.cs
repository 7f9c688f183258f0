/*
 * Reads customer records from the V2 admin Customers route, deserializing Customer types from
 * Pantheon.BusinessObject rather than GARNODOR ones. All four methods issue GETs and pass the
 * response straight to Deserialize, with no check for an empty response.
 */
using DaldeZo.Library.WebApi.Client;
using Pantheon.BusinessObject;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class CustomerClient : BaseClient
    {
        #region Constructor

        public CustomerClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/Customers", token)
        {
        }

        #endregion

        #region Public methods

        public async Task<Customer> Get(short id)
        {
            // The short id goes in the second argument with an empty first segment. This is the
            // reverse of the order CustomerGroupClient uses.
            string json = await WebApiClient.Get(string.Empty, id.ToString());
            return json.Deserialize<Customer>();
        }

        public async Task<List<Customer>> List()
        {
            string json = await WebApiClient.Get(string.Empty);
            return json.Deserialize<List<Customer>>();
        }

        public async Task<List<Customer>> ListActive()
        {
            string json = await WebApiClient.Get("Active");
            return json.Deserialize<List<Customer>>();
        }

        public async Task<bool> IsEfleet(short customerId)
        {
            // The body is read as a JSON boolean and returned as the result.
            string json = await WebApiClient.Get("IsEfleet", customerId.ToString());
            return json.Deserialize<bool>();
        }

        #endregion
    }
}
