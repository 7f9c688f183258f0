/*
 * Compiled XAML page whose hardware back press is handed to its DetailInterventionViewModel
 * instead of the default page pop.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GARNODOR.Mobile.View.ViewModel.Detail;
using GARNODOR.Mobile.View.Template;

namespace GARNODOR.Mobile.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailInterventionView : HeaderPageTemplate
    {
        public DetailInterventionView()
        {
            this.InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            ((DetailInterventionViewModel)BindingContext).BackNavigationAsync();
            // Returning true marks the press as handled, so the platform does not also pop the
            // page.
            return true;
        }
    }
}
