/*
 * Shows one vehicle damage as localized text in the form "position - side - type". Setting
 * DamageSummaryItem, in code or through binding, makes the static change callback rebuild the text
 * of DamageSummaryItemLabel from the new value.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Mobile.Model.CheckIn;
using GARNODOR.Mobile.View.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.View.CheckIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DamageSummaryItemView : Label
	{
		/// <summary>
		/// The callback runs only when the stored value changes, so the initial null default does
		/// not set any text by itself.
		/// </summary>
		public static readonly BindableProperty DamageSummaryItemProperty = BindableProperty.Create(nameof(DamageSummaryItem), typeof(VehicleDamage), typeof(DamageSummaryItemView), defaultValue: default(VehicleDamage), propertyChanged: UpdateDamageSummaryItem);

		public DamageSummaryItemView()
        {
			InitializeComponent();
        }

		public VehicleDamage DamageSummaryItem
		{
			get
			{
				return (VehicleDamage)GetValue(DamageSummaryItemProperty);
			}
			set
			{
				SetValue(DamageSummaryItemProperty, value);
			}
		}

		private static void UpdateDamageSummaryItem(BindableObject bindable, object oldValue, object newValue)
		{
			DamageSummaryItemView damageSummaryItemView = (DamageSummaryItemView)bindable;
			// A null value (the default) clears the label text, since the text is built straight
			// from its members.
			VehicleDamage damageSummaryItem = (VehicleDamage)newValue;
			if (damageSummaryItem == null)
			{
				damageSummaryItemView.DamageSummaryItemLabel.Text = string.Empty;
				return;
			}

			// Each of Position, Side and Kind is cast to byte and mapped through FromValue. The
			// entry's Text is then used as a resource key for AppResources.Culture.
			// ResourceManager.GetString returns null for a missing key, which leaves that part of
			// the string empty.
			damageSummaryItemView.DamageSummaryItemLabel.Text = $"{AppResources.ResourceManager.GetString(CheckInDamagePosition.FromValue((byte)damageSummaryItem.Position).Text, AppResources.Culture)} - {AppResources.ResourceManager.GetString(CheckInDamageSide.FromValue((byte)damageSummaryItem.Side).Text, AppResources.Culture)} - {AppResources.ResourceManager.GetString(CheckInDamageType.FromValue((byte)damageSummaryItem.Kind).Text, AppResources.Culture)}";
		}
	}
}
