// Stand-in for Microsoft.AppCenter.Analytics: each tracked event is written to the console.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        /// <summary>
        /// Only writes to the console and keeps no enabled state, so events are still written after
        /// disabling.
        /// </summary>
        public static Task SetEnabledAsync(bool enabled)
        {
            Console.WriteLine($"[AppCenter] Analytics enabled: {enabled}");
            return Task.CompletedTask;
        }

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            Console.WriteLine($"[AppCenter] Event {name}{AppCenter.Describe(properties)}");
        }
    }
}
