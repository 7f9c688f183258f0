namespace GARNODOR.Mobile.Model.Intervention
{
    /// <summary>
    /// How a validation step renders; numeric codes must stay stable if they are stored or
    /// compared.
    /// </summary>
    public enum InterventionValidationDisplayType
    {
        //Loader
        Loader = 0,
        //Button
        Button = 1,
        //Input and button
        InputAndButton = 2,
        //Error
        Error = 3,
        //Input Only
        InputOnly = 4
    }
}
