/*
 * Carries the index of the selected segment; it does not derive from EventArgs.
 */
namespace GARNODOR.Mobile.Model.SegmentedControl
{
    public class SelectedItemEventArgs
    {
        public int SelectedItemIndex { get; set; }
    }
}
