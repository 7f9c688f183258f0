namespace GARNODOR.Mobile.Model.SegmentedControl
{
    /// <summary>
    /// Visual style of a segmented selector.
    /// </summary>
    public enum SegmentedControlType
    {
        RoundedEdges = 0,
        StraightEdges = 1,
        Rounded = 2,

        // The names the control and the XAML use.
        SquircleCorners = RoundedEdges,
        Squared = StraightEdges,
        Default = RoundedEdges,
        Text = RoundedEdges
    }
}
