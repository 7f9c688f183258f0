/*
 * Code-behind for a content view whose children come from its build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.View.MaterialModification
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MaterialModificationView : ContentView
	{
		public MaterialModificationView()
		{
			InitializeComponent();
		}
	}
}
