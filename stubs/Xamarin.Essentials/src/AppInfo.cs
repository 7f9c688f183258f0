// Stands in for Xamarin.Essentials.AppInfo and VersionTracking (package Xamarin.Essentials 1.8.1): name and version of the entry assembly.
using System;
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string PackageName => Assembly.GetEntryAssembly()?.GetName().Name ?? string.Empty;

        public static string VersionString
        {
            get
            {
                // From the entry assembly, 1.0.0 without one; a phone gives its package's version.
                var version = Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(1, 0, 0);
                return $"{version.Major}.{version.Minor}.{Math.Max(version.Build, 0)}";
            }
        }

        public static Version Version => Version.Parse(VersionString);
    }

    public static class VersionTracking
    {
        public static string CurrentVersion => AppInfo.VersionString;
    }
}
