/*
 * Reads housing action history from V2/GARNODOR/HousingActionHistory, a route outside the Admin
 * path even though the namespace is Admin. One method looks history up by intervention id with a
 * GET; the other posts a whole intervention to getErrors. Both return null for a null or empty
 * response.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class HousingActionHistoryClient : BaseClient
    {
        #region Constructor		

        public HousingActionHistoryClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/HousingActionHistory", token)
        {
        }

        #endregion

        #region Public methods

        public async Task<List<HousingActionHistory>> GetHousingHistoryByInterventionId(int interventionId)
        {
            // The id string alone is the route argument, with no name segment before it.
            string json = await WebApiClient.Get(interventionId.ToString());
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            return json.Deserialize<List<HousingActionHistory>>();
        }

        public async Task<List<HousingActionHistory>> GetErrors(Intervention intervention)
        {
            string json = await WebApiClient.Post("getErrors", intervention);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            return json.Deserialize<List<HousingActionHistory>>();
        }

        #endregion
    }
}
