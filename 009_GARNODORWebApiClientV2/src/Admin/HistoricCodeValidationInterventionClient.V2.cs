/*
 * Lists the code-validation history of one intervention from the V2 admin
 * HistoricCodeValidationInterventions route.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class HistoricCodeValidationInterventionClient : BaseClient
    {
        public HistoricCodeValidationInterventionClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/HistoricCodeValidationInterventions", token)
        {
        }

        public async Task<List<HistoricCodeValidationIntervention>> ListFromInterventionId(int interventionId)
        {
            // The intervention id is the route argument and the query is empty. The result is
            // deserialized without checking for an empty response.
            string json = await WebApiClient.GetFromQuery(interventionId.ToString(), string.Empty);

            return json.Deserialize<List<HistoricCodeValidationIntervention>>();
        }
    }
}
