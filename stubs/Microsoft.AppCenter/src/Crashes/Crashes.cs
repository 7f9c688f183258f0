// Stand-in for Microsoft.AppCenter.Crashes: each tracked error is written to the console.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        /// <summary>
        /// No enabled state is kept, so errors are still written after disabling.
        /// </summary>
        public static Task SetEnabledAsync(bool enabled)
        {
            Console.WriteLine($"[AppCenter] Crashes enabled: {enabled}");
            return Task.CompletedTask;
        }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Console.WriteLine($"[AppCenter] Error {exception.GetType().Name}: {exception.Message}{AppCenter.Describe(properties)}");
        }
    }
}
