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
        CancelOrValidate = 3,

        // The names the steps and InterventionProcess use, each given the value of the buttons it
        // stands for.
        Step = YesOrNo,
        YES_NO = YesOrNo,
        YesNo = YesOrNo,
        Information = YesOrNo,
        // The start-vehicle check's one question, answered yes or no.
        OneButton = YesOrNo,
        Start = Action,
        ACTION = Action,
        Warning = Action,
        Available = Action,
        OkOnly = Action,
        Next = Action,
        Ok = Action,
        End = CancelOrValidate
    }
}
