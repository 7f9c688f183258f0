/*
 * Holds the constant route pieces for admin application-user endpoints, under the Admin segment of
 * V2/GARNODOR.
 */
namespace GARNODOR.WebApi.Route.V2.Admin
{
    public class ApplicationUserRoute
    {
        public const string ResetPassword = nameof(ResetPassword);
        public const string RoutePrefix = "V2/GARNODOR/Admin/ApplicationUser";
    }
}
