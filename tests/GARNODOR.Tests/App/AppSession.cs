using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GARNODOR.Mobile.Host;
using GARNODOR.Mobile.View;
using GARNODOR.WebApi;
using Microsoft.AspNetCore.Builder;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Headless;
using Xunit;

namespace GARNODOR.Tests.App
{
    /// <summary>
    /// The app's tests share one UI thread and one Application, so they run one after another.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class AppCollection
    {
        public const string Name = "App";
    }

    /// <summary>
    /// The real App started the way the host starts it, against the stand-in server started in this
    /// process on a free loopback port (or in mock mode), with its text screen.
    /// </summary>
    public sealed class AppSession : IAsyncDisposable
    {
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        private AppSession()
        {
        }

        public Mobile.View.App App { get; private set; }

        public Screen Screen { get; private set; }

        public WebApplication Server { get; private set; }

        public string Url { get; private set; }

        public static async Task<AppSession> Start(bool mocked = false)
        {
            var session = new AppSession();
            if (!mocked)
            {
                session.Server = await WebApiHost.Start("http://127.0.0.1:0");
                session.Url = session.Server.Urls.First() + "/";
            }

            Environment.SetEnvironmentVariable("GARNODOR_APPDATA", Path.Combine(Path.GetTempPath(), "garnodor-tests", Guid.NewGuid().ToString("N")));
            Environment.SetEnvironmentVariable("GARNODOR_WebApiUrl", session.Url ?? "http://127.0.0.1:9/");
            Environment.SetEnvironmentVariable("GARNODOR_IsMocked", mocked.ToString());
            // The API call interval is shortened so the polling steps end quickly.
            Environment.SetEnvironmentVariable("GARNODOR_APICallIntervalMs", "50");
            if (HeadlessPlatform.Dispatcher != null && PopupNavigation.Instance.PopupStack.Count > 0)
            {
                await HeadlessPlatform.Dispatcher.Invoke(() => PopupNavigation.Instance.PopAllAsync());
            }

            (session.App, session.Screen) = Mobile.Host.Program.Start();
            await session.WaitFor("Forgotten password");
            return session;
        }

        /// <summary>
        /// Waits until one screen shows every text (a popin's rows may be drawn after its title).
        /// </summary>
        public Task<IReadOnlyList<string>> WaitFor(params string[] texts) => Screen.WaitForTextAsync(Timeout, texts);

        public Task<IReadOnlyList<string>> WaitForPage(string pageName) => Screen.WaitForAsync(lines => lines.Count > 0 && lines[0].Contains(pageName), Timeout);

        /// <summary>
        /// Taps the first line that shows the text.
        /// </summary>
        public void Tap(string text) => Screen.Tap(Screen.Find(text));

        /// <summary>
        /// Types into the entry shown on the line after the label.
        /// </summary>
        public void TypeAfter(string label, string text) => Screen.Type(Screen.Find(label) + 1, text);

        public string Text => string.Join("\n", Screen.Render());

        public async Task SignIn(string login = "tech1", string password = "Garnodor1!")
        {
            TypeAfter("Id", login);
            TypeAfter("Password", password);
            Tap("[ Connection ]");
            await WaitForPage("InterventionsView");
        }

        public async ValueTask DisposeAsync()
        {
            // Work the test left running (a polling step) must not land on the next test's app.
            try
            {
                await HeadlessPlatform.Dispatcher.WhenIdleAsync(TimeSpan.FromSeconds(10));
            }
            catch (TimeoutException)
            {
            }

            if (Server != null)
            {
                await Server.DisposeAsync();
            }
        }
    }
}
