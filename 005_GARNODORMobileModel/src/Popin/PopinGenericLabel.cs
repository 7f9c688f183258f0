/*
 * Label-and-value pair, filled by its constructor or by an initializer after the empty one; it
 * raises no notifications.
 */
namespace GARNODOR.Mobile.Model.Popin
{
    public class PopinGenericLabel
    {
        public PopinGenericLabel()
        {
        }

        public PopinGenericLabel(string label, string labelValue)
        {
            Label = label;
            LabelValue = labelValue;
        }

        public string Label { get; set; }
        public string LabelValue { get; set; }
    }
}
