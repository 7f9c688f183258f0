namespace GARNODOR.Mobile.Model.Intervention
{
    /// <summary>
    /// Kind of input a validation step asks for.
    /// </summary>
    public enum InterventionValidationInputType
    {
        Entry = 0,
        SegmentedControl = 1,
        AddPhoto = 2,

        // The names the steps and InterventionProcess use: the kilometer fields are entries and
        // the LED colour list is a segmented control.
        Text = Entry,
        NUMERIC = Entry,
        Numeric = Entry,
        List = SegmentedControl,
        Photo = AddPhoto
    }
}
