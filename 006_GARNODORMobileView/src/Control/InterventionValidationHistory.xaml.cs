/*
 * Code-behind for a XAML-compiled control rooted in a PancakeView; its constructor only loads the
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InterventionValidationHistory : Xamarin.Forms.PancakeView.PancakeView
    {
        public InterventionValidationHistory()
        {
            // Creates the elements declared in the paired XAML.
            InitializeComponent();
        }
    }
}
