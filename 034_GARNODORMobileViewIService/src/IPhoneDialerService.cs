/*
 * Declares a single call that takes a phone number string.
 */
namespace GARNODOR.Mobile.View.IService
{
    public interface IPhoneDialerService
    {
        void OpenPhoneDialer(string phoneNumber);
    }
}
