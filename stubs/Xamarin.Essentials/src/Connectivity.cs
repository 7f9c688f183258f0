// Stands in for Xamarin.Essentials.Connectivity and NetworkAccess (package Xamarin.Essentials 1.8.1): this machine counts as online.
namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        ConstrainedInternet = 3,
        Internet = 4
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess => NetworkAccess.Internet;
    }
}
