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
        InputOnly = 4,

        // The names the steps and InterventionProcess use, each given the value of the display it
        // stands for.
        //Loader shown while the box or the server is asked
        LoadingOrInterruption = Loader,
        Normal = Loader,
        Information = Loader,
        None = Loader,
        PICTURE = Loader,
        Wait = Loader,
        Waiting = Loader,
        //Text with buttons
        Document = Button,
        Text = Button,
        ButtonOnly = Button,
        IMAGE = Button,
        Image = Button,
        Warning = Button,
        //Text with an input and buttons
        Step = InputAndButton,
        INPUT = InputAndButton,
        TextInput = InputAndButton,
        Comment = InputAndButton,
        Choice = InputAndButton,
        //Text with an input, no buttons
        StepWithoutAction = InputOnly
    }
}
