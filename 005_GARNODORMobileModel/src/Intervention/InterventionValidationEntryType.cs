namespace GARNODOR.Mobile.Model.Intervention
{
    /// <summary>
    /// Keyboard or format for an Entry input.
    /// </summary>
    public enum InterventionValidationEntryType
    {
        Plain = 0,
        Numeric = 1,

        // The names the steps and InterventionProcess use.
        Text = Plain,
        TEXT = Plain,
        Button = Plain,
        Number = Numeric
    }
}
