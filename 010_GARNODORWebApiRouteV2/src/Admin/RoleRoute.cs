/*
 * Holds only the route prefix for admin role endpoints, with no action constants.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class RoleRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/Admin/Roles";
    }
}
