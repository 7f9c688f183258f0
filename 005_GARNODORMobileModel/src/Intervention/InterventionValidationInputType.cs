namespace GARNODOR.Mobile.Model.Intervention
{
    /// <summary>
    /// Kind of input a validation step asks for.
    /// </summary>
    public enum InterventionValidationInputType
    {
        Entry = 0,
        SegmentedControl = 1,
        AddPhoto = 2
    }
}
