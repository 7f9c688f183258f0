/*
 * Holds const route strings for admin billing endpoints, and each action equals its member name
 * through nameof, with no leading slash.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class BillingRoute
    {
        public const string ExportLP = nameof(ExportLP);
        public const string ExportDistribution = nameof(ExportDistribution);
        public const string RoutePrefix = "V2/GARNODOR/Admin/Billings";
        public const string GetTotalBilling = nameof(GetTotalBilling);
    }
}
