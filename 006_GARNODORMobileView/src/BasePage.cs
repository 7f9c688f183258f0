using Xamarin.Forms;

namespace GARNODOR.Mobile.View
{
    /// <summary>
    /// Base of the pages that draw their own header and back arrow, so the navigation bar is
    /// hidden.
    /// </summary>
    public class BasePage : ContentPage
    {
        public BasePage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
