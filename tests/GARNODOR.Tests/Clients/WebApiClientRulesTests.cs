/*
 * Tests shared client behaviour on one StandInServer per class. Any failure surfaces as a
 * WebApiException, and the tests read its StatusCode, its keyed Errors, or its numeric ErrorCode
 * and ErrorMessage. The first test changes the admin password partway through, and no other test
 * in this class signs in as admin. The others sign in through the fixture's default account or
 * build tokens from it, then call a client that either returns null for an empty reply or throws.
 */
using System.Net;
using System.Threading.Tasks;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.IdentityModel;
using GARNODOR.WebApi.Client.V2;
using DaldeZo.Library.WebApi.Client;
using Xunit;
using GARNODORClient = GARNODOR.WebApi.Client.V2.EMobility.GARNODORClient;

namespace GARNODOR.Tests.Clients
{
    /// <summary>
    /// WebApiClient's rules as the clients meet them on the stand-in server: sign-in and token
    /// reuse, empty replies, 401 and keyed 400 errors.
    /// </summary>
    public class WebApiClientRulesTests : IClassFixture<StandInServer>
    {
        private readonly StandInServer server;

        public WebApiClientRulesTests(StandInServer server)
        {
            this.server = server;
        }

        [Fact]
        public async Task AClientWithCredentials_SignsInOnce_ThenReusesItsToken()
        {
            var client = new GARNODORClient(server.Url, "admin", "Admin123!");
            // Token is read only after a first call has gone through, which is when a client built
            // with credentials holds one.
            await client.ConfirmAddBooking("ODE-0001", "B1");
            Assert.False(string.IsNullOrEmpty(client.Token));

            // Once the password has changed, only the kept token lets the next call through.
            await new ApplicationUserClient(server.Url, client.Token).ResetPassword(
                new ResetPasswordModel { OldPassword = "Admin123!", NewPassword = "Admin456!", NewPasswordConfirm = "Admin456!" });
            // This call succeeds although the stored password has changed, so the client sent the
            // token it kept instead of signing in again with the old password.
            await client.ConfirmStartBooking("ODE-0001", "B1");

            // A new client with the old credentials has no token yet, has to sign in, and is
            // refused with 401 because that password no longer works.
            var signedOut = new GARNODORClient(server.Url, "admin", "Admin123!");
            Assert.Equal(HttpStatusCode.Unauthorized, (await Assert.ThrowsAsync<WebApiException>(() => signedOut.ConfirmStopBooking("ODE-0001", "B1"))).StatusCode);
        }

        [Fact]
        public async Task AnEmptyReply_IsNoAnswerRatherThanAnError()
        {
            string token = await server.SignIn();

            // For these ids both calls get no content back, and each returns null without
            // throwing.
            Assert.Null(await new ValidationInterventionClient(server.Url, token).CheckBookingIsStarted(103));
            Assert.Null(await new HousingActionClient(server.Url, token).GetHousingAction("RS-0003", 103, HousingActionTypeEntity.Open));
        }

        [Theory]
        [InlineData("")]
        [InlineData("forged")]
        [InlineData("wrong password")]
        public async Task WithoutAValidToken_CallsGet401(string how)
        {
            // The empty-string row sends no token at all; the other two start from a real tech1
            // token.
            string token = how == "" ? "" : await server.SignIn();
            if (how == "forged")
            {
                // tech1's claims under the signature of tech2's token.
                string other = await server.SignIn("tech2", "Garnodor2!");
                // Keeps everything before the last dot of tech1's JWT, which is its header and
                // payload, and appends tech2's part from the last dot on, so the signature no
                // longer matches the payload.
                token = token.Substring(0, token.LastIndexOf('.')) + other.Substring(other.LastIndexOf('.'));
            }
            // The wrong-password row tests sign-in itself; the other rows send their token on an
            // ordinary read.
            Task call = how == "wrong password"
                ? new ApplicationUserClient(server.Url).Login("tech1", "Garnodor9!")
                : new PersonClient(server.Url, token).Get(1);

            // The task has already started, so ThrowsAsync only awaits its outcome and does not
            // start the call again.
            Assert.Equal(HttpStatusCode.Unauthorized, (await Assert.ThrowsAsync<WebApiException>(() => call)).StatusCode);
        }

        [Fact]
        public async Task ABoxRefusal_IsA400WithItsKeyOrCode()
        {
            var validation = new ValidationInterventionClient(server.Url, await server.SignIn());

            // For id 106 the open or close request is refused with a 400 whose Errors key is the
            // HousingOtherLockError name.
            WebApiException locked = await Assert.ThrowsAsync<WebApiException>(() => validation.OpenCloseVehicle(106, true, false));
            Assert.Equal(HttpStatusCode.BadRequest, locked.StatusCode);
            Assert.True(locked.Errors.ContainsKey(nameof(ValidationInterventionExceptionType.HousingOtherLockError)));

            WebApiException noOffer = await Assert.ThrowsAsync<WebApiException>(() => validation.PrepareVehicle(106));
            // The same id fails preparation with a numeric code instead of a key, checked against
            // WebApiErrorCode.NO_OFFER and a fixed message prefix.
            Assert.Equal((int)WebApiErrorCode.NO_OFFER, noOffer.ErrorCode);
            Assert.StartsWith("Error D109", noOffer.ErrorMessage);
        }
    }
}
