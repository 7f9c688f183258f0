using GARNODOR.Mobile.View.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    /// <summary>
    /// Code behind class of the user control Detail Intervention Step, which displays the different steps of an intervention
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailInterventionStepView : Grid
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DetailInterventionStepView()
        {
            // Builds both cards and their tiles from the XAML; without it the view stays empty and
            // no tile binds.
            InitializeComponent();
        }
    }
}
