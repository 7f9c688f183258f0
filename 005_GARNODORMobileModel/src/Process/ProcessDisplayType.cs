namespace GARNODOR.Mobile.Model.Process
{
    /// <summary>
    /// Buttons or loader shown while a process runs.
    /// </summary>
    public enum ProcessDisplayType
    {
        //Loader
        Loader = 0,
        //Yes and no
        YesAndNo = 1,
        //Cancel and Validate
        CancelAndValidate = 2,

        // The names the steps and ControlProcess use.
        Loading = Loader,
        Controls = Loader,
        Question = YesAndNo,
        IsReady = YesAndNo,
        Form = CancelAndValidate
    }
}
