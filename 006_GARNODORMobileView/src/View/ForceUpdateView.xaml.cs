/*
 * Page that keeps the user on it and offers a handler that opens this app's listing in the
 * device's app store.
 */
namespace GARNODOR.Mobile.View.View
{
    using System;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForceUpdateView : ContentPage
    {
        #region Constructors

        public ForceUpdateView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true marks the hardware back press as handled, so the page cannot be left this
        /// way.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        #endregion

        #region Events

        private void OpenStore(object sender, EventArgs e)
        {
            // On Android the store link is built from this app's package name; every other
            // platform gets a fixed App Store link.
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                // The launch task is discarded, so the handler returns without waiting for the
                // store to open.
                _ = Launcher.OpenAsync(new Uri($"market://details?id={AppInfo.PackageName}"));
            }
            else
            {
                _ = Launcher.OpenAsync(new Uri("itms-apps://itunes.apple.com/app/idYOUR_APP_STORE_ID"));
            }
        }

        #endregion
    }
}
