/*
 * Wraps an inner entry in a reusable view that adds a floating placeholder label, an underline and
 * a show/hide password image. Bindable properties are copied onto the inner CustomEntry,
 * PlacerHolderEntry and UnderLine, either by static propertyChanged callbacks or by the
 * OnPropertyChanged override. Text runs both ways: the entry's TextChanged writes Text, and a new
 * Text value is pushed back into the entry. The placeholder shrinks and rises above the entry when
 * it is focused while empty, or when non-empty text is bound in. It returns to its stored position
 * when the entry is left empty. Focus changes run optional commands that receive the control
 * itself.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryButton : ContentView
    {
        public static readonly BindableProperty ColorUnderlineProperty = BindableProperty.Create(nameof(ColorUnderline), typeof(Color), typeof(EntryButton), default(Color), BindingMode.OneWay);
        public static readonly BindableProperty FocusedCommandProperty = BindableProperty.Create(nameof(FocusedCommand), typeof(Command), typeof(EntryButton), null, BindingMode.OneWay);
        /// <summary>
        /// A new value is copied to the inner entry by UpdateKeyboardType; the null default is
        /// ignored there.
        /// </summary>
        public static readonly BindableProperty KeyboardTypeProperty = BindableProperty.Create(nameof(KeyboardType), typeof(Keyboard), typeof(EntryButton), null, BindingMode.OneWay, propertyChanged: UpdateKeyboardType);
        /// <summary>
        /// The default of 999 is the limit that OnTextChanged enforces on the inner entry's text.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(EntryButton), 999, BindingMode.OneWay);
        public static readonly BindableProperty PlaceHolderProperty = BindableProperty.Create(nameof(PlaceHolder), typeof(string), typeof(EntryButton), null, BindingMode.OneWay);
        public static readonly BindableProperty PlacerHolderColorProperty = BindableProperty.Create(nameof(PlacerHolderColor), typeof(Color), typeof(EntryButton), default(Color), BindingMode.OneWay);
        public static readonly BindableProperty ReturnTypeProperty = BindableProperty.Create(nameof(ReturnType), typeof(ReturnType), typeof(EntryButton), null, BindingMode.OneWay, propertyChanged: UpdateReturnType);
        /// <summary>
        /// Unlike the others, no binding mode is given, so the platform default applies; changes
        /// reach the entry through UpdateTextColor.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(EntryButton), Color.Transparent, propertyChanged: UpdateTextColor);
        /// <summary>
        /// Two-way so text typed into the inner entry flows back to the binding source through
        /// OnTextChanged.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(EntryButton), default(string), BindingMode.TwoWay);
        public static readonly BindableProperty UnfocusedCommandProperty = BindableProperty.Create(nameof(UnfocusedCommand), typeof(Command), typeof(EntryButton), null, BindingMode.OneWay);
        /// <summary>
        /// Placeholder position read in the constructor; RevertAnimationPlaceholder translates the
        /// label back to these values.
        /// </summary>
        private int initialX;
        private int initialY;
        public Color ColorUnderline
        {
            get { return (Color)GetValue(ColorUnderlineProperty); }
            set { SetValue(ColorUnderlineProperty, value); }
        }
        /// <summary>
        /// Setting this only replaces the field reference; handlers attached in the constructor
        /// stay on the previous entry.
        /// </summary>
        public Entry Entry
        {
            get { return CustomEntry; }
            set { CustomEntry = value; }
        }
        public Command FocusedCommand
        {
            get { return (Command)GetValue(FocusedCommandProperty); }
            set { SetValue(FocusedCommandProperty, value); }
        }
        /// <summary>
        /// Read only inside the IsPassword setter, so changing it later does not change the icon
        /// until IsPassword is set again.
        /// </summary>
        public bool IsDarkMode { get; set; }
        public bool IsPassword
        {
            get
            {
                return CustomEntry.IsPassword;
            }
            set
            {
                RightImageEntry.WidthRequest = 40;
                CustomEntry.IsPassword = value;
                // Picks the icon from both flags, e.g. IsPassword true with IsDarkMode true gives
                // "grayHidePassword", and false with IsDarkMode false gives "showPassword".
                RightImageEntry.Source = value ? IsDarkMode ? "grayHidePassword" : "hidePassword" : IsDarkMode ? "grayShowPassword" : "showPassword";
            }
        }
        public EntryButton()
        {
            InitializeComponent();
            // Taken right after InitializeComponent, so they hold the label's position at that
            // moment.
            initialY = (int)PlacerHolderEntry.Y;
            initialX = (int)PlacerHolderEntry.X;
            // These handlers are on CustomEntry, and each command receives this
            // control as its parameter.
            CustomEntry.Focused += CommandEntryFocused;
            CustomEntry.Unfocused += CommandEntryUnfocused;
            CustomEntry.TextChanged += OnTextChanged;
        }
        public Keyboard KeyboardType
        {
            get { return (Keyboard)GetValue(KeyboardTypeProperty); }
            set { SetValue(KeyboardTypeProperty, value); }
        }
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }
        public string PlaceHolder
        {
            get { return (string)GetValue(PlaceHolderProperty); }
            set { SetValue(PlaceHolderProperty, value); }
        }
        public Color PlacerHolderColor
        {
            get { return (Color)GetValue(PlacerHolderColorProperty); }
            set { SetValue(PlacerHolderColorProperty, value); }
        }
        public ReturnType ReturnType
        {
            get { return (ReturnType)GetValue(ReturnTypeProperty); }
            set { SetValue(ReturnTypeProperty, value); }
        }
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
        public Command UnfocusedCommand
        {
            get { return (Command)GetValue(UnfocusedCommandProperty); }
            set { SetValue(UnfocusedCommandProperty, value); }
        }
        /// <summary>
        /// Does nothing when no command is bound; otherwise the command gets this control, not the
        /// inner entry.
        /// </summary>
        protected void CommandEntryFocused(object sender, FocusEventArgs e)
        {
            if (FocusedCommand != null)
            {
                FocusedCommand.Execute(this);
            }
        }
        protected void CommandEntryUnfocused(object sender, FocusEventArgs e)
        {
            if (UnfocusedCommand != null)
            {
                UnfocusedCommand.Execute(this);
            }
        }
        /// <summary>
        /// Handles the properties that have no propertyChanged callback; the base call runs first
        /// so normal change notification still happens.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == ColorUnderlineProperty.PropertyName)
            {
                UnderLine.Color = ColorUnderline;
            }
            else if (propertyName == PlaceHolderProperty.PropertyName)
            {
                PlacerHolderEntry.Text = PlaceHolder;
            }
            else if (propertyName == PlacerHolderColorProperty.PropertyName)
            {
                PlacerHolderEntry.TextColor = PlacerHolderColor;
            }
            else if (propertyName == TextProperty.PropertyName)
            {
                // Assigning the entry's text raises its TextChanged, so OnTextChanged runs as a
                // result of this line.
                CustomEntry.Text = Text;
                // Clearing Text from outside while the user is not editing returns the placeholder
                // to its resting size and place.
                if (string.IsNullOrEmpty(CustomEntry.Text) && !CustomEntry.IsFocused)
                {
                    RevertAnimationPlaceholder();
                }
            }
        }
        private static void UpdateKeyboardType(BindableObject bindable, object oldValue, object newValue)
        {
            var element = bindable as EntryButton;
            // The pattern test skips null, including the property's null default, so the entry
            // keeps its own keyboard.
            if (newValue is Keyboard value)
            {
                element.CustomEntry.Keyboard = value;
            }
        }
        private static void UpdateReturnType(BindableObject bindable, object oldValue, object newValue)
        {
            var element = bindable as EntryButton;
            // The nullable conversion yields no value for null, so the default leaves the entry's
            // return type unchanged.
            var value = newValue as ReturnType?;
            if (value.HasValue)
            {
                element.CustomEntry.ReturnType = value.Value;
            }
        }
        private static void UpdateTextColor(BindableObject bindable, object oldValue, object newValue)
        {
            var element = bindable as EntryButton;
            // Direct cast is fine here because Color is a value type with a Transparent default.
            var value = (Color)newValue;
            element.CustomEntry.TextColor = value;
        }
        private void AnimationPlaceholder()
        {
            // Font size runs from 15 down to 10; Commit below uses a 75 ms rate over 250 ms, while
            // the move takes 200 ms to 5 units left of and 20 above the entry.
            var animation = new Animation(f => PlacerHolderEntry.FontSize = f, 15, 10);
            PlacerHolderEntry.TranslateTo(CustomEntry.X - 5, CustomEntry.Y - 20, 200);
            // Focuses the entry, including when this runs because text arrived from the binding.
            CustomEntry.Focus();
            animation.Commit(this, "reduce", 75, 250);
        }
        private void OnBlur(object sender, EventArgs args)
        {
            // A filled field keeps its raised placeholder after losing focus.
            if (string.IsNullOrEmpty(CustomEntry.Text))
            {
                RevertAnimationPlaceholder();
            }
        }
        private void OnClick(object sender, EventArgs args)
        {
            // Goes through the IsPassword setter so the icon changes together with the masking.
            IsPassword = !CustomEntry.IsPassword;
        }
        private void OnFocus(object sender, EventArgs args)
        {
            // Only an empty field animates; with text present the placeholder is already raised.
            if (string.IsNullOrEmpty(CustomEntry.Text))
            {
                AnimationPlaceholder();
            }
        }
        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Equal values mean the change came from the bound Text (pushed in by OnPropertyChanged), so
            // non-empty text set from outside floats the placeholder. While typing, Text still
            // holds the old value and this is skipped.
            if (CustomEntry.Text == Text && !string.IsNullOrEmpty(CustomEntry.Text))
            {
                AnimationPlaceholder();
            }
            Text = e.NewTextValue;
            // Example: with MaxLength 5 and a sixth character typed, Text briefly holds six
            // characters, then the entry is reset to the old five, which raises TextChanged again
            // and sets Text back to five.
            if (CustomEntry.Text?.Length > MaxLength)
            {
                CustomEntry.Text = e.OldTextValue;
            }
        }
        private void RevertAnimationPlaceholder()
        {
            // Mirror of AnimationPlaceholder: font size grows from 10 back to 15 while the label
            // moves to the stored position.
            var animation = new Animation(f => PlacerHolderEntry.FontSize = f, 10, 15);
            PlacerHolderEntry.TranslateTo(initialX, initialY, 200);
            animation.Commit(this, "expand", 75, 250);
        }
    }
}
