// Stand-in for Plugin.Toast's IToastPopUp: the toast call the app makes.
namespace Plugin.Toast.Abstractions
{
    public interface IToastPopUp
    {
        void ShowCustomToast(string message, string bgColor, string txtColor, ToastLength toastLength);
    }
}
