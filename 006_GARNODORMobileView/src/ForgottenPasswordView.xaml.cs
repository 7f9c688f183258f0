using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View
{
    /// <summary>
    /// Represents the forgotten password view.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgottenPasswordView : BasePage
    {
        /// <summary>
        /// Constructor for the ForgottenPasswordView.
        /// </summary>
        public ForgottenPasswordView()
        {
            // Builds the page from its XAML; referenced styles and colours must already exist as
            // resources.
            InitializeComponent();
        }
    }
}
