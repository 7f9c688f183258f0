/*
 * Code-behind that builds a content view from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.View.CheckIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckInView : ContentView
	{
		public CheckInView()
		{
			InitializeComponent();
		}
	}
}
