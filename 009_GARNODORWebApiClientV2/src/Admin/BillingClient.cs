/*
 * Fetches billing export data from the V2 admin Billings route through a token-authenticated
 * BaseClient. Each method sends one request through WebApiClient and passes the returned JSON
 * straight to Deserialize for the expected type. None of them checks for an empty response, so
 * what an empty body yields depends on Deserialize.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class BillingClient : BaseClient
    {
        #region Constructor

        public BillingClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/Billings", token)
        {
        }

        #endregion

        #region Public methods

        public async Task<List<Billing>> GetExportInformations(BillingExportPostRequest request)
        {
            // An empty route posts the request to the Billings base path itself. ExportLP takes
            // the same request type but returns LPBilling rows.
            string json = await WebApiClient.Post(string.Empty, request);
            return json.Deserialize<List<Billing>>();
        }

        public async Task<List<LPBilling>> GetExportLPInformations(BillingExportPostRequest request)
        {
            string json = await WebApiClient.Post("ExportLP", request);
            return json.Deserialize<List<LPBilling>>();
        }

        public async Task<List<Distribution>> GetExportDistribution()
        {
            string json = await WebApiClient.Get("ExportDistribution", string.Empty);
            return json.Deserialize<List<Distribution>>();
        }

        public async Task<BillingExportTotal> GetTotalBilling(BillingTotalExportPostRequest request)
        {
            string json = await WebApiClient.Post("GetTotalBilling", request);
            return json.Deserialize<BillingExportTotal>();
        }

        #endregion
    }
}
