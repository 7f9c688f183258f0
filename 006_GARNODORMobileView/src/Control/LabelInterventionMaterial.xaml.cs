/*
 * Shows one InterventionMaterial as a single line of localized parts joined by " - ". The line
 * starts with the material type's translation, adds the phone operator's translation for SIM or
 * the badge reader type's translation for BadgeReader, and ends with the material's Number. The
 * property-changed callback rebuilds the text each time a new value is bound. A null value, or one
 * without Material, leaves the previous text in place.
 */
using System;
using System.Text;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabelInterventionMaterial : Label
    {
        public static readonly BindableProperty InterventionMaterialProperty =
            BindableProperty.Create(propertyName: nameof(InterventionMaterial),
                                    returnType: typeof(InterventionMaterial),
                                    declaringType: typeof(LabelInterventionMaterial),
                                    defaultValue: null,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: OnInterventionMaterialChanged);

        public LabelInterventionMaterial() : base()
        {
            InitializeComponent();
        }

        public InterventionMaterial InterventionMaterial
        {
            get { return ((InterventionMaterial)GetValue(InterventionMaterialProperty)); }
            set { SetValue(InterventionMaterialProperty, value); }
        }

        private static void OnInterventionMaterialChanged(BindableObject bindable, Object oldValue, Object newValue)
        {
            LabelInterventionMaterial labelInterventionMaterial = bindable as LabelInterventionMaterial;
            if (newValue is InterventionMaterial interventionMaterial && interventionMaterial.Material != null)
            {
                // Enum names serve as resource keys. An unknown key gives null, which concatenates
                // as an empty string rather than failing.
                string materialType = Resx.AppResources.ResourceManager.GetString(interventionMaterial.Material.MaterialType.ToString(), Resx.AppResources.Culture);
                switch (interventionMaterial.Material.MaterialType)
                {
                    case MaterialType.SIM:
                        // With no PhoneOperator the middle part is empty, giving text like "<type>
                        // -  - <number>" with both separators kept.
                        string phoneOperator = interventionMaterial.PhoneOperator == null ? null : Resx.AppResources.ResourceManager.GetString(interventionMaterial.PhoneOperator.Operator.ToString(), Resx.AppResources.Culture);
                        labelInterventionMaterial.Text = materialType + " - " + phoneOperator + " - " + interventionMaterial.Number;
                        break;
                    case MaterialType.BadgeReader:
                        string badgeReaderType = Resx.AppResources.ResourceManager.GetString(interventionMaterial?.BadgeReaderType.ToString(), Resx.AppResources.Culture);
                        labelInterventionMaterial.Text = materialType + " - " + badgeReaderType + " - " + interventionMaterial.Number;
                        break;
                    default:
                        // Every other material type shows only the type and the number.
                        labelInterventionMaterial.Text = materialType + " - " + interventionMaterial.Number;
                        break;
                }
            }
        }
    }
}
