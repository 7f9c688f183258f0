/*
 * A XAML-compiled page deriving from Template.HeaderMyAccountTemplate; it only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutView : Template.HeaderMyAccountTemplate
    {
        public AboutView()
        {
            // Builds the controls from compiled XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
