/*
 * Holds housing-action history routes under a prefix that has no Admin segment.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class HousingActionHistoryRoute
    {
        public const string GetErrors = "getErrors";
        public const string RoutePrefix = "V2/GARNODOR/HousingActionHistory";
    }
}
