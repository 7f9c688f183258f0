using System;
using GARNODOR.Mobile.View.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View
{
    /// <summary>
    /// Page with informations: list of interventions, tabs
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InterventionsView : BasePage
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public InterventionsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Override appearing
        /// </summary>
        protected override async void OnAppearing()
        {
            ((InterventionsViewModel)BindingContext).OnQuitApplication = this.OnQuitApplication;
            // The quit callback is assigned first, so it is already set while this load runs;
            // base.OnAppearing follows only once the load completes.
            await ((InterventionsViewModel)BindingContext).LoadDataWithLoader();
            base.OnAppearing();
        }

        /// <summary>
        /// Override back keyboard
        /// </summary>
        /// <returns></returns>
        protected override bool OnBackButtonPressed()
        {            
            ((InterventionsViewModel)BindingContext).BackNavigationAsync();
            // Returning true tells Xamarin.Forms the back key is handled, so the page is never
            // popped here; the view model's navigation, started without awaiting, decides what
            // happens.
            return true;
        }

        /// <summary>
        /// Used by the view-model to close the app
        /// </summary>
        private void OnQuitApplication()
        {
            DependencyService.Get<ISpecificApplication>().Finish();
        }
    }
}
