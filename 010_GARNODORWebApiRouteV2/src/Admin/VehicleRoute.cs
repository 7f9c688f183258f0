/*
 * Holds admin vehicle routes, and the two actions, GetLocationId and VehicleSheetExist, equal
 * their member names through nameof.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class VehicleRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Admin/Vehicles";
        public const string GetLocationId = nameof(GetLocationId);
        public const string VehicleSheetExist = nameof(VehicleSheetExist);
    }
}
