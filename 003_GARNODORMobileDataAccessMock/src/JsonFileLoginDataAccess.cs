namespace GARNODOR.Mobile.DataAccess.Mock
{
    using System.Net;
    using System.Reflection;
    using System.Text.Json;
    using System.Threading.Tasks;
    using GARNODOR.IdentityModel;
    using GARNODOR.Mobile.Helper;
    using GARNODOR.Mobile.IDataAccess;
    using GARNODOR.Mobile.Model;

    /// <summary>
    /// Json file login data access.
    /// </summary>
    public class JsonFileLoginDataAccess : JsonFileBaseDataAccess, ILoginDataAccess
    {
        /// <summary>
        /// The login json file path.
        /// </summary>
        private const string LoginJsonFilePath = "login.json";

        /// <summary>
        /// Login the specified credentials.
        /// </summary>
        /// <returns>The login token.</returns>
        /// <param name="credentials">Credentials.</param>
        public async Task<string> Login(NetworkCredential credentials)
        {
            // Waits one second so the login behaves like a remote call before answering.
            await Task.Delay(1000);

            // The credentials are never checked; any input returns the token field stored in
            // login.json.
            return JsonSerializer.Deserialize<TokenModel>(await FileHelper.ReadAsString(LoginJsonFilePath, JsonFileBaseDataAccess.JsonSubFolderPath, Assembly.GetExecutingAssembly())).token;
        }

        /// <summary>
        /// Ask for a link to change the forgotten password.
        /// </summary>
        /// <returns>The result, empty as the web service sends it.</returns>
        /// <param name="email">Email.</param>
        public async Task<string> ForgottenPassword(string email)
        {
            await Task.Delay(1000);

            // No mail is sent; the request always succeeds.
            return string.Empty;
        }

        /// <summary>
        /// Reset the password.
        /// </summary>
        /// <returns>The result, empty as the web service sends it.</returns>
        /// <param name="resetPasswordModel">Reset password model.</param>
        public async Task<string> ResetPassword(ResetPasswordModel resetPasswordModel)
        {
            await Task.Delay(1000);

            // The passwords are never checked; the request always succeeds.
            return string.Empty;
        }
    }
}
