/*
 * Holds route strings for the V4 EColibri endpoints, outside the V2/GARNODOR tree. Every action is
 * a nameof value, so each path segment equals its member name and has no slash. Joining with
 * RoutePrefix therefore needs a separator, as in V4/EColibri/GetUninstallDate.
 */
namespace GARNODOR.WebApi.Route.V4
{
    public class EColibriRoute
    {
        public const string GetUninstallDate = nameof(GetUninstallDate);
        public const string GetWirmaInformations = nameof(GetWirmaInformations);
        public const string ListInterventionByDateAndListVehicleId = nameof(ListInterventionByDateAndListVehicleId);
        public const string ListInterventionByDateAndVehicleId = nameof(ListInterventionByDateAndVehicleId);
        public const string ListInterventionPlanifiedByDate = nameof(ListInterventionPlanifiedByDate);
        public const string ListInterventionByVehicleId = nameof(ListInterventionByVehicleId);
        public const string ListInterventionToBlockPlanning = nameof(ListInterventionToBlockPlanning);
        /// <summary>
        /// Begins with the name ListInterventionToBlockPlanning but is its own constant with a
        /// longer full value.
        /// </summary>
        public const string ListInterventionToBlockPlanningWithOccurrence = nameof(ListInterventionToBlockPlanningWithOccurrence);
        public const string ListTypeVehicleIdAndDateByCustomerIdAndDate = nameof(ListTypeVehicleIdAndDateByCustomerIdAndDate);
        public const string ListVehicleByClientIdAndDate = nameof(ListVehicleByClientIdAndDate);
        public const string ListInterventionByVehicleIdAndStatus = nameof(ListInterventionByVehicleIdAndStatus);
        /// <summary>
        /// Starts with V4, not V2, so these paths sit apart from every V2/GARNODOR prefix.
        /// </summary>
        public const string RoutePrefix = "V4/EColibri";
        public const string ListInterventionFromVehicleIds = nameof(ListInterventionFromVehicleIds);
        public const string FilterUnavailableVehicles = nameof(FilterUnavailableVehicles);
    }
}
