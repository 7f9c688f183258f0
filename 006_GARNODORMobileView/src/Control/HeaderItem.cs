/*
 * A bindable header button built from an image over a label, with a tap recognizer that carries
 * the bound command. The changes that can affect availability (the command, both image names and
 * IsActivated) all end in the private UpdateState, which recomputes IsEnabled and picks the image.
 * The label text is set on its own. Changing Command also moves the CanExecuteChanged subscription
 * from the old command to the new one, so a later change in the command's own state runs
 * UpdateState again.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Control
{
    /// <summary>
    /// Header action: an image over a label, running Command when tapped. It is disabled, and shows
    /// HeaderItemDisabledImage when one is given, while the command is missing or cannot run or
    /// IsActivated is false. It checks again each time the command says its state changed.
    /// </summary>
    public class HeaderItem : StackLayout
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(HeaderItem), null, propertyChanged: UpdateCommand);

        public static readonly BindableProperty HeaderItemDisabledImageProperty = BindableProperty.Create(nameof(HeaderItemDisabledImage), typeof(string), typeof(HeaderItem), null, propertyChanged: UpdateState);

        public static readonly BindableProperty HeaderItemImageProperty = BindableProperty.Create(nameof(HeaderItemImage), typeof(string), typeof(HeaderItem), null, propertyChanged: UpdateState);

        public static readonly BindableProperty HeaderItemLabelProperty = BindableProperty.Create(nameof(HeaderItemLabel), typeof(string), typeof(HeaderItem), null, propertyChanged: UpdateLabel);

        /// <summary>
        /// Defaults to true, so an item with a runnable command is enabled until IsActivated is set
        /// to false.
        /// </summary>
        public static readonly BindableProperty IsActivatedProperty = BindableProperty.Create(nameof(IsActivated), typeof(bool), typeof(HeaderItem), true, propertyChanged: UpdateState);

        private readonly Image image = new Image();

        private readonly Label label = new Label { HorizontalTextAlignment = TextAlignment.Center };

        private readonly TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();

        public HeaderItem()
        {
            VerticalOptions = LayoutOptions.Center;
            // A dynamic resource is used, so the image follows a change of the
            // HeaderImageItemStyle resource at run time.
            image.SetDynamicResource(StyleProperty, "HeaderImageItemStyle");
            Children.Add(image);
            Children.Add(label);
            GestureRecognizers.Add(tapGestureRecognizer);
            // Run once here because the property callbacks fire only on changes. With no command
            // yet, the item starts disabled and, since the disabled image is still null, uses
            // HeaderItemImage.
            UpdateState();
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string HeaderItemDisabledImage
        {
            get => (string)GetValue(HeaderItemDisabledImageProperty);
            set => SetValue(HeaderItemDisabledImageProperty, value);
        }

        public string HeaderItemImage
        {
            get => (string)GetValue(HeaderItemImageProperty);
            set => SetValue(HeaderItemImageProperty, value);
        }

        public string HeaderItemLabel
        {
            get => (string)GetValue(HeaderItemLabelProperty);
            set => SetValue(HeaderItemLabelProperty, value);
        }

        public bool IsActivated
        {
            get => (bool)GetValue(IsActivatedProperty);
            set => SetValue(IsActivatedProperty, value);
        }

        private static void UpdateCommand(BindableObject bindable, object oldValue, object newValue)
        {
            var headerItem = (HeaderItem)bindable;
            // Unsubscribing stops the replaced command from keeping this item alive and calling
            // UpdateState on it.
            if (oldValue is ICommand oldCommand)
            {
                oldCommand.CanExecuteChanged -= headerItem.OnCanExecuteChanged;
            }

            if (newValue is ICommand newCommand)
            {
                newCommand.CanExecuteChanged += headerItem.OnCanExecuteChanged;
            }

            // The tap recognizer executes the command with no CommandParameter set, which matches
            // the null passed to CanExecute in UpdateState.
            headerItem.tapGestureRecognizer.Command = newValue as ICommand;
            headerItem.UpdateState();
        }

        private static void UpdateLabel(BindableObject bindable, object oldValue, object newValue)
        {
            ((HeaderItem)bindable).label.Text = newValue as string;
        }

        private static void UpdateState(BindableObject bindable, object oldValue, object newValue)
        {
            ((HeaderItem)bindable).UpdateState();
        }

        private void OnCanExecuteChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void UpdateState()
        {
            // CanExecute gets null, the same parameter the tap sends.
            bool isEnabled = Command != null && Command.CanExecute(null) && IsActivated;
            IsEnabled = isEnabled;
            // Example: a command that cannot run, with HeaderItemDisabledImage "a_off.png", shows
            // "a_off.png". With no disabled image, HeaderItemImage stays and only IsEnabled marks
            // the state.
            image.Source = isEnabled || string.IsNullOrEmpty(HeaderItemDisabledImage) ? HeaderItemImage : HeaderItemDisabledImage;
        }
    }
}
