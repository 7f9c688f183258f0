/*
 * Page code-behind whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoginView : BasePage
    {
		public LoginView()
		{
			// Builds the XAML-declared elements; named controls are unset before this.
			InitializeComponent();
		}
	}
}
