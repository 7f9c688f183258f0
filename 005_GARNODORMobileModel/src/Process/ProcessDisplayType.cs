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
        CancelAndValidate = 2
    }
}
