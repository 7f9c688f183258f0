using System;
using System.Globalization;
using System.IO;
using System.Threading;
using GARNODOR.Mobile.View;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Headless;

namespace GARNODOR.Mobile.Host
{
    /// <summary>
    /// Starts the app on the headless platform and runs its text screen: the phone's part of the
    /// start (platform set-up, per-platform services, LoadApplication).
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var (app, screen) = Start();
            screen.Run(new HostInput(Console.In, app), Console.Out);
        }

        /// <summary>
        /// Sets up the platform, registers the app's per-platform services, creates the App on the UI
        /// thread and sends start; gives the App and the screen that shows it.
        /// </summary>
        public static (App App, Screen Screen) Start()
        {
            UiDispatcher ui = HeadlessPlatform.Init();
            DependencyService.Register<ILocalize, Localize>();
            DependencyService.Register<ISpecificApplication, SpecificApplication>();
            App app = ui.Invoke(() =>
            {
                var created = new App();
                created.SendStart();
                return created;
            });
            return (app, new Screen(() => PopupNavigation.Instance.PopupStack, () => PopupNavigation.Instance.PopAsync()));
        }

        /// <summary>
        /// The device language is the culture of the thread that started the host.
        /// </summary>
        private class Localize : ILocalize
        {
            public CultureInfo GetCurrentCultureInfo() => CultureInfo.CurrentUICulture;

            public void SetLocale(CultureInfo ci)
            {
                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;
            }
        }

        /// <summary>
        /// Closing the app ends the host's screen loop.
        /// </summary>
        private class SpecificApplication : ISpecificApplication
        {
            public void Finish() => HeadlessPlatform.RequestQuit();
        }

        /// <summary>
        /// The typed commands, with `resume` sending the app back to the foreground.
        /// </summary>
        private class HostInput : TextReader
        {
            private readonly TextReader input;
            private readonly App app;

            public HostInput(TextReader input, App app)
            {
                this.input = input;
                this.app = app;
            }

            public override string ReadLine()
            {
                string line = input.ReadLine();
                if (line?.Trim() != "resume")
                {
                    return line;
                }

                HeadlessPlatform.Dispatcher.Invoke(() => app.SendResume());
                return string.Empty;
            }
        }
    }
}
