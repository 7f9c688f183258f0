/*
 * A Grid control lays out one step of an intervention validation flow by showing and hiding its
 * named XAML children according to four bindable enum properties. The constructor binds each
 * property to the same-named property of the BindingContext, so the view model drives the layout,
 * and each property's static change callback toggles the matching group of views. Display type and
 * button type both touch the Cancel and Validate buttons, so whichever callback runs last decides
 * their visibility. ActionCard visibility is recomputed from the binding context on every context
 * change and every display type change. The title label's text binding is rebuilt either by
 * ResetTitle or by the Error branch.
 */
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.Converter;
using GARNODOR.Mobile.View.Resx;
using GARNODOR.Mobile.View.ViewModel.InterventionValidationStep;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    /// <summary>
    /// InterventionProcess.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InterventionProcess : Grid
    {
        /// <summary>
        /// Property ButtonType.
        /// </summary>
        public static readonly BindableProperty ButtonTypeProperty = BindableProperty.Create("ButtonType", typeof(InterventionValidationButtonType), typeof(InterventionProcess), default(InterventionValidationButtonType), propertyChanged: UpdateButtonType);
        
        /// <summary>
        /// Property DisplayType.
        /// </summary>
        public static readonly BindableProperty DisplayTypeProperty = BindableProperty.Create("DisplayType", typeof(InterventionValidationDisplayType), typeof(InterventionProcess), default(InterventionValidationDisplayType), propertyChanged: UpdateDisplayType);
        
        /// <summary>
        /// Property EntryType.
        /// </summary>
        public static readonly BindableProperty EntryTypeProperty = BindableProperty.Create("EntryType", typeof(InterventionValidationEntryType), typeof(InterventionProcess), default(InterventionValidationEntryType), propertyChanged: UpdateEntryType);
        
        /// <summary>
        /// Property InputType.
        /// </summary>
        public static readonly BindableProperty InputTypeProperty = BindableProperty.Create("InputType", typeof(InterventionValidationInputType), typeof(InterventionProcess), default(InterventionValidationInputType), propertyChanged: UpdateInputType);
        
        /// <summary>
        /// Converter.
        /// </summary>
        private ConverterStringKeyToValue converterStringKeyToValue = new ConverterStringKeyToValue();

        /// <summary>
        /// Get / set.
        /// </summary>
        public InterventionValidationButtonType ButtonType
        {
            // The stored object is cast back to the enum; before any value is set this returns
            // default(InterventionValidationButtonType), the enum's zero value.
            get { return (InterventionValidationButtonType)GetValue(ButtonTypeProperty); }
            // SetValue runs UpdateButtonType only when the new value differs from the stored one,
            // so setting the same value twice re-applies nothing.
            set { SetValue(ButtonTypeProperty, value); }
        }

        /// <summary>
        /// Get / set.
        /// </summary>
        public InterventionValidationDisplayType DisplayType
        {
            get { return (InterventionValidationDisplayType)GetValue(DisplayTypeProperty); }
            set { SetValue(DisplayTypeProperty, value); }
        }

        /// <summary>
        /// Get / set.
        /// </summary>
        public InterventionValidationEntryType EntryType
        {
            get { return (InterventionValidationEntryType)GetValue(EntryTypeProperty); }
            set { SetValue(EntryTypeProperty, value); }
        }

        /// <summary>
        /// Get / set.
        /// </summary>
        public InterventionValidationInputType InputType
        {
            get { return (InterventionValidationInputType)GetValue(InputTypeProperty); }
            set { SetValue(InputTypeProperty, value); }
        }

        /// <summary>
        /// InterventionProcess.
        /// </summary>
        public InterventionProcess()
        {
            InitializeComponent();
            // Each binding path equals the property's own name, so the values come from the
            // BindingContext's DisplayType, InputType, EntryType and ButtonType properties rather
            // than from this control.
            this.SetBinding(DisplayTypeProperty, nameof(DisplayType));
            this.SetBinding(InputTypeProperty, nameof(InputType));
            this.SetBinding(EntryTypeProperty, nameof(EntryType));
            this.SetBinding(ButtonTypeProperty, nameof(ButtonType));
            
            // The initial layout is set by hand because change callbacks fire only on a real
            // change; a bound value equal to the default would otherwise leave the views as the
            // XAML declared them.
            Title.IsVisible = true;
            ActionCard.IsVisible = false;
            // Installs the title's text binding and normal color before any context exists, so the
            // title is ready once a context arrives.
            ResetTitle();
            ImageContent.IsVisible = true;
        }

        /// <summary>
        /// On binding context changed.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            // ActionCard is shown only for a context whose direct base type is
            // BaseInterventionValidationStep; a null context hides it.
            ActionCard.IsVisible = CheckActionCardDisplay(BindingContext);
            base.OnBindingContextChanged();
        }
        
        /// <summary>
        /// Update button type.
        /// </summary>
        private static void UpdateButtonType(BindableObject bindable, object oldValue, object newValue)
        {
            // The callback is static and shared by all instances, so the instance is recovered
            // from the bindable argument before any child view is touched.
            if (!(bindable is InterventionProcess interventionProcess))
            {
                return;
            }
            
            // Each handled case sets all five buttons, so the previous button layout is fully
            // overwritten. Step shows Yes/No, Start shows only ActionButton, End shows
            // Cancel/Validate. An unlisted value leaves the buttons as they were.
            switch ((InterventionValidationButtonType)newValue)
            {
                case InterventionValidationButtonType.Step:
                    interventionProcess.Cancel.IsVisible = false;
                    interventionProcess.Validate.IsVisible = false;
                    interventionProcess.Yes.IsVisible = true;
                    interventionProcess.No.IsVisible = true;
                    interventionProcess.ActionButton.IsVisible = false;
                    break;
                case InterventionValidationButtonType.Start:
                    interventionProcess.Cancel.IsVisible = false;
                    interventionProcess.Validate.IsVisible = false;
                    interventionProcess.Yes.IsVisible = false;
                    interventionProcess.No.IsVisible = false;
                    interventionProcess.ActionButton.IsVisible = true;
                    break;
                case InterventionValidationButtonType.End:
                    interventionProcess.Cancel.IsVisible = true;
                    interventionProcess.Validate.IsVisible = true;
                    interventionProcess.Yes.IsVisible = false;
                    interventionProcess.No.IsVisible = false;
                    interventionProcess.ActionButton.IsVisible = false;
                    break;
            }
        }
        
        /// <summary>
        /// Update display type.
        /// </summary>
        private static void UpdateDisplayType(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is InterventionProcess interventionProcess))
            {
                return;
            }
            
            switch ((InterventionValidationDisplayType)newValue)
            {
                // This branch also hides Cancel and Validate, overriding an earlier End button
                // type; for example, ButtonType End followed by DisplayType LoadingOrInterruption
                // leaves both buttons hidden.
                case InterventionValidationDisplayType.LoadingOrInterruption:
                    // Every non-error branch calls ResetTitle first, so leaving the Error state
                    // restores the normal title color and converter binding.
                    interventionProcess.ResetTitle();
                    
                    interventionProcess.Title.IsVisible = true;
                    interventionProcess.ImageContent.IsVisible = true;
                    interventionProcess.InterventionValidationContent.IsVisible = false;
                    interventionProcess.Action.IsVisible = false;
                    interventionProcess.Cancel.IsVisible = false;
                    interventionProcess.Validate.IsVisible = false;
                    // Input and Title are not touched here beyond visibility, so the input choice
                    // made by UpdateInputType survives the switch.
                    interventionProcess.ActionCard.IsVisible =
                        interventionProcess.CheckActionCardDisplay(interventionProcess.BindingContext);
                    break;
                case InterventionValidationDisplayType.Document:
                    interventionProcess.ResetTitle();
                    
                    interventionProcess.ImageContent.IsVisible = false;
                    interventionProcess.InterventionValidationContent.IsVisible = true;
                    // With Input hidden, the description label is stretched both ways to take the
                    // freed space.
                    interventionProcess.DescriptionLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
                    interventionProcess.DescriptionLabel.VerticalOptions = LayoutOptions.FillAndExpand;
                    interventionProcess.Input.IsVisible = false;
                    interventionProcess.Action.IsVisible = true;
                    interventionProcess.ActionCard.IsVisible =
                        interventionProcess.CheckActionCardDisplay(interventionProcess.BindingContext);
                    break;
                case InterventionValidationDisplayType.Step:
                    interventionProcess.ResetTitle();
                    
                    interventionProcess.ImageContent.IsVisible = false;
                    interventionProcess.InterventionValidationContent.IsVisible = true;
                    interventionProcess.Input.IsVisible = true;
                    interventionProcess.Action.IsVisible = true;
                    interventionProcess.ActionCard.IsVisible =
                        interventionProcess.CheckActionCardDisplay(interventionProcess.BindingContext);
                    // The 40-unit height is set only in this branch and never reset elsewhere, so
                    // ActionButton keeps it after switching to another display type.
                    interventionProcess.ActionButton.HeightRequest = 40;
                    break;
                case InterventionValidationDisplayType.StepWithoutAction:
                    interventionProcess.ResetTitle();
                    
                    interventionProcess.ImageContent.IsVisible = false;
                    interventionProcess.InterventionValidationContent.IsVisible = true;
                    interventionProcess.Input.IsVisible = true;
                    // The same as Step except that the Action area is hidden and ActionButton's
                    // height is left alone.
                    interventionProcess.Action.IsVisible = false;
                    interventionProcess.ActionCard.IsVisible =
                        interventionProcess.CheckActionCardDisplay(interventionProcess.BindingContext);
                    break;
                case InterventionValidationDisplayType.Error:
                    // ResetTitle is skipped here. The error color is looked up in the application
                    // resources, and the ResourceDictionary indexer throws if the key is absent.
                    interventionProcess.Title.TextColor = (Color)Application.Current.Resources["ApplicationErrorColor"];
                    // Unlike ResetTitle, this binding has no converter; the raw Title value is
                    // inserted into the localized format string, and a null format leaves it
                    // unformatted.
                    var currentTitleBinding = new Binding
                    {
                        Path = nameof(BaseInterventionValidationStep.Title),
                        StringFormat = AppResources.ResourceManager.GetString("InterventionValidation_Error_TitleFormat", AppResources.Culture)
                    };
                    // SetBinding replaces the previous Text binding on the title, so only one of
                    // the normal or error bindings is active at a time.
                    interventionProcess.Title.SetBinding(Label.TextProperty, currentTitleBinding);
                    
                    // The content layout matches Document: the image is hidden, the input hidden
                    // and the action area shown.
                    interventionProcess.ImageContent.IsVisible = false;
                    interventionProcess.InterventionValidationContent.IsVisible = true;
                    interventionProcess.Input.IsVisible = false;
                    interventionProcess.Action.IsVisible = true;
                    interventionProcess.ActionCard.IsVisible =
                        interventionProcess.CheckActionCardDisplay(interventionProcess.BindingContext);
                    break;
            }
        }
        
        /// <summary>
        /// Update entry type.
        /// </summary>
        private static void UpdateEntryType(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is InterventionProcess interventionProcess))
            {
                return;
            }
            
            // Only the keyboard layout changes here; the entry's visibility is handled by
            // UpdateInputType, and typed text is not checked by this code.
            switch ((InterventionValidationEntryType)newValue)
            {
                case InterventionValidationEntryType.Text:
                    interventionProcess.EntryInput.KeyboardType = Keyboard.Plain;
                    break;
                case InterventionValidationEntryType.Number:
                    interventionProcess.EntryInput.KeyboardType = Keyboard.Numeric;
                    break;
            }
        }

        /// <summary>
        /// Update input type.
        /// </summary>
        private static void UpdateInputType(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is InterventionProcess interventionProcess))
            {
                return;
            }
            
            // Each case makes exactly one of the three input views visible and hides the other
            // two, so switching between input types never leaves two inputs shown.
            switch ((InterventionValidationInputType)newValue)
            {
                case InterventionValidationInputType.Text:
                    interventionProcess.SegmentedControlInput.IsVisible = false;
                    interventionProcess.AddPhotoInput.IsVisible = false;
                    interventionProcess.EntryInput.IsVisible = true;
                    break;
                case InterventionValidationInputType.SegmentedControl:
                    interventionProcess.EntryInput.IsVisible = false;
                    interventionProcess.AddPhotoInput.IsVisible = false;
                    interventionProcess.SegmentedControlInput.IsVisible = true;
                    break;
                case InterventionValidationInputType.Photo:
                    interventionProcess.EntryInput.IsVisible = false;
                    interventionProcess.SegmentedControlInput.IsVisible = false;
                    interventionProcess.AddPhotoInput.IsVisible = true;
                    break;
            }
        }
        
        /// <summary>
        /// Check action card display.
        /// </summary>
        private bool CheckActionCardDisplay(object bindingContext)
        {
            // The comparison is on the exact direct base type: a class deriving straight from
            // BaseInterventionValidationStep gives true, a class derived from such a class gives
            // false, and so does BaseInterventionValidationStep itself. A null context yields
            // null, which is not equal to the type, so the result is false.
            return bindingContext?.GetType().BaseType == typeof(BaseInterventionValidationStep);
        }
        
        /// <summary>
        /// Reset title.
        /// </summary>
        private void ResetTitle()
        {
            // The normal color comes from the application resources, and a missing key makes the
            // indexer throw.
            Title.TextColor = (Color)Application.Current.Resources["TitleLabelColor"];
            // A new converter instance is created on each call, and the Title value is passed
            // through ConverterStringKeyToValue before display.
            var currentTitleBinding = new Binding
            {
                Path = nameof(BaseInterventionValidationStep.Title),
                Converter = new ConverterStringKeyToValue()
            };
            // This replaces any earlier Text binding, including the formatted one installed by the
            // Error branch.
            Title.SetBinding(Label.TextProperty, currentTitleBinding);
        }
    }
}
