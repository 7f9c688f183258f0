/*
 * Fetches the full damage report for one intervention by interpolating the id into the route, so
 * id 42 requests getFullReportDamage/42 through the single-argument Get.
 */
using GARNODOR.BusinessObject;
using DaldeZo.Library.WebApi.Client;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    /// <summary>
    /// Client for damage reports under V2/GARNODOR/DamageReport, outside the Admin path.
    /// </summary>
    public class DamageReportClient : BaseClient
    {
        #region Constructor		

        public DamageReportClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/DamageReport", token)
        {
        }

        #endregion

        #region Public methods

        public async Task<ReportDamage> GetFullReportDamage(int interventionId)
        {
            string json = await WebApiClient.Get($"getFullReportDamage/{interventionId}");
            // A null or empty body returns null instead of a deserialized report.
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            return json.Deserialize<ReportDamage>();
        }

        #endregion
    }
}
