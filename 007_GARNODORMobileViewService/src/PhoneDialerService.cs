/*
 * Opens the platform dialer with the given number after removing its spaces, so "01 23" dials
 * "0123".
 */
using GARNODOR.Mobile.View.IService;
using Xamarin.Essentials;

namespace GARNODOR.Mobile.View.Service
{
    public class PhoneDialerService : IPhoneDialerService
    {
        public void OpenPhoneDialer(string phoneNumber)
        {
            PhoneDialer.Open(phoneNumber.Replace(" ", string.Empty));
        }
    }
}
