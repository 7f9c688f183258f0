/*
 * One segment of a segmented control: a name and an integer value, each set through Set.
 */
using DaldeZo.Library.Notify;

namespace GARNODOR.Mobile.Model.SegmentedControl
{
    public class SegmentedControlItem : NotifyObject
    {
        private string name;
        private int value;

        public string Name
        {
            get { return name; }
            set { this.Set(ref name, value); }
        }

        public int Value
        {
            get { return value; }
            // this.value names the field, since value inside a setter is its incoming argument.
            set { this.Set(ref this.value, value); }
        }
    }
}
