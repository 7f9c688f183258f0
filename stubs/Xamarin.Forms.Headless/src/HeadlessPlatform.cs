// Stands in for the phone platform's start-up of Xamarin.Forms (what Forms.Init does on a phone): platform services, device info, system resources and the UI thread.
using System;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Headless
{
    public static class HeadlessPlatform
    {
        /// <summary>
        /// The UI thread, once Init has run.
        /// </summary>
        public static UiDispatcher Dispatcher { get; private set; }

        /// <summary>
        /// Set when the app asks to close (Device's QuitApplication or RequestQuit).
        /// </summary>
        public static bool IsQuitRequested { get; private set; }

        /// <summary>
        /// Sets up Xamarin.Forms without a phone: Device.PlatformServices (UI thread, timers,
        /// animations, named sizes), Device.Info, the phone idiom and the ISystemResourcesProvider
        /// that Application needs. runtimePlatform is what Device.RuntimePlatform answers. Running it
        /// again keeps the first UI thread.
        /// </summary>
        public static UiDispatcher Init(string runtimePlatform = Device.Android)
        {
            Dispatcher = Dispatcher ?? new UiDispatcher();
            IsQuitRequested = false;
            Device.PlatformServices = new HeadlessPlatformServices(Dispatcher, runtimePlatform);
            Device.Info = new HeadlessDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, HeadlessSystemResourcesProvider>();
            return Dispatcher;
        }

        public static void RequestQuit()
        {
            IsQuitRequested = true;
            Console.WriteLine("[platform] the app asked to close");
        }
    }
}
