// Stands in for the phone platform's IPlatformServices of Xamarin.Forms (Device.PlatformServices): main thread, timers, ticker, named sizes, hashes, streams.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Headless
{
    internal class HeadlessPlatformServices : IPlatformServices
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly UiDispatcher dispatcher;

        public HeadlessPlatformServices(UiDispatcher dispatcher, string runtimePlatform)
        {
            this.dispatcher = dispatcher;
            RuntimePlatform = runtimePlatform;
        }

        public bool IsInvokeRequired => dispatcher.IsInvokeRequired;

        /// <summary>
        /// Always Light; on a phone Xamarin.Forms reports the system's theme.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform { get; }

        public void BeginInvokeOnMainThread(Action action) => dispatcher.BeginInvoke(action);

        public Ticker CreateTicker() => new HeadlessTicker(dispatcher);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

        /// <summary>
        /// The sizes of Android's text styles.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro:
                    return 10;
                case NamedSize.Small:
                case NamedSize.Caption:
                    return 12;
                case NamedSize.Medium:
                case NamedSize.Body:
                case NamedSize.Subtitle:
                    return 16;
                case NamedSize.Large:
                    return 22;
                case NamedSize.Header:
                    return 96;
                case NamedSize.Title:
                    return 24;
                default:
                    return 14;
            }
        }

        /// <summary>
        /// Every name gives Color.Default, where a phone platform looks the name up among its own
        /// colours.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Views that the platform measures, such as labels and buttons, measure as zero here,
        /// where a phone's renderer measures the native control, so a layout sized to such content
        /// gets no size from them.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Http.GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("The headless platform has no isolated storage.");

        public void OpenUriAction(Uri uri) => Console.WriteLine($"[platform] would open {uri}");

        public void QuitApplication() => HeadlessPlatform.RequestQuit();

        /// <summary>
        /// Calls back on the UI thread after each interval for as long as the callback returns true.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => dispatcher.BeginInvoke(() =>
            {
                if (callback())
                {
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                }
                else
                {
                    timer.Dispose();
                }
            }), null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }
    }

    /// <summary>
    /// Reports animations as switched off, so Xamarin.Forms ends each animation at once at its final
    /// value; a ticker that still runs (kinetic scrolling) gets a signal every 16 ms on the UI thread.
    /// </summary>
    internal class HeadlessTicker : Ticker
    {
        private readonly UiDispatcher dispatcher;
        private Timer timer;

        public HeadlessTicker(UiDispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        public override bool SystemEnabled => false;

        protected override void EnableTimer()
        {
            timer = new Timer(_ => dispatcher.BeginInvoke(() => SendSignals()), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    /// <summary>
    /// A 360 x 640 phone screen at 3 pixels per unit, held upright.
    /// </summary>
    internal class HeadlessDeviceInfo : DeviceInfo
    {
        public HeadlessDeviceInfo()
        {
            CurrentOrientation = DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    internal class HeadlessSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
