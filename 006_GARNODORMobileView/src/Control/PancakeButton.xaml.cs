/*
 * A PancakeView-based button driven by three bindable properties whose change callbacks update the
 * view. Setting Command puts a tap gesture recognizer wired to that command on the view.
 * IsCommandEnabled switches the background between two application color resources and toggles
 * IsEnabled. Text is copied into PancakeButtonLabel, which the XAML loaded in the constructor
 * provides.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PancakeButton : Xamarin.Forms.PancakeView.PancakeView
    {
        public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(
            propertyName: "Command",
            returnType: typeof(ICommand),
            declaringType: typeof(PancakeButton),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: UpdateCommand);

        /// <summary>
        /// The default true does not raise UpdateIsCommandEnabled, so the resource colors are
        /// applied only after the value first changes.
        /// </summary>
        public static readonly BindableProperty IsCommandEnabledProperty =
        BindableProperty.Create(
            propertyName: "IsCommandEnabled",
            returnType: typeof(bool),
            declaringType: typeof(PancakeButton),
            defaultValue: true,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: UpdateIsCommandEnabled
            );

        public static readonly BindableProperty TextProperty =
        BindableProperty.Create(
            propertyName: "Text",
            returnType: typeof(string),
            declaringType: typeof(PancakeButton),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: UpdateText);

        public PancakeButton()
        {
            // Must run first so that PancakeButtonLabel exists before UpdateText writes to it.
            InitializeComponent();
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public bool IsCommandEnabled
        {
            get { return (bool)GetValue(IsCommandEnabledProperty); }
            set { SetValue(IsCommandEnabledProperty, value); }
        }
        
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void UpdateCommand(BindableObject bindable, object oldValue, object newValue)
        {
            var button = bindable as PancakeButton;
            // A null value still installs a recognizer, but with no command,
            // so taps do nothing.
            var command = newValue as ICommand;

            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer
            {
                Command = command,
            };
            
            // Only the recognizer at index 0 is replaced, on the basis that it is the one this
            // method added. Setting Command twice therefore still leaves exactly one recognizer,
            // not two.
            if (button.GestureRecognizers.Count > 0)
            {
                button.GestureRecognizers.RemoveAt(0);
            }
            button.GestureRecognizers.Add(tapGestureRecognizer);

            
        }

        private static void UpdateIsCommandEnabled(BindableObject bindable, object oldValue, object newValue)
        {
            var button = bindable as PancakeButton;
            // The property's return type is bool, so this unboxing cast matches the stored value.
            var isEnabled = (bool)newValue;

            if(isEnabled)
            {
                // The cast needs both resource keys to exist in the application resources and to
                // hold Color values.
                button.BackgroundColor = (Color)Application.Current.Resources["ApplicationMainColor"];
                button.IsEnabled = true;
            }
            else
            {
                button.BackgroundColor = (Color)Application.Current.Resources["ApplicationDisabledColor"];
                button.IsEnabled = false;
            }
        }

        private static void UpdateText(BindableObject bindable, object oldValue, object newValue)
        {
            var button = bindable as PancakeButton;
            // A null or non-string value gives null here, which clears the label.
            var text = newValue as string;

            button.PancakeButtonLabel.Text = text;
        }
    }
}
