using GARNODOR.IdentityModel;
using System.Net;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.IDataAccess
{
    /// <summary>
    /// Interface for sign-in and password data access
    /// </summary>
    public interface ILoginDataAccess
    {
        /// <summary>
        /// Login the specified credentials.
        /// </summary>
        /// <param name="credentials">Credentials.</param>
        /// <returns>The login token.</returns>
        Task<string> Login(NetworkCredential credentials);

        /// <summary>
        /// Asks for a link to change a forgotten password.
        /// </summary>
        /// <param name="email">user email</param>
        /// <returns>result of API</returns>
        Task<string> ForgottenPassword(string email);

        /// <summary>
        /// Resets the password.
        /// </summary>
        /// <param name="resetPasswordModel">old and new password</param>
        /// <returns>result of API</returns>
        Task<string> ResetPassword(ResetPasswordModel resetPasswordModel);
    }
}
