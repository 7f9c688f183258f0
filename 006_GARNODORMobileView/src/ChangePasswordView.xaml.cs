/*
 * Code-behind for a XAML view compiled at build time, derived from
 * Template.HeaderMyAccountTemplate.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordView : Template.HeaderMyAccountTemplate
    {
        public ChangePasswordView()
        {
            // Builds the controls declared in the paired XAML; without this call none of them
            // exist.
            InitializeComponent();
        }
    }
}
