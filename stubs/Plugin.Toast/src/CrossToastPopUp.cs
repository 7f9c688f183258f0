// Stand-in for Plugin.Toast's CrossToastPopUp: the toast plugin of this platform.
using Plugin.Toast.Abstractions;

namespace Plugin.Toast
{
    public static class CrossToastPopUp
    {
        public static IToastPopUp Current { get; } = new ToastPopUpImplementation();
    }
}
