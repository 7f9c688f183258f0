/*
 * Displays a label with an image on its right, both filled from a PopinGenericLabelImageButton
 * bound through PopinGenericLabelImageButtonProperty. Each new non-null value makes the change
 * callback set the image source, make a tap on the image run the button's command, and set the
 * label text from the app's localized resources, falling back to the key itself. A null value
 * leaves the image, tap handler and text as they were.
 */
using System;
using System.Text;
using GARNODOR.Mobile.Model.Popin;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabelImageRightWithTraduction : StackLayout
    {
        /// <summary>
        /// Defaults to OneWay, so the control only reads the object. Changes to the object's own
        /// properties are not observed; only assigning the property runs the callback.
        /// </summary>
        public static readonly BindableProperty PopinGenericLabelImageButtonProperty =
            BindableProperty.Create(propertyName: nameof(PopinGenericLabelImageButton),
                                    returnType: typeof(PopinGenericLabelImageButton),
                                    declaringType: typeof(LabelImageRightWithTraduction),
                                    defaultValue: null,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: UpdatePopinGenericLabelImageButton);

        public LabelImageRightWithTraduction() : base()
        {
            // Creates the RightImage and Label elements from the XAML, which the property callback
            // writes to.
            InitializeComponent();
        }

        public PopinGenericLabelImageButton PopinGenericLabelImageButton
        {
            get { return ((PopinGenericLabelImageButton)GetValue(PopinGenericLabelImageButtonProperty)); }
            set { SetValue(PopinGenericLabelImageButtonProperty, value); }
        }

        private static void UpdatePopinGenericLabelImageButton(BindableObject bindable, Object oldValue, Object newValue)
        {
            LabelImageRightWithTraduction labelWithImage = bindable as LabelImageRightWithTraduction;
            PopinGenericLabelImageButton popinGenericLabelImageButton = (PopinGenericLabelImageButton)newValue;
            if (popinGenericLabelImageButton != null)
            {
                labelWithImage.RightImage.Source = popinGenericLabelImageButton.ButtonImageSource;

                //Add comman on image
                TapGestureRecognizer tapGestureRecognizerView = new TapGestureRecognizer() { Command = popinGenericLabelImageButton.ButtonCommand };
                // The recognizer is swapped: earlier ones are removed before the new one is attached.
                labelWithImage.RightImage.GestureRecognizers.Clear();
                labelWithImage.RightImage.GestureRecognizers.Add(tapGestureRecognizerView);

                // Without a LabelValue, Label is a plain resource key. A missing or empty
                // translation shows the key, so key "Save" with no entry displays "Save".
                if (string.IsNullOrEmpty(popinGenericLabelImageButton.LabelValue))
                {
                    string translatedLabel = Resx.AppResources.ResourceManager.GetString(popinGenericLabelImageButton.Label, Resx.AppResources.Culture);
                    labelWithImage.Label.Text = !string.IsNullOrEmpty(translatedLabel) ? translatedLabel : popinGenericLabelImageButton.Label;
                }
                else
                {
                    // The resource here is a format string whose {0} receives LabelValue; a
                    // missing key shows the key itself.
                    string format = Resx.AppResources.ResourceManager.GetString(popinGenericLabelImageButton.Label, Resx.AppResources.Culture);
                    // Example: resource "Total: {0}" with LabelValue "3" gives "Total: 3". Unlike
                    // the other branch, only null falls back here, so an empty resource string
                    // yields empty text.
                    labelWithImage.Label.Text = format != null ? string.Format(format, popinGenericLabelImageButton.LabelValue) : popinGenericLabelImageButton.Label;
                }
            }
        }
    }
}
