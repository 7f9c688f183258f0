using GARNODOR.IdentityModel;
using GARNODOR.Identity.IdentityModel;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.WebApi.Client.V2;
using System.Net;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.DataAccess
{
    /// <summary>
    /// Signs in and handles password recovery through the application user client.
    /// </summary>
    public class LoginDataAccess : BaseDataAccess, ILoginDataAccess
    {
        /// <summary>
        /// The token is read back from this client after sign-in, so the same instance has to be
        /// used for both steps.
        /// </summary>
        private readonly ApplicationUserClient applicationUserClient;

        /// <summary>
        /// A null client is kept as given and only fails on first use.
        /// </summary>
        public LoginDataAccess(ApplicationUserClient applicationUserClient) : base()
        {
            this.applicationUserClient = applicationUserClient;
        }

        /// <summary>
        /// Login user in webapi, with login and password, return a generated token to connect user
        /// </summary>
        /// <param name="credentials">login and password</param>
        /// <returns>generated token</returns>
        public async Task<string> Login(NetworkCredential credentials)
        {
            // A null credentials object throws here, before any request is made.
            await applicationUserClient.Login(credentials.UserName, credentials.Password);
            // Whatever token the client holds once sign-in completes is returned; if sign-in
            // throws, this line is not reached.
            return applicationUserClient.Token;
        }

        /// <summary>
        /// Ask password, send a mail with a generated link in order to change password
        /// </summary>
        /// <param name="email">user email</param>
        public async Task<string> ForgottenPassword(string email)
        {
            // Only the email is set on the model; its other fields keep their defaults.
            return await applicationUserClient.ForgottenPassword(new ApplicationUserModel() { Email = email });
        }

        /// <summary>
        /// Reset user password
        /// </summary>
        /// <param name="resetPasswordModel">reset password information</param>
        public async Task<string> ResetPassword(ResetPasswordModel resetPasswordModel)
        {
            // The model is passed through unchanged, and so is the string the client returns.
            return await applicationUserClient.ResetPassword(resetPasswordModel);
        }
    }
}
