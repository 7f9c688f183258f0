/*
 * Holds non-admin damage-report routes, mostly nameof actions plus two camelCase literals.
 */
namespace GARNODOR.WebApi.Route.V2
{
    public class DamageReportRoute
    {
        /// <summary>
        /// Same string as the Admin DamageReportRoute prefix, so both classes build paths under one
        /// base.
        /// </summary>
        public const string RoutePrefix = "V2/GARNODOR/DamageReport";
        public const string SetStatus = nameof(SetStatus);
        public const string SetTroubleDashboard = nameof(SetTroubleDashboard);
        public const string SetVehicleIsPresent = nameof(SetVehicleIsPresent);
        public const string SetVehicleIsStarted = nameof(SetVehicleIsStarted);
        public const string StartDamageReporting = "startDamageReporting";
        /// <summary>
        /// No trailing slash here, unlike the Admin GetFullReportDamage value getFullReportDamage/.
        /// </summary>
        public const string GetFullReportDamage = "getFullReportDamage";
        public const string SetCentralization = nameof(SetCentralization);
    }
}
