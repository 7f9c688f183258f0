/*
 * Holds non-admin account routes for login and password flows, and every action is its nameof
 * value.
 */
namespace GARNODOR.WebApi.Route.V2
{
    public class ApplicationUserRoute
    {
        public const string ForgottenPassword = nameof(ForgottenPassword);
        public const string Login = nameof(Login);
        /// <summary>
        /// Same value as the Admin ResetPassword; only the prefixes differ,
        /// V2/GARNODOR/ApplicationUser versus V2/GARNODOR/Admin/ApplicationUser.
        /// </summary>
        public const string ResetPassword = nameof(ResetPassword);
        public const string ResetPasswordWithToken = nameof(ResetPasswordWithToken);
        public const string RoutePrefix = "V2/GARNODOR/ApplicationUser";
    }
}
