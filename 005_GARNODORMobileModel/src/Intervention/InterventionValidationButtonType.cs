namespace GARNODOR.Mobile.Model.Intervention
{
    /// <summary>
    /// Chooses which buttons a validation step shows.
    /// </summary>
    public enum InterventionValidationButtonType
    {
        Default = 0,
        YesOrNo = 1,
        Action = 2,
        CancelOrValidate = 3
    }
}
