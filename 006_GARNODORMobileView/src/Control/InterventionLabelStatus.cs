using System.Linq;
using GARNODOR.Entities;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.Resx;
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Control
{
    /// <summary>
    /// Translated intervention status, in the colour of the display status of the same value. A
    /// status with no display status shows its own name (translated when a resource has that name)
    /// in the label's colour.
    /// </summary>
    public class InterventionLabelStatus : Label
    {
        public static readonly BindableProperty InterventionStatusProperty = BindableProperty.Create(nameof(InterventionStatus), typeof(InterventionStatus), typeof(InterventionLabelStatus), default(InterventionStatus), propertyChanged: UpdateInterventionStatus);

        public InterventionLabelStatus()
        {
            Show(this, InterventionStatus);
        }

        public InterventionStatus InterventionStatus
        {
            get => (InterventionStatus)GetValue(InterventionStatusProperty);
            set => SetValue(InterventionStatusProperty, value);
        }

        private static void UpdateInterventionStatus(BindableObject bindable, object oldValue, object newValue)
        {
            Show((InterventionLabelStatus)bindable, (InterventionStatus)newValue);
        }

        private static void Show(InterventionLabelStatus label, InterventionStatus interventionStatus)
        {
            InterventionStatusEnum display = InterventionStatusEnum.GetValues().Keys.FirstOrDefault(status => status.Value == (byte)interventionStatus);
            string key = display?.Text ?? interventionStatus.ToString();
            // The Deleted display status has an empty key and so shows no text.
            label.Text = key.Length == 0 ? string.Empty : AppResources.ResourceManager.GetString(key, AppResources.Culture) ?? key;
            if (display != null)
            {
                label.TextColor = (Color)Application.Current.Resources[display.TextColor];
            }
        }
    }
}
