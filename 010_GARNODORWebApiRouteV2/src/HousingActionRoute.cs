/*
 * Holds non-admin housing-action routes. Every action starts with a slash, so RoutePrefix +
 * CheckPrepareVehicle gives V2/GARNODOR/HousingActions/CheckPrepareVehicle directly.
 */
namespace GARNODOR.WebApi.Route.V2
{
    public class HousingActionRoute
    {
        public const string CheckPrepareVehicle = "/CheckPrepareVehicle";
        public const string CheckResetVehicle = "/CheckResetVehicle";
        public const string GetHousingAction = "/GetHousingAction";
        public const string RoutePrefix = "V2/GARNODOR/HousingActions";
        public const string GetHousingInformationType = "/GetHousingInformationType";
        public const string RemoveHousingInformationType = "/RemoveHousingInformationType";
        /// <summary>
        /// Extends the CheckPrepareVehicle name but is a separate full segment, as is
        /// CheckPrepareVehicleActions below.
        /// </summary>
        public const string CheckPrepareVehicleBooking = "/CheckPrepareVehicleBooking";
        public const string CheckPrepareVehicleActions = "/CheckPrepareVehicleActions";
    }
}
