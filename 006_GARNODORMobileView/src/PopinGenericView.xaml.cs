/*
 * Code-behind for a popin page that only loads its compiled XAML onto the base template.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GARNODOR.Mobile.View.Template;

namespace GARNODOR.Mobile.View
{
	/// <summary>
	/// Page de popin générique
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PopinGenericView : PopinBasePageTemplate
	{
		public PopinGenericView ()
		{
			// Builds the controls declared in the XAML; named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
