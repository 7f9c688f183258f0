/*
 * Holds only the route prefix for admin location endpoints, with no action constants.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class LocationRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Admin/Locations";
    }
}
