/*
 * A page template that places a caller-supplied view inside the XAML-defined
 * MyAccountContentContainer, which MyAccountContent reads and replaces directly.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Template
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeaderMyAccountTemplate : BasePage
    {
        public HeaderMyAccountTemplate ()
        {
            // Builds the XAML tree, including MyAccountContentContainer, so MyAccountContent works
            // only after this runs.
            InitializeComponent ();
        }

        public Xamarin.Forms.View MyAccountContent
        {
            get
            {
                return this.MyAccountContentContainer.Content;
            }
            set
            {
                this.MyAccountContentContainer.Content = value;
            }
        }       
    }
}
