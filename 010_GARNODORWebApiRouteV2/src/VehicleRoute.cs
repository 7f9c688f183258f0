/*
 * Holds non-admin vehicle routes: Files starts with a slash, while getVehicleDoorState has none
 * and needs a separator.
 */
namespace GARNODOR.WebApi.Route.V2
{
    public class VehicleRoute
    {
        public const string Files = "/Files";
        public const string RoutePrefix = "V2/GARNODOR/Vehicles";
        public const string GetVehicleDoorState = "getVehicleDoorState";
    }
}
