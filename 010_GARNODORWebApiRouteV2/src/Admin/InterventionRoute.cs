/*
 * Holds const route strings for admin intervention endpoints. The actions come in three shapes:
 * nameof values with no slash, literals ending in a slash such as GetInterventionFromVehicleId/,
 * and literals starting with one such as Historic. Each shape needs a different join with
 * RoutePrefix or with a following segment. As compile-time constants they can appear in attribute
 * arguments.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class InterventionRoute
    {
        public const string ExportInterventions = nameof(ExportInterventions);
        /// <summary>
        /// Ends in a slash, so appending an id gives GetInterventionFromVehicleId/5 with no extra
        /// separator; the WithRenting variant below works the same way.
        /// </summary>
        public const string GetInterventionFromVehicleId = "GetInterventionFromVehicleId/";
        public const string GetInterventionFromVehicleIdWithRenting = "GetInterventionFromVehicleIdWithRenting/";
        /// <summary>
        /// Starts with a slash, so RoutePrefix + Historic gives
        /// V2/GARNODOR/Admin/Interventions/Historic with no separator added.
        /// </summary>
        public const string Historic = "/Historic";
        public const string ListInterventionOrderedByCreatedDateOrUpdatedDate = nameof(ListInterventionOrderedByCreatedDateOrUpdatedDate);
        public const string ListLight = nameof(ListLight);
        public const string ListNotPlanned = nameof(ListNotPlanned);
        public const string RoutePrefix = "V2/GARNODOR/Admin/Interventions";
        public const string Statistics = "Statistics";
        public const string TransferToUninstall = "TransferToUninstall";
        public const string ChangeToNoShow = "ChangeToNoShow";
    }
}
