/*
 * Checks whether the installed app is at least as new as the version published in its platform's
 * store. CheckVersion reads the local version and fetches the store version, from the Android
 * store listing page or the iOS store lookup service depending on the device platform, then
 * compares the two. The Android path retries failed requests through a counter kept on the
 * instance. The iOS path parses the lookup JSON step by step.
 */
using GARNODOR.Mobile.View.IService;
using DaldeZo.Library.WebApi.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace GARNODOR.Mobile.View.Service
{
    public class AppVersionService : IAppVersionService
    {
        /// <summary>
        /// Counts Android fetch attempts across all calls on this instance; the catch block retries
        /// only while it is below 3.
        /// </summary>
        private int attemptStoreVersion;

        public async Task<bool> CheckVersion()
        {
            var currentAppVersion = AppInfo.Version;

            string storeAppVersion;

            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                storeAppVersion = await this.GetAndroidStoreAppVersion();
            }
            else
            {
                storeAppVersion = await this.GetIosStoreAppVersion();
            }

            // Returns true when the installed version is equal or newer: for example 2.1.0 against
            // 2.0.9 gives true. The store string must parse as a Version.
            return currentAppVersion.CompareTo(Version.Parse(storeAppVersion)) >= 0;
        }

        private async Task<string> GetAndroidStoreAppVersion()
        {
            try
            {
                attemptStoreVersion++;
                string storeAppVersion = null;
                using (var client = new HttpClient())
                {
                    var result = client
                        .GetAsync("https://play.google.com/store/apps/details?id=" + AppInfo.PackageName + "&hl=en")
                        .Result;
                    var text = result.Content.ReadAsStringAsync().Result;
                    // Matches one or two digits, a dot, two digits, a dot and five digits, such as
                    // 1.23.45678. The loop keeps the last match in the page, or null if there is
                    // none.
                    var versionPattern = @"\d{1,2}\.\d{2}\.\d{5}";
                    Regex versionRegex = new Regex(versionPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                    foreach (Match match in versionRegex.Matches(text))
                    {
                        if (match.Success)
                        {
                            storeAppVersion = match.Value;
                        }
                    }
                }

                return storeAppVersion;
            }
            catch (Exception e)
            {
                // Retries by calling itself; once the counter reaches 3 the error is wrapped in
                // WebApiException.
                if (attemptStoreVersion < 3)
                {
                    return await GetAndroidStoreAppVersion();
                }

                throw new WebApiException(e);
            }
        }

        private async Task<string> GetIosStoreAppVersion()
        {
            string iOsStoreAppVersion = null;
            var url = "http://itunes.apple.com/lookup?bundleId=" + AppInfo.PackageName + "&country=fr";
            using (var client = new HttpClient())
            {
                HttpResponseMessage response = await client.GetAsync(url);
                var objResponse = JsonConvert.DeserializeObject<Dictionary<string, object>>(await response.Content!.ReadAsStringAsync());

                // Proceeds only when the response has a positive resultCount. Results is then
                // deserialized again from its string form into a list, and the first entry into a
                // dictionary.
                if (objResponse != null && objResponse.Count >= 1 && objResponse["resultCount"] != null &&
                    Convert.ToInt32(objResponse["resultCount"].ToString()) > 0)
                {
                    var results = JsonConvert.DeserializeObject<List<object>>(objResponse["results"].ToString());
                    if (results != null && results.Count > 0)
                    {
                        var firstResult = JsonConvert.DeserializeObject<Dictionary<string, object>>(results[0].ToString());
                        // A first result with no version key yields an empty string rather than
                        // null.
                        iOsStoreAppVersion = firstResult.ContainsKey("version") ? firstResult["version"].ToString() : string.Empty;
                    }
                }
            }
            return iOsStoreAppVersion;
        }
    }
}
