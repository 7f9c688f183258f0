/*
 * Declares the app's settings: token, user, support number, call interval and PDF retention days
 * (a double) can be set. Call limit, delay, directory and production flag are read-only, plus
 * token clearing, version and connectivity calls.
 */
using GARNODOR.BusinessObject;

namespace GARNODOR.Mobile.View.IService
{
    public interface ISettingsService
    {
        int APICallInterval { get; set; }

        int APICallLimit { get; }

        string AuthAccessToken { get; set; }

        double DaysBeforePDFAreDeleted { get; set; }

        int DelaySecondForEmobility { get; }

        string DirectoryPath { get; }

        bool IsProduction { get; }

        string SupportPhoneNumber { get; set; }

        Person User { get; set; }

        void ClearTokenInformations();

        string GetCurrentApplicationVersion();

        bool HasNetworkConnectivity();
    }
}
