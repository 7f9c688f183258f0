/*
 * Holds admin damage-report routes, but the prefix has no Admin segment and the one action ends in
 * a slash.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class DamageReportRoute
    {
        public const string GetFullReportDamage = "getFullReportDamage/";
        public const string RoutePrefix = "V2/GARNODOR/DamageReport";
    }
}
