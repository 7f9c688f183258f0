using GARNODOR.Entities;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.Resx;
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Control
{
    /// <summary>
    /// Translated name of an intervention type, in the colour of its display type. A type with no
    /// display type shows its own name (translated when a resource has that name) in the label's
    /// colour.
    /// </summary>
    public class InterventionLabelType : Label
    {
        public static readonly BindableProperty InterventionTypeProperty = BindableProperty.Create(nameof(InterventionType), typeof(InterventionType), typeof(InterventionLabelType), default(InterventionType), propertyChanged: UpdateInterventionType);

        public InterventionLabelType()
        {
            Show(this, InterventionType);
        }

        public InterventionType InterventionType
        {
            get => (InterventionType)GetValue(InterventionTypeProperty);
            set => SetValue(InterventionTypeProperty, value);
        }

        private static void UpdateInterventionType(BindableObject bindable, object oldValue, object newValue)
        {
            Show((InterventionLabelType)bindable, (InterventionType)newValue);
        }

        private static void Show(InterventionLabelType label, InterventionType interventionType)
        {
            InterventionTypeEnum display = InterventionImageType.Display(interventionType);
            string key = display?.Text ?? interventionType.ToString();
            label.Text = AppResources.ResourceManager.GetString(key, AppResources.Culture) ?? key;
            if (display != null)
            {
                label.TextColor = (Color)Application.Current.Resources[display.TextColor];
            }
        }
    }
}
