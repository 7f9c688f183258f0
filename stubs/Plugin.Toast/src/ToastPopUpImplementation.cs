// Stand-in for Plugin.Toast's platform part: a toast is a line written to the console.
using System;
using Plugin.Toast.Abstractions;

namespace Plugin.Toast
{
    internal class ToastPopUpImplementation : IToastPopUp
    {
        public void ShowCustomToast(string message, string bgColor, string txtColor, ToastLength toastLength)
        {
            Console.WriteLine($"[Toast] {message}");
        }
    }
}
