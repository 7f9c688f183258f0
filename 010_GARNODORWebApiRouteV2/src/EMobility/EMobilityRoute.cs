namespace GARNODOR.WebApi.Route.V2.EMobility
{
    /// <summary>
    /// This class sits under V2/EMobility, outside the V2/GARNODOR tree used by the other V2
    /// classes. Every action uses nameof, so each path equals its member name, e.g.
    /// ConfirmOpenVehicle.
    /// </summary>
    public class EMobilityRoute
    {
        public const string ConfirmAddBooking = nameof(ConfirmAddBooking);
        public const string ConfirmCloseVehicle = nameof(ConfirmCloseVehicle);
        public const string ConfirmDeleteBooking = nameof(ConfirmDeleteBooking);
        public const string ConfirmOpenVehicle = nameof(ConfirmOpenVehicle);
        public const string ConfirmRequestConfiguration = nameof(ConfirmRequestConfiguration);
        public const string ConfirmRequestGeolocation = nameof(ConfirmRequestGeolocation);
        public const string ConfirmSetImmobilizer = nameof(ConfirmSetImmobilizer);
        public const string ConfirmStartBooking = nameof(ConfirmStartBooking);
        public const string ConfirmStopBooking = nameof(ConfirmStopBooking);
        public const string GetHousingConfiguration = nameof(GetHousingConfiguration);
        public const string GetMinimalODEVersion = nameof(GetMinimalODEVersion);
        public const string HousingInformation = nameof(HousingInformation);
        public const string RoutePrefix = "V2/EMobility";
    }
}
