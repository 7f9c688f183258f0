/*
 * Code-behind for a XAML view derived from HeaderMyAccountTemplate, with its XAML compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GARNODOR.Mobile.View.Template;

namespace GARNODOR.Mobile.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAccountView : HeaderMyAccountTemplate
    {
        public MyAccountView()
        {
            // Loads the controls declared in the matching XAML.
            InitializeComponent();
        }
    }
}
