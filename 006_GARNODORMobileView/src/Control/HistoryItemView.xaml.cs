/*
 * Row showing one history entry. Setting History, usually through binding, triggers a static
 * callback that writes the entry's status image, localized label and timestamp into the named
 * child views.
 */
using System;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryItemView : StackLayout
    {
        /// <summary>
        /// Registers UpdateHistoryItem as the change callback, so every new History value redraws
        /// the row.
        /// </summary>
        public static readonly BindableProperty HistoryProperty = BindableProperty.Create("History", typeof(Model.Intervention.HistoryItem), typeof(HistoryItemView), propertyChanged: UpdateHistoryItem);

        public Model.Intervention.HistoryItem History
        {
            get { return (Model.Intervention.HistoryItem)GetValue(HistoryProperty); }
            set { SetValue(HistoryProperty, value); }
        }

        public HistoryItemView()
        {
            InitializeComponent();
        }

        private static void UpdateHistoryItem(BindableObject bindable, object oldValue, object newValue)
        {
            var instance = bindable as HistoryItemView;
            var item = (Model.Intervention.HistoryItem)newValue;
            // A null entry leaves the previous image and texts in place rather than clearing them.
            if (item != null)
            {
                instance.ImageItem.Source = item.IsSuccess ? "check" : "fail";
                // Label is a resource key. When LabelValue is non-empty, the localized string is a
                // format template with LabelValue as {0}; for example, a template "Sent to {0}"
                // with LabelValue "A" shows "Sent to A".
                instance.HistoryLabelItem.Text = !String.IsNullOrEmpty(item.LabelValue) ?
                 String.Format(Resx.AppResources.ResourceManager.GetString(item.Label, Resx.AppResources.Culture), item.LabelValue)
                 : Resx.AppResources.ResourceManager.GetString(item.Label, Resx.AppResources.Culture);
                instance.HistoryDateTimeItem.Text = item.DateTime;
            }
        }
    }
}
