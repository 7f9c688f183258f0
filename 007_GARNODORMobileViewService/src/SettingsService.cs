/*
 * Exposes configuration values read once at construction, user session data persisted in
 * Xamarin.Essentials Preferences, and device checks for network and app version.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Mobile.View.IService;
using Microsoft.Extensions.Configuration;
using System;
using System.Text.Json;
using Xamarin.Essentials;

namespace GARNODOR.Mobile.View.Service
{
    public class SettingsService : ISettingsService
    {
        private IConfiguration configuration;

        public SettingsService(IConfiguration configuration)
        {
            this.configuration = configuration;

            // Each key must be present and must parse, or construction throws.
            this.APICallLimit = int.Parse(this.configuration["APICallLimit"]);

            this.APICallInterval = int.Parse(this.configuration["APICallIntervalMs"]);

            this.IsProduction = bool.Parse(this.configuration["IsProduction"]);

            this.DelaySecondForEmobility = int.Parse(this.configuration["DelaySecondForEmobility"]);
        }

        public int APICallInterval { get; set; }

        public int APICallLimit { get; private set; }

        public string AuthAccessToken
        {
            get { return Preferences.Get(nameof(AuthAccessToken), null); }
            set { Preferences.Set(nameof(AuthAccessToken), value); }
        }

        /// <summary>
        /// Stores the negated value, so setting 30 reads back as -30; FileService adds it to the
        /// current date to get the deletion cutoff. When unset, it reads 0.
        /// </summary>
        public double DaysBeforePDFAreDeleted
        {
            get
            {
                return Preferences.Get(nameof(DaysBeforePDFAreDeleted), 0d);
            }

            set
            {
                Preferences.Set(nameof(DaysBeforePDFAreDeleted), -value);
            }
        }

        public int DelaySecondForEmobility { get; private set; }

        public string DirectoryPath
        {
            // The local application data folder, which is also where FileService lists and prunes
            // PDFs.
            get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData); }
        }

        public bool IsProduction { get; private set; }

        public string SupportPhoneNumber
        {
            get { return Preferences.Get(nameof(SupportPhoneNumber), null); }
            set { Preferences.Set(nameof(SupportPhoneNumber), value); }
        }

        public Person User
        {
            get
            {
                // Stored as JSON; setting null stores the text null, which reads back as a null
                // Person.
                return JsonSerializer.Deserialize<Person>(Preferences.Get(nameof(User), string.Empty));
            }

            set
            {
                Preferences.Set(nameof(User), JsonSerializer.Serialize(value));
            }
        }

        public void ClearTokenInformations()
        {
            this.User = null;
            this.AuthAccessToken = string.Empty;
            this.SupportPhoneNumber = string.Empty;
            // Sets PDF retention to 0 days, so FileService then treats any unmatched file last
            // accessed before now as expired.
            this.DaysBeforePDFAreDeleted = 0;
        }

        public string GetCurrentApplicationVersion()
        {
            return VersionTracking.CurrentVersion;
        }

        public bool HasNetworkConnectivity()
        {
            // True only for full internet access, not for local or constrained access.
            return Connectivity.NetworkAccess == NetworkAccess.Internet;
        }
    }
}
