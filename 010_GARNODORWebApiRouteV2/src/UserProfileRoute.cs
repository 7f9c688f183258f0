/*
 * Holds only the route prefix for user-profile endpoints, with no action constants.
 */
namespace GARNODOR.WebApi.Route.V2
{
    public class UserProfileRoute
    {
        public const string RoutePrefix = "V2/GARNODOR/UserProfile";
    }
}
