namespace GARNODOR.Mobile.Model.Intervention
{
    /// <summary>
    /// Progress state of one intervention step.
    /// </summary>
    public enum InterventionStepState
    {
        Enabled = 0,
        Disabled = 1,
        Accomplished = 2,
        Unaccomplished = 3,

        // The name the step tiles use.
        Unavailable = Disabled
    }
}
