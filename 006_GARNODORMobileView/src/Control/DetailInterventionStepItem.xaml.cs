/*
 * Shows one intervention step as a tappable image with a translated label and a status icon,
 * driven entirely by bindable properties. Each property's change callback writes the new value
 * into named child elements from the XAML. The command becomes a tap gesture on the image
 * container, the label text is treated as a resource key, the state picks an application color and
 * enables or disables the container, and the nullable status chooses a check or fail image.
 * Xamarin.Forms runs these callbacks only when a value actually changes, so a property left at its
 * default never reaches the children.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailInterventionStepItem : ContentView
    {
        /// <summary>
        /// Changing the command rebuilds the tap recognizer on the image container rather than
        /// updating the existing one.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(DetailInterventionStepItem), null, propertyChanged: UpdateCommand);

        public static readonly BindableProperty DisabledBackgroundColorProperty = BindableProperty.Create(nameof(DisabledBackgroundColor), typeof(Color), typeof(DetailInterventionStepItem), Color.Transparent);

        public static readonly BindableProperty EnabledBackgroundColorProperty = BindableProperty.Create(nameof(EnabledBackgroundColor), typeof(Color), typeof(DetailInterventionStepItem), Color.Transparent);

        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(string), typeof(DetailInterventionStepItem), null, propertyChanged: UpdateImageSource);

        public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText), typeof(string), typeof(DetailInterventionStepItem), null, propertyChanged: UpdateLabelText);

        /// <summary>
        /// Defaults to Enabled, so UpdateState first runs only when a binding sets Disabled or
        /// another value.
        /// </summary>
        public static readonly BindableProperty StateProperty = BindableProperty.Create(nameof(State), typeof(Model.Intervention.InterventionStepState), typeof(DetailInterventionStepItem), Model.Intervention.InterventionStepState.Enabled, propertyChanged: UpdateState);

        /// <summary>
        /// Null means the step has no result yet; true and false select the check and fail images.
        /// </summary>
        public static readonly BindableProperty StatusProperty = BindableProperty.Create(nameof(Status), typeof(bool?), typeof(DetailInterventionStepItem), null, BindingMode.Default, propertyChanged: StatusPropertyChanged);

        public DetailInterventionStepItem()
        {
            InitializeComponent();

            // At construction no bindings have been applied yet, so this reads the default
            // Transparent, not a bound color.
            this.BackgroundColor = EnabledBackgroundColor;
            this.IsEnabled = true;
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public Color DisabledBackgroundColor
        {
            get => (Color)GetValue(DisabledBackgroundColorProperty);
            set => SetValue(DisabledBackgroundColorProperty, value);
        }

        public Color EnabledBackgroundColor
        {
            get => (Color)GetValue(EnabledBackgroundColorProperty);
            set => SetValue(EnabledBackgroundColorProperty, value);
        }

        public string ImageSource
        {
            get => (string)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            set => SetValue(LabelTextProperty, value);
        }

        public Model.Intervention.InterventionStepState State
        {
            get => (Model.Intervention.InterventionStepState)GetValue(StateProperty);
            set => SetValue(StateProperty, value);
        }

        public bool? Status
        {
            get => (bool?)GetValue(StatusProperty);
            set => SetValue(StatusProperty, value);
        }

        private static void StatusPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var detailInterventionStepItem = bindable as DetailInterventionStepItem;

            string statusImage = string.Empty;
            // For example, true gives "check", false gives "fail", and null leaves statusImage as
            // string.Empty.
            if (detailInterventionStepItem.Status.HasValue)
            {
                statusImage = detailInterventionStepItem.Status.Value ? "check" : "fail";
            }

            detailInterventionStepItem.InterventionStepStatusControl.Source = statusImage;
        }

        private static void UpdateCommand(BindableObject bindable, object oldValue, object newValue)
        {
            var detailInterventionStepItem = bindable as DetailInterventionStepItem;

            var newRelayCommandValue = newValue as ICommand;
            var newTapGestureRecognizerValue = new TapGestureRecognizer
            {
                Command = newRelayCommandValue
            };

            // Only index 0 is removed, because this method is the only shown code that adds a
            // recognizer here. Without the removal, each command change would stack another tap
            // handler.
            if (detailInterventionStepItem.InterventionStackLayoutStepImageContainer.GestureRecognizers.Count > 0)
                detailInterventionStepItem.InterventionStackLayoutStepImageContainer.GestureRecognizers.RemoveAt(0);

            detailInterventionStepItem.InterventionStackLayoutStepImageContainer.GestureRecognizers.Add(newTapGestureRecognizerValue);
        }

        private static void UpdateImageSource(BindableObject bindable, object oldValue, object newValue)
        {
            var detailInterventionStepItem = bindable as DetailInterventionStepItem;
            var newImageValue = newValue as string;

            // A null image is ignored, so the previously shown image stays in place.
            if (newImageValue != null)
            {
                detailInterventionStepItem.InterventionStepImage.Source = newImageValue;
            }
        }

        private static void UpdateLabelText(BindableObject bindable, object oldValue, object newValue)
        {
            var detailInterventionStepItem = bindable as DetailInterventionStepItem;
            var newLabelValue = newValue as string;

            if (newLabelValue != null)
            {
                // LabelText is a key into AppResources, looked up in the resource culture. A
                // missing key makes ResourceManager return null, which leaves the label blank.
                detailInterventionStepItem.InterventionStepLabel.Text = Resx.AppResources.ResourceManager.GetString(newLabelValue, Resx.AppResources.Culture);
            }
        }

        private static void UpdateState(BindableObject bindable, object oldValue, object newValue)
        {
            var detailInterventionStepItem = bindable as DetailInterventionStepItem;
            // The direct cast relies on the property being typed as InterventionStepState, so
            // newValue is always a boxed enum.
            var newStateValue = (Model.Intervention.InterventionStepState)newValue;

            switch (newStateValue)
            {
                case Model.Intervention.InterventionStepState.Enabled:
                    // Both color keys must exist in Application.Current.Resources and hold Color
                    // values. Otherwise the indexer or the cast throws while the state changes.
                    detailInterventionStepItem.InterventionStepImageContainer.BackgroundColor = ((Color)Application.Current.Resources["EnabledInterventionStepColor"]);
                    detailInterventionStepItem.InterventionStackLayoutStepImageContainer.IsEnabled = true;
                    break;

                case Model.Intervention.InterventionStepState.Disabled:
                    detailInterventionStepItem.InterventionStepImageContainer.BackgroundColor = ((Color)Application.Current.Resources["DisabledInterventionStepColor"]);
                    // Disabling the container also blocks the tap recognizer added in
                    // UpdateCommand, so the command cannot fire for a disabled step.
                    detailInterventionStepItem.InterventionStackLayoutStepImageContainer.IsEnabled = false;
                    break;

                // Any other state leaves the current color and enabled flag untouched.
                default:
                    break;
            }
        }
    }
}
