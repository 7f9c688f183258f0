using System.Linq;
using GARNODOR.Entities;
using GARNODOR.Mobile.Model.Intervention;
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Control
{
    /// <summary>
    /// Image of an intervention type, taken from the display type of the same value. A type with
    /// no display type shows no image.
    /// </summary>
    public class InterventionImageType : Image
    {
        public static readonly BindableProperty InterventionTypeProperty = BindableProperty.Create(nameof(InterventionType), typeof(InterventionType), typeof(InterventionImageType), default(InterventionType), propertyChanged: UpdateInterventionType);

        public InterventionImageType()
        {
            Source = Display(InterventionType)?.Image;
        }

        public InterventionType InterventionType
        {
            get => (InterventionType)GetValue(InterventionTypeProperty);
            set => SetValue(InterventionTypeProperty, value);
        }

        /// <summary>
        /// The display type with the same value, or null when there is none.
        /// </summary>
        internal static InterventionTypeEnum Display(InterventionType interventionType)
        {
            return InterventionTypeEnum.GetValues().Keys.FirstOrDefault(type => type.Value == (byte)interventionType);
        }

        private static void UpdateInterventionType(BindableObject bindable, object oldValue, object newValue)
        {
            ((InterventionImageType)bindable).Source = Display((InterventionType)newValue)?.Image;
        }
    }
}
