namespace GARNODOR.Mobile.Model.Intervention
{
    /// <summary>
    /// Keyboard or format for an Entry input.
    /// </summary>
    public enum InterventionValidationEntryType
    {
        Plain = 0,
        Numeric = 1
    }
}
