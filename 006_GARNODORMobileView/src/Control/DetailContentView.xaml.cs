/*
 * Swaps the inner content of a detail area to the page that matches the view model assigned to
 * Context. On each change of Context, the callback compares the new value's exact runtime type
 * against four view-model types, creates the matching view and binds that view's BindingContext to
 * a CurrentViewModel property, not to Context itself.
 */
using GARNODOR.Mobile.View.View.CheckIn;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Detail;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GARNODOR.Mobile.View.View.MaterialModification;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailContentView : ContentView
    {
        /// <summary>
        /// The property is registered with OnContextPropertyChanged, so each new value set through
        /// Context or a binding triggers a content swap.
        /// </summary>
        public static readonly BindableProperty ContextProperty =
            BindableProperty.Create(
                propertyName: nameof(Context),
                returnType: typeof(BaseViewModel),
                declaringType: typeof(DetailContentView),
                propertyChanged: OnContextPropertyChanged);

        public BaseViewModel Context
        {
            get => (BaseViewModel)GetValue(ContextProperty);
            set => SetValue(ContextProperty, value);
        }

        public DetailContentView()
        {
            InitializeComponent();
        }

        private static void OnContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DetailContentView detailContentView = bindable as DetailContentView;
            // A null value, or a type that matches no branch, leaves the current Content in place.
            if (newValue != null)
            {
                // GetType equality matches exact types only, so a subclass of any of these view
                // models falls through every branch.
                if (newValue.GetType() == typeof(DetailInterventionStepViewModel))
                {
                    detailContentView.Content = new DetailInterventionStepView();
                    // The path is only the name CurrentViewModel, so it resolves only when the
                    // binding context this view passes down exposes a property of that name.
                    detailContentView.Content.SetBinding(BindingContextProperty, nameof(DetailContentViewModel.CurrentViewModel));
                }
                else if (newValue.GetType() == typeof(InterventionValidationViewModel))
                {
                    detailContentView.Content = new InterventionValidationView();
                    detailContentView.Content.SetBinding(BindingContextProperty, nameof(DetailContentViewModel.CurrentViewModel));
                }
                else if (newValue.GetType() == typeof(CheckInViewModel))
                {
                    detailContentView.Content = new CheckInView();
                    detailContentView.Content.SetBinding(BindingContextProperty, nameof(DetailContentViewModel.CurrentViewModel));
                }
                else if (newValue.GetType() == typeof(MaterialModificationViewModel))
                {
                    detailContentView.Content = new MaterialModificationView();
                    detailContentView.Content.SetBinding(BindingContextProperty, nameof(DetailContentViewModel.CurrentViewModel));
                }
            }
        }
    }
}
