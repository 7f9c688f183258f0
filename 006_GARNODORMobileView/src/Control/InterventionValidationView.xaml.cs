/*
 * Code-behind for a Xamarin.Forms content view whose layout is defined in XAML compiled at build
 * time.
 */
using GARNODOR.Mobile.View.Control;
using GARNODOR.Mobile.View.Converter;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InterventionValidationView : ContentView
    {
        public InterventionValidationView()
        {
            // Builds the child elements declared in the XAML; without this call the view shows
            // nothing.
            InitializeComponent();
        }
    }
}
