/*
 * Holds const route strings for intervention actions under V2/GARNODOR/Interventions, covering
 * checks, preparation, bookings, vehicle commands and verification steps. As compile-time
 * constants they can appear in attribute arguments.
 */
namespace GARNODOR.WebApi.Route.V2
{
    /// <summary>
    /// Every action begins with a slash and is camelCase, so it appends straight onto RoutePrefix:
    /// V2/GARNODOR/Interventions/abortIntervention.
    /// </summary>
    public class InterventionRoute
    {
        public const string AbortIntervention = "/abortIntervention";
        public const string CheckBookingIsFinished = "/heckBookingIsFinished";
        public const string CheckBookingIsStarted = "/checkBookingIsStarted";
        public const string CheckCanFunctionality = "/checkCanFunctionality";
        public const string CheckCanKilometerAvailable = "/checkCanKilometerAvailable";
        /// <summary>
        /// A separate path from CheckEnergyPercentageLeft further down; the two values differ by
        /// the Can and Compute words.
        /// </summary>
        public const string CheckCanComputeEnergyPercentageLeft = "/checkCanComputeEnergyPercentageLeft";
        public const string CheckEngineState = "/checkEngineState";
        public const string CheckKeyBoxFunctionality = "/checkKeyBoxFunctionality";
        public const string CheckStopKeyFunctionality = "/checkStopKeyFunctionality";
        public const string DeleteBookingIntervention = "/deleteBookingIntervention";
        public const string EndIntervention = "/endIntervention";
        public const string OpenCloseVehicle = "/openCloseVehicle";
        public const string PrepareIntervention = "/prepareIntervention";
        public const string PrepareVehicle = "/prepareVehicle";
        /// <summary>
        /// Named like HousingActionRoute's CheckPrepareVehicleBooking, but this value is camelCase
        /// while that one is PascalCase.
        /// </summary>
        public const string PrepareVehicleBooking = "/prepareVehicleBooking";
        public const string PrepareVehicleActions = "/prepareVehicleActions";
        public const string RequestKilometer = "/requestKilometer";
        public const string ResetVehicle = "/resetVehicle";
        /// <summary>
        /// The only member with no leading slash, because it is the base the actions are appended
        /// to.
        /// </summary>
        public const string RoutePrefix = "V2/GARNODOR/Interventions";   
        public const string SetVehicleSheet = "/setVehicleSheet";
        public const string StopStartedBooking = "/stopStartedBooking";
        /// <summary>
        /// The member name and value differ: the path segment is technicianListIntervention, not
        /// technicianList.
        /// </summary>
        public const string TechnicianList = "/technicianListIntervention";
        /// <summary>
        /// Verify constants pair by name with Check or Request ones, e.g. RequestKilometer and
        /// VerifyRequestKilometer, yet each is its own path.
        /// </summary>
        public const string VerifyOpenCloseRequest = "/verifyOpenCloseRequest";
        public const string VerifyRequestKilometer = "/verifyRequestKilometer";
        /// <summary>
        /// Exists alongside CheckCanComputeEnergyPercentageLeft, and VerifyEnergyPercentageLeft
        /// below pairs with it by name.
        /// </summary>
        public const string CheckEnergyPercentageLeft = "/checkEnergyPercentageLeft";
        public const string VerifyEnergyPercentageLeft = "/verifyEnergyPercentageLeft";
    }
}
