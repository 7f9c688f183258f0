/*
 * Tests ApplicationUserClient's password calls against a StandInServer shared by the class. A
 * refusal surfaces as a WebApiException that carries the HTTP status and an Errors dictionary
 * whose keys name the rule that was broken. A reset needs a token, which the fixture's SignIn
 * supplies, while the forgotten-password call is made by a client built from the URL alone. The
 * tests use different seeded accounts, and every reset row in the theory is refused, so a password
 * changed by one test does not affect another test's sign-in.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using GARNODOR.Identity.IdentityModel;
using GARNODOR.IdentityModel;
using GARNODOR.WebApi.Client.V2;
using DaldeZo.Library.WebApi.Client;
using Xunit;

namespace GARNODOR.Tests.Clients
{
    /// <summary>
    /// Password change and forgotten password, as the app's login pages call them.
    /// </summary>
    public class PasswordTests : IClassFixture<StandInServer>
    {
        private readonly StandInServer server;

        public PasswordTests(StandInServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Each row breaks one rule and expects that key alone: a wrong current password and a
        /// confirmation that differs both give PasswordMismatch, and the later rows cover length,
        /// digit, non-alphanumeric and upper-case rules.
        /// </summary>
        [Theory]
        [InlineData("Wrong2!", "Garnodor3!", "Garnodor3!", "PasswordMismatch")]
        [InlineData("Garnodor2!", "Garnodor3!", "Garnodor4!", "PasswordMismatch")]
        [InlineData("Garnodor2!", "Ga3!", "Ga3!", "PasswordTooShort")]
        [InlineData("Garnodor2!", "Garnodor!", "Garnodor!", "PasswordRequiresDigit")]
        [InlineData("Garnodor2!", "Garnodor3", "Garnodor3", "PasswordRequiresNonAlphanumeric")]
        [InlineData("Garnodor2!", "garnodor3!", "garnodor3!", "PasswordRequiresUpper")]
        public async Task ResetPassword_RefusesAPasswordThatBreaksARule(string oldPassword, string newPassword, string confirm, string error)
        {
            // tech2 signs in with its seeded password, which every row except the first also sends
            // as the old password.
            var client = new ApplicationUserClient(server.Url, await server.SignIn("tech2", "Garnodor2!"));

            WebApiException refused = await Assert.ThrowsAsync<WebApiException>(() => client.ResetPassword(
                new ResetPasswordModel { OldPassword = oldPassword, NewPassword = newPassword, NewPasswordConfirm = confirm }));

            Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
            // The whole key array is compared rather than a single containment check, so the
            // server must report exactly one key for each row.
            Assert.Equal(new[] { error }, refused.Errors.Keys.ToArray());
        }

        [Fact]
        public async Task ResetPassword_ReplacesTheSignInPassword()
        {
            var client = new ApplicationUserClient(server.Url, await server.SignIn("admin", "Admin123!"));

            // A successful reset returns null instead of a body.
            Assert.Null(await client.ResetPassword(new ResetPasswordModel { OldPassword = "Admin123!", NewPassword = "Admin789!", NewPasswordConfirm = "Admin789!" }));

            // Afterwards the new password yields a token and the old one is refused, so the change
            // reaches sign-in itself.
            Assert.False(string.IsNullOrEmpty(await server.SignIn("admin", "Admin789!")));
            await Assert.ThrowsAsync<WebApiException>(() => server.SignIn("admin", "Admin123!"));
        }

        [Fact]
        public async Task ForgottenPassword_NeedsNoSignIn_AndReplacesThePasswordOfAKnownAddress()
        {
            var client = new ApplicationUserClient(server.Url);

            // An unknown address is refused with an InvalidEmail key, while a known one gets an
            // empty string back.
            WebApiException unknown = await Assert.ThrowsAsync<WebApiException>(() => client.ForgottenPassword(new ApplicationUserModel { Email = "nobody@garnodor.test" }));
            Assert.True(unknown.Errors.ContainsKey("InvalidEmail"));
            Assert.Equal(string.Empty, await client.ForgottenPassword(new ApplicationUserModel { Email = "jean.martin@garnodor.test" }));

            // The 401 for tech1 after the call shows that the forgotten-password request replaced
            // that account's password.
            Assert.Equal(HttpStatusCode.Unauthorized, (await Assert.ThrowsAsync<WebApiException>(() => server.SignIn("tech1", "Garnodor1!"))).StatusCode);
        }
    }
}
