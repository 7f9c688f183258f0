/*
 * Code-behind for a label, not a container, whose properties are set by its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.View.MaterialModification
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StartMaterialModificationStepView : Label
	{
		public StartMaterialModificationStepView()
		{
			InitializeComponent();
		}
	}
}
