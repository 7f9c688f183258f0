/*
 * Calls the V2 admin ApplicationUser route. The three constructors give the same route to
 * BaseClient with no credentials, with a login and password, or with a token. ResetPassword posts
 * the model.
 */
using GARNODOR.BusinessObject;
using GARNODOR.IdentityModel;
using DaldeZo.Library.WebApi.Client;
using System.Threading.Tasks;

namespace GARNODOR.WebApi.Client.V2.Admin
{
    public class ApplicationUserClient : BaseClient
    {
        public ApplicationUserClient(string baseUri)
            : base(baseUri, "V2/GARNODOR/Admin/ApplicationUser")
        {
        }

        public ApplicationUserClient(string baseUri, string login, string password)
            : base(baseUri, "V2/GARNODOR/Admin/ApplicationUser", login, password)
        {
        }

        public ApplicationUserClient(string baseUri, string token)
            : base(baseUri, "V2/GARNODOR/Admin/ApplicationUser", token)
        {
        }

        public async Task<string> ResetPassword(ResetPasswordModel resetPasswordModel)
        {
            // The response text is returned as is, without deserializing, unlike the other clients
            // here.
            return await WebApiClient.Post("ResetPassword", resetPasswordModel);
        }
    }
}
