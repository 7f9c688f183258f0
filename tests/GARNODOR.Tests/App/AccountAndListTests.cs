using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using DaldeZo.Library.WebApi.Client;
using GARNODOR.BusinessObject;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.WebApi;
using GARNODOR.WebApi.Client.V2;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms.Headless;
using Xunit;

namespace GARNODOR.Tests.App
{
    /// <summary>
    /// A technician's way around the app outside an intervention: sign-in refusals, forgotten
    /// password, the interventions list, the account pages, the error screen, resume and mock mode.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class AccountAndListTests
    {
        private static ISettingsService Settings => Startup.ServiceProvider.GetRequiredService<ISettingsService>();

        /// <summary>
        /// Types into the entry on the line after the line that shows exactly the label (error lines
        /// such as "Id cannot be empty" also contain the label).
        /// </summary>
        private static void TypeAfterLabel(AppSession session, string label, string text)
        {
            IReadOnlyList<string> lines = session.Screen.Render();
            int n = Enumerable.Range(1, lines.Count - 1).First(i => lines[i].Substring(5).Trim() == label);
            session.Screen.Type(n + 1, text);
        }

        private static Task<IReadOnlyList<string>> WaitUntilGone(AppSession session, string text)
            => session.Screen.WaitForAsync(lines => !lines.Any(line => line.Contains(text)), AppSession.Timeout);

        [Fact]
        public async Task SignIn_RefusesEachFormError_AWrongPassword_AndANonTechnician()
        {
            await using AppSession session = await AppSession.Start();

            TypeAfterLabel(session, "Password", "Garnodor1!");
            session.Tap("[ Connection ]");
            await session.WaitFor("Id cannot be empty");
            Assert.DoesNotContain("Password cannot be empty", session.Text);

            TypeAfterLabel(session, "Id", "tech1");
            TypeAfterLabel(session, "Password", "");
            session.Tap("[ Connection ]");
            await session.WaitFor("Password cannot be empty");
            Assert.DoesNotContain("Id cannot be empty", session.Text);

            TypeAfterLabel(session, "Password", "wrong");
            session.Tap("[ Connection ]");
            await session.WaitFor("Incorrect login");

            TypeAfterLabel(session, "Id", "admin");
            TypeAfterLabel(session, "Password", "Admin123!");
            session.Tap("[ Connection ]");
            await session.WaitFor("You do not have access to this application");
            await session.WaitForPage("LoginView");
            Assert.True(string.IsNullOrEmpty(Settings.AuthAccessToken));
        }

        [Fact]
        public async Task ForgottenPassword_ChecksTheAddress_MailsANewPassword_AndGoesBack()
        {
            await using AppSession session = await AppSession.Start();

            session.Tap("Forgotten password?");
            await session.WaitForPage("ForgottenPasswordView");
            session.Tap("[ CANCEL ]");
            await session.WaitForPage("LoginView");

            session.Tap("Forgotten password?");
            await session.WaitForPage("ForgottenPasswordView");
            session.Tap("[ VALIDATE ]");
            await session.WaitFor("E-mail address required");
            TypeAfterLabel(session, "E-mail", "nobody@garnodor.test");
            session.Tap("[ VALIDATE ]");
            await session.WaitFor("The E-mail address does not exist");

            TypeAfterLabel(session, "E-mail", "jean.martin@garnodor.test");
            session.Tap("[ VALIDATE ]");
            await session.WaitFor("Email sent successfully");
            session.Tap("[ Close ]");
            await session.WaitForPage("LoginView");

            // The mail replaced the password.
            WebApiException refused = await Assert.ThrowsAsync<WebApiException>(() => new ApplicationUserClient(session.Url).Login("tech1", "Garnodor1!"));
            Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
        }

        [Fact]
        public async Task InterventionsList_SortsTheFourTabsByStartDate_AndRefreshReloads()
        {
            await using AppSession session = await AppSession.Start();
            await session.SignIn();

            IReadOnlyList<string> lines = await session.WaitFor("INT101");
            Assert.Contains(lines, line => line.Contains("INT106"));
            Assert.DoesNotContain(lines, line => line.Contains("INT103") || line.Contains("INT107"));
            foreach ((string tab, string shown) in new[] { ("< 1/4 >", "INT103"), ("< 2/4 >", "INT104"), ("< 3/4 >", "INT105") })
            {
                session.Tap(tab);
                lines = await session.WaitFor(shown);
                Assert.DoesNotContain(lines, line => line.Contains("INT101"));
            }

            // The server plans the intervention for today; pulling the list shows it in today's tab.
            var user = new ApplicationUserClient(session.Url);
            await user.Login("tech1", "Garnodor1!");
            var interventions = new InterventionClient(session.Url, user.Token);
            Intervention notPlanned = (await interventions.List(1)).Single(i => i.Id == 105);
            notPlanned.StartDate = DateTime.Today.AddHours(18);
            await interventions.Update(105, notPlanned);
            session.Tap("(pull to refresh)");
            await WaitUntilGone(session, "INT105");
            session.Screen.Type(session.Screen.Find("< 4/4 >"), "1");
            lines = await session.WaitFor("INT105");
            Assert.Contains(lines, line => line.Contains("INT101"));
        }

        [Fact]
        public async Task InterventionsList_BadgePopin_AndQuitPopin_WhoseValidateClosesTheApp()
        {
            await using AppSession session = await AppSession.Start();
            await session.SignIn();

            session.Tap("Badge number");
            IReadOnlyList<string> lines = await session.WaitFor("Badges", "04E5F6A7B8");
            Assert.Contains(lines, line => line.Trim().EndsWith("04E5F6A7B8"));
            session.Tap("[ Close ]");
            await session.WaitForPage("InterventionsView");

            session.Screen.Back();
            await session.WaitFor("Are you sure you want to exit the application?");
            session.Tap("[ Cancel ]");
            await session.WaitForPage("InterventionsView");
            Assert.False(HeadlessPlatform.IsQuitRequested);

            session.Screen.Back();
            await session.WaitFor("Are you sure you want to exit the application?");
            session.Tap("[ Validate ]");
            await session.WaitForPage("InterventionsView");
            Assert.True(HeadlessPlatform.IsQuitRequested);
        }

        [Fact]
        public async Task MyAccount_About_AndLogout_ForgetsTheToken()
        {
            await using AppSession session = await AppSession.Start();
            await session.SignIn();

            session.Tap("My Account");
            await session.WaitForPage("MyAccountView");
            session.Tap("About");
            IReadOnlyList<string> lines = await session.WaitFor("Version " + Settings.GetCurrentApplicationVersion());
            Assert.Contains(lines, line => line.Contains($"2016 - {DateTime.Today.Year}"));
            session.Tap("(close)");
            await session.WaitForPage("MyAccountView");

            Assert.False(string.IsNullOrEmpty(Settings.AuthAccessToken));
            session.Tap("Logout");
            await session.WaitForPage("LoginView");
            Assert.True(string.IsNullOrEmpty(Settings.AuthAccessToken));
            Assert.Null(Settings.User);
        }

        [Fact]
        public async Task ChangePassword_ListsTheFormErrors_ThenTheServerRefusals_ThenSaves()
        {
            await using AppSession session = await AppSession.Start();
            await session.SignIn();
            session.Tap("My Account");
            await session.WaitForPage("MyAccountView");
            session.Tap("Password modification");
            await session.WaitForPage("ChangePasswordView");

            session.Tap("[ Save ]");
            IReadOnlyList<string> lines = await session.WaitFor("Old password cannot be empty");
            Assert.Contains(lines, line => line.Contains("New password cannot be empty"));
            Assert.Contains(lines, line => line.Contains("New password confirm cannot be empty"));

            TypeAfterLabel(session, "Old Password", "Garnodor1!");
            TypeAfterLabel(session, "New password", "abc");
            TypeAfterLabel(session, "Confirm new password", "abd");
            session.Tap("[ Save ]");
            lines = await session.WaitFor("Confirm the new password doesn't equal new password");
            Assert.DoesNotContain(lines, line => line.Contains("cannot be empty"));

            TypeAfterLabel(session, "Confirm new password", "abc");
            session.Tap("[ Save ]");
            lines = await session.WaitFor("The password is not long enough");
            Assert.Contains(lines, line => line.Contains("The password must contain an uppercase character"));

            TypeAfterLabel(session, "New password", "Garnodor9!");
            TypeAfterLabel(session, "Confirm new password", "Garnodor9!");
            session.Tap("[ Save ]");
            await session.WaitForPage("MyAccountView");

            await new ApplicationUserClient(session.Url).Login("tech1", "Garnodor9!");
        }

        [Fact]
        public async Task ErrorScreen_AFailingPageShowsIt_CallsSupport_AndCloses()
        {
            TextWriter original = Console.Out;
            StringWriter printed = new StringWriter();
            await using AppSession session = await AppSession.Start();
            await session.SignIn();
            await session.WaitFor("INT101");

            await session.Server.StopAsync();
            session.Tap("(pull to refresh)");
            await session.WaitFor("Network unavailable");
            Console.SetOut(TextWriter.Synchronized(printed));
            try
            {
                session.Tap("Call assitance");
                await session.Screen.WaitForAsync(_ => printed.ToString().Contains("[phone dialer] would call 0100000001"), AppSession.Timeout);
            }
            finally
            {
                Console.SetOut(original);
            }

            // The server is back: closing the error screen shows the list again.
            await using WebApplication restarted = await WebApiHost.Start(session.Url.TrimEnd('/'));
            session.Tap("Close");
            await session.WaitForPage("InterventionsView");
            await session.WaitFor("INT101");
        }

        [Fact]
        public async Task Resume_OutOfProduction_ChecksNoVersion_AndKeepsThePage()
        {
            await using AppSession session = await AppSession.Start();
            await session.SignIn();

            HeadlessPlatform.Dispatcher.Invoke(() => session.App.SendResume());
            await HeadlessPlatform.Dispatcher.WhenIdleAsync(AppSession.Timeout);

            IReadOnlyList<string> lines = await session.WaitForPage("InterventionsView");
            Assert.DoesNotContain("(modal)", lines[0]);
        }

        [Fact]
        public async Task MockMode_SignsIn_AndListsTheBundledInterventions()
        {
            await using AppSession session = await AppSession.Start(mocked: true);

            await session.SignIn("tech1", "any");

            // The not-planned tab does not depend on today's date.
            session.Screen.Type(session.Screen.Find("< 1/4 >"), "4");
            IReadOnlyList<string> lines = await session.WaitFor("INT107");
            Assert.Contains(lines, line => line.Contains("INT108"));
        }

        /// <summary>
        /// A call the server refuses with 401 (here the clients hold a token it does not accept)
        /// ends the session: back to sign-in, with the token forgotten.
        /// </summary>
        [Fact]
        public async Task Unauthorized_ReturnsToSignIn_WithTheTokenCleared()
        {
            await using AppSession session = await AppSession.Start();
            await session.SignIn();
            await session.WaitFor("INT101");

            Startup.ServiceProvider.GetRequiredService<InterventionClient>().Token = Settings.AuthAccessToken + "corrupted";
            session.Tap("(pull to refresh)");

            await session.WaitForPage("LoginView");
            Assert.True(string.IsNullOrEmpty(Settings.AuthAccessToken));
        }
    }
}
