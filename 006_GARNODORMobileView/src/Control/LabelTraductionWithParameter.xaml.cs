/*
 * Displays a label whose text comes from the localized resources, driven by a PopinGenericLabel
 * bound through PopinGenericLabelProperty. When a non-null value is assigned, Label is looked up
 * as a resource key. With no LabelValue the translation is shown as is; otherwise it is used as a
 * format string filled with LabelValue. A null value leaves the current text untouched.
 */
using System;
using GARNODOR.Mobile.Model.Popin;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabelTraductionWithParameter : StackLayout
    {
        public static readonly BindableProperty PopinGenericLabelProperty =
            BindableProperty.Create(propertyName: nameof(PopinGenericLabel),
                                    returnType: typeof(PopinGenericLabel),
                                    declaringType: typeof(LabelTraductionWithParameter),
                                    defaultValue: null,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: UpdatePopinGenericLabel);

        public LabelTraductionWithParameter() : base()
        {
            InitializeComponent();
        }

        public PopinGenericLabel PopinGenericLabel
        {
            get { return ((PopinGenericLabel)GetValue(PopinGenericLabelProperty)); }
            set { SetValue(PopinGenericLabelProperty, value); }
        }

        private static void UpdatePopinGenericLabel(BindableObject bindable, Object oldValue, Object newValue)
        {
            LabelTraductionWithParameter labelTraductionWithParameter = bindable as LabelTraductionWithParameter;
            PopinGenericLabel popinGenericLabel = (PopinGenericLabel)newValue;
            if (popinGenericLabel != null)
            {
                if (string.IsNullOrEmpty(popinGenericLabel.LabelValue))
                {
                    string translatedLabel = Resx.AppResources.ResourceManager.GetString(popinGenericLabel.Label, Resx.AppResources.Culture);
                    // A missing or empty translation falls back to the key text, so an unknown key
                    // still shows something readable.
                    labelTraductionWithParameter.Label.Text = !string.IsNullOrEmpty(translatedLabel) ? translatedLabel : popinGenericLabel.Label;
                }
                else
                {
                    // The translation is a format string whose {0} receives LabelValue; a missing
                    // key shows the key itself.
                    string format = Resx.AppResources.ResourceManager.GetString(popinGenericLabel.Label, Resx.AppResources.Culture);
                    // Only a null lookup falls back here; an empty resource string produces empty
                    // text. Example: "{0} items" with LabelValue "5" shows "5 items".
                    labelTraductionWithParameter.Label.Text = format != null ? string.Format(format, popinGenericLabel.LabelValue) : popinGenericLabel.Label;
                }
            }
        }
    }
}
