using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.View.ViewModel.InterventionValidationStep
{
    /// <summary>
    /// Final wizard step. In Free vehicle mode it first asks the technician to close the vehicle,
    /// then collects a comment and ends the intervention on the server.
    /// </summary>
    public class CloseInterventionValidationStep : BaseInterventionValidationStep
    {
        #region Fields
        private string inputPlaceHolder;
        private bool isInterventionInterrupted;
        private bool stepCommentValidationIntervention;
        private bool stepCloseVehicle;
        private string textInput;
        #endregion
        #region Constructors
        public CloseInterventionValidationStep(INavigationService navigationService,
                                               IValidationInterventionDataAccess validationInterventionDataAccess,
                                               IPhoneDialerService phoneDialerService,
                                               ISettingsService settingsService,
                                               IInformationDataAccess informationDataAccess,
                                               IHistoricCodeValidationInterventionDataAccess historicCodeValidationInterventionDataAccess)
            : base(navigationService,
                   settingsService,
                   informationDataAccess,
                   validationInterventionDataAccess,
                   phoneDialerService,
                   historicCodeValidationInterventionDataAccess)
        {
        }
        #endregion

        #region Events
        public delegate void OnCloseInterventionValidationStepSuccessDelegate(Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>> interventionValidationStepParam);
        #endregion

        #region Properties
        public RelayCommand ActionCommand
        { get { return new RelayCommand(async () => await RunSafetyAsync(Action, nameof(ActionCommand))); } }
        public string InputPlaceHolder
        {
            get => inputPlaceHolder;
            set => Set(ref inputPlaceHolder, value);
        }
        public OnCloseInterventionValidationStepSuccessDelegate OnCloseInterventionValidationStepSuccess { get; set; }
        public string TextInput
        {
            get => textInput;
            set => Set(ref textInput, value);
        }
        #endregion

        #region Methods
        /// <summary>
        /// The first press after the close-vehicle screen switches to the comment screen. Later
        /// presses submit, unless an error screen is showing.
        /// </summary>
        public override async Task Action()
        {
            if (stepCloseVehicle && !stepCommentValidationIntervention)
            {
                stepCommentValidationIntervention = true;
                CommentInterventionValidation();
            }
            else if (HasAnErrorOccured)
            {
                await base.Action();
            }
            else
            {
                // An interrupted intervention requires a non-empty comment; without one the press
                // does nothing, and the comment screen stays.
                if (!isInterventionInterrupted || !string.IsNullOrEmpty(TextInput))
                {
                    DisplayType = InterventionValidationDisplayType.None;
                    await RunValidationErrorHandlerAsync(EndIntervention);
                }
            }
        }
        public override void CleanViewModel()
        {
        }
        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            ResetBoolean();

            // This step expects a three-item Tuple whose bool is the interrupted flag, unlike the
            // earlier steps' two-item Tuple.
            var retour = (Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>, bool>)parameter;
            Intervention = retour.Item1;
            History = retour.Item2;
            isInterventionInterrupted = retour.Item3;

            // Cleared so that a comment from a previous run is never resent.
            TextInput = string.Empty;

            if (Intervention.VehicleMode == VehicleMode.Free)
            {
                stepCloseVehicle = true;
                CloseVehicle();
            }
            else
            {
                stepCommentValidationIntervention = true;
                CommentInterventionValidation();
            }
        }
        #endregion

        #region Private Methods
        private void ResetBoolean()
        {
            stepCloseVehicle = false;
            stepCommentValidationIntervention = false;
        }
        #endregion

        #region Validation Handlers
        /// <summary>
        /// Every error is logged as a failed comment entry carrying the current text, whatever the
        /// exception type.
        /// </summary>
        protected override void InsertHistory(bool isError, ValidationInterventionExceptionType errorKey = ValidationInterventionExceptionType.None)
        {
            AddHistoryItem(false, "InterventionValidation_History_InterventionFinalization_Comment", TextInput);
        }
        #endregion

        #region Private Methods
        private async Task EndIntervention()
        {
            // Sends the backing field; it always matches TextInput because the setter writes it.
            var result = await ValidationInterventionDataAccess.EndIntervention(Intervention.Id, textInput);

            if (result.Key)
            {
                AddHistoryItem(true, "InterventionValidation_History_InterventionFinalization_Comment", TextInput);
                // The server's returned intervention replaces the local one before it is handed to
                // the next step.
                Intervention = result.Value;
                OnCloseInterventionValidationStepSuccess?.Invoke(new Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>>(Intervention, History));
            }
            else
            {
                await ShowErrorMessage(ValidationInterventionExceptionType.Unknown, true);
            }
        }
        private void CloseVehicle()
        {
            Title = $"InterventionValidation_Title_InterventionFinalization";
            Content = $"InterventionValidation_Content_CloseInterventionValidation_CloseVehicle";
            DisplayType = InterventionValidationDisplayType.Text;
            ButtonType = InterventionValidationButtonType.OkOnly;
        }
        private void CommentInterventionValidation()
        {
            // The close-vehicle confirmation is logged only when that screen was actually shown.
            if (stepCloseVehicle)
            {
                AddHistoryItem(true, $"InterventionValidation_History_CloseInterventionValidation_TakeKeyCloseVehicle");
            }

            DisplayType = InterventionValidationDisplayType.Comment;
            ButtonType = InterventionValidationButtonType.OkOnly;
            Title = $"InterventionValidation_Title_InterventionFinalization";
            Content = isInterventionInterrupted ? $"InterventionValidation_Content_InterventionFinalization_InterruptedInterventionValidationComment" : $"InterventionValidation_Content_InterventionFinalization_Comment";
            InputPlaceHolder = $"InterventionValidation_Input_Comment";
            ActionButtonText = $"InterventionValidation_Action_Finish";
        }
        #endregion
    }
}
