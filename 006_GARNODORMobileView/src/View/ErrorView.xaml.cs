/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ErrorView : ContentPage
    {
        public ErrorView()
        {
            // Builds the XAML-declared content, so page elements are usable only after this call.
            InitializeComponent();
        }
    }
}
