// Stand-in for Microsoft.AppCenter's AppCenter: starting the services is written to the console.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        /// <summary>
        /// Starts no service, unlike App Center; it only writes the call.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
            Console.WriteLine($"[AppCenter] Start {appSecret} ({string.Join(", ", services.Select(s => s.Name))})");
        }

        internal static string Describe(IDictionary<string, string> properties)
        {
            return properties == null || properties.Count == 0
                ? string.Empty
                : " {" + string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}")) + "}";
        }
    }
}
