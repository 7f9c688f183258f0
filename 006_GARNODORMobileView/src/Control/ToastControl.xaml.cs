/*
 * Shows localized toasts. Assigning a resource key to ToastText displays the matching string in
 * the current culture, using colors from application resources, and then clears the property.
 */
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Control
{
    public class ToastControl : ContentView
    {
        public static readonly BindableProperty ToastTextProperty = BindableProperty.Create(
            propertyName: "ToastText",
            returnType: typeof(string),
            declaringType: typeof(ToastControl),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: UpdateText);

        private const Plugin.Toast.Abstractions.ToastLength ToastDuration = Plugin.Toast.Abstractions.ToastLength.Long;
        /// <summary>
        /// Colors are resolved once per instance from the application resource dictionary and
        /// passed to the toast plugin as hex strings.
        /// </summary>
        private readonly string backgroundColor = ((Color)Application.Current.Resources["ToastBackgroundColor"]).ToHex();
        private readonly string textColor = ((Color)Application.Current.Resources["ToastTextColor"]).ToHex();

        public ToastControl()
        {
        }

        public string ToastText
        {
            get => (string)GetValue(ToastTextProperty);
            set => SetValue(ToastTextProperty, value);
        }

        public void Show(string textKey)
        {
            var currentCI = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
            var text = Resx.AppResources.ResourceManager.GetString(textKey, currentCI);

            Plugin.Toast.CrossToastPopUp.Current.ShowCustomToast(text, backgroundColor, textColor, ToastDuration);
        }

        private static void UpdateText(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ToastControl control)
            {
                var text = newValue as string;

                if (!string.IsNullOrEmpty(text))
                {
                    control.Show(text);
                    // Resetting to empty lets the same key be shown again, since assigning an
                    // equal value raises no change. The empty value re-enters this callback and is
                    // skipped.
                    control.ToastText = string.Empty;
                }
            }
        }
    }
}
