/*
 * Holds only the route prefix for admin booking endpoints, with no action constants.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class BookingRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Admin/Booking";
    }
}
