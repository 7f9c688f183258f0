/*
 * Guides a vehicle kilometer-update check as a sequence of screens and server polls, and reports
 * success with the intervention, its history and the entered kilometers. The step* flags record
 * how far the sequence has reached and are only reset on initialization, so Action, Yes, No and
 * InsertHistory test the latest step first. The Action button moves through open vehicle,
 * kilometer entry and turn off ignition. After kilometer entry, the code requests a kilometer
 * update, then polls until the engine is on. After turn off ignition, it polls until the engine is
 * off, then polls until the server confirms the kilometer request. Each poll waits between
 * attempts and stops at a configured limit. A poll that ends without success goes through No or
 * shows an error, and history entries record each step's outcome.
 */
using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;
using EMobility.BusinessObject;
using GalaSoft.MvvmLight.Command;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel.InterventionValidationStep
{
    public class VerificationApcStep : BaseInterventionValidationStep
    {
        #region Declaration

        private readonly IHousingActionDataAccess housingActionDataAccess;
        private bool actionCommandEnabled;
        /// <summary>
        /// Attempt number of the current poll loop. Each loop sets it back to zero, and it is
        /// written into the kilometer history entries.
        /// </summary>
        private int attemptCount;
        private InterventionValidationEntryType entryType;
        private string inputPlaceHolder;
        private InterventionValidationInputType inputType;
        /// <summary>
        /// Filled by the TextInput setter and sent through the success callback.
        /// </summary>
        private int kilometers;
        private bool stepGetValueEngineState1;
        private bool stepGetValueEngineState2;
        private bool stepOpenVehicle;
        private bool stepRequestKilometerUpdate;
        private bool stepSetKilometer;
        private bool stepSetTurnOfIgnition;
        private bool stepVerificationKilometerUpdate;
        private string textInput;
        /// <summary>
        /// The kilometer request's returned time moved back by the configured delay. Confirmations
        /// dated at or after it count as accepted.
        /// </summary>
        private DateTime firstRequestDateWithDelay;

        #endregion

        #region Constructor

        public VerificationApcStep(
            INavigationService navigationService,
            IValidationInterventionDataAccess validationInterventionDataAccess,
            IPhoneDialerService phoneDialerService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            IHousingActionDataAccess housingActionDataAccess,
            IHistoricCodeValidationInterventionDataAccess historicCodeValidationInterventionDataAccess
        ) : base(
            navigationService,
            settingsService,
            informationDataAccess,
            validationInterventionDataAccess,
            phoneDialerService,
            historicCodeValidationInterventionDataAccess)
        {
            this.housingActionDataAccess = housingActionDataAccess;
        }

        #endregion Constructor

        #region Property

        public RelayCommand ActionCommand => new RelayCommand(async () =>
        {
            await RunSafetyAsync(Action, nameof(ActionCommand));
        });

        public bool ActionCommandEnabled
        {
            get => actionCommandEnabled;
            set => Set(ref actionCommandEnabled, value);
        }

        public InterventionValidationEntryType EntryType
        {
            get => entryType;
            set => Set(ref entryType, value);
        }

        public string InputPlaceHolder
        {
            get => inputPlaceHolder;
            set => Set(ref inputPlaceHolder, value);
        }

        public InterventionValidationInputType InputType
        {
            get => inputType;
            set => Set(ref inputType, value);
        }

        public ICommand NoCommand => new RelayCommand(async () =>
        {
            await RunSafetySync(No, nameof(NoCommand));
        });

        public OnVerificationApcSuccessDelegate OnVerificationApcSuccess { get; set; }

        public string TextInput
        {
            get => textInput;
            set
            {
                Set(ref textInput, value);
                // int.TryParse also writes kilometers. For example, "120" enables the button and
                // stores 120, while "", "12a" or an out-of-range number disable it and store 0.
                ActionCommandEnabled = int.TryParse(TextInput, out kilometers);
            }
        }

        public ICommand YesCommand => new RelayCommand(async () =>
        {
            await RunSafetySync(Yes, nameof(YesCommand));
        });

        #endregion Property

        #region Methods

        public override async Task Action()
        {
            // While an error is active, the button keeps the base class behavior instead of moving
            // the sequence forward.
            if (HasAnErrorOccured)
            {
                await base.Action();
                return;
            }

            // Flags accumulate as the sequence moves on, so the latest one is tested first. For
            // example, after kilometer entry both stepOpenVehicle and stepSetKilometer are true,
            // and the kilometer request must win over showing the input again.
            if (stepSetTurnOfIgnition)
            {
                stepGetValueEngineState2 = true;

                await RunValidationErrorHandlerAsync(GetValueEngineState2);
            }
            else if (stepSetKilometer)
            {
                stepRequestKilometerUpdate = true;

                await RunValidationErrorHandlerAsync(RequestKilometerUpdate);
            }
            else if (stepOpenVehicle)
            {
                stepSetKilometer = true;

                SetKilometer();
            }

            await Task.CompletedTask;
        }

        public override void CleanViewModel()
        {
        }

        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            // The parameter must be a Tuple of intervention and history; any other type makes the
            // cast throw.
            Intervention = ((Tuple<GARNODOR.BusinessObject.Intervention, System.Collections.ObjectModel.ObservableCollection<HistoryItem>>)parameter).Item1;
            History = ((Tuple<GARNODOR.BusinessObject.Intervention, System.Collections.ObjectModel.ObservableCollection<HistoryItem>>)parameter).Item2;

            // Clears every flag so a reused instance starts again from the open vehicle screen.
            ResetBoolean();

            ActionCommandEnabled = true;
            Title = "InterventionValidation_Title_VerificationApc";

            DisplayType = InterventionValidationDisplayType.Wait;

            SetOpenVehicule();
        }

        public void No()
        {
            // stepGetValueEngineState1 stays true during the second engine poll, so the second
            // poll is tested first to report the right failure.
            if (stepGetValueEngineState2)
            {
                GetValueEngineState2Error();
                return;
            }

            if (stepGetValueEngineState1)
            {
                GetValueEngineState1Error();
            }
        }

        public void Yes()
        {
            // Only reached after the kilometer confirmation succeeds. It hands back the
            // intervention, the history and the parsed kilometers.
            if (stepVerificationKilometerUpdate)
            {
                OnVerificationApcSuccess?.Invoke(
                    new Tuple<GARNODOR.BusinessObject.Intervention, System.Collections.ObjectModel.ObservableCollection<HistoryItem>, int>(Intervention, History, kilometers));

                return;
            }

            // After a successful engine-on poll, this moves to the turn off ignition screen.
            if (stepGetValueEngineState1)
            {
                stepSetTurnOfIgnition = true;

                SetTurnOfIgnition();
            }
        }

        protected override void InsertHistory(bool isError, ValidationInterventionExceptionType validationInterventionExceptionType = ValidationInterventionExceptionType.ErrorUnknown)
        {
            // Typed failures map straight to their entry. Unknown and timeout errors take the
            // entry of the furthest step reached, found by testing flags from latest to earliest.
            // Other failure types add nothing.
            switch (validationInterventionExceptionType)
            {
                case ValidationInterventionExceptionType.UpdateKilometre:
                    AddHistoryItem(false, "InterventionValidation_History_VerificationApc_UpdateKilometer", attemptCount.ToString());
                    break;

                case ValidationInterventionExceptionType.EngineState1:
                    AddHistoryItem(false, "InterventionValidation_History_VerificationApc_EngineState1");
                    break;

                case ValidationInterventionExceptionType.EngineState2:
                    AddHistoryItem(false, "InterventionValidation_History_VerificationApc_EngineState2");
                    break;

                case ValidationInterventionExceptionType.ErrorUnknown:
                case ValidationInterventionExceptionType.ErrorTimeOutFromAPI:
                    if (stepVerificationKilometerUpdate)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_VerificationApc_UpdateKilometer", attemptCount.ToString());
                    }
                    else if (stepGetValueEngineState2)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_VerificationApc_EngineState2");
                    }
                    else if (stepSetTurnOfIgnition)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_VerificationApc_TurnOfIgnition");
                    }
                    else if (stepGetValueEngineState1)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_VerificationApc_EngineState1");
                    }
                    else if (stepSetKilometer)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_VerificationApc_RequestKilometer");
                    }
                    else if (stepOpenVehicle)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_VerificationApc_OpenVehicle");
                    }

                    break;
            }
        }

        private void ResetBoolean()
        {
            stepGetValueEngineState1 = false;
            stepGetValueEngineState2 = false;
            stepOpenVehicle = false;
            stepSetKilometer = false;
            stepSetTurnOfIgnition = false;
            stepRequestKilometerUpdate = false;
            stepVerificationKilometerUpdate = false;
        }

        private void SetOpenVehicule()
        {
            stepOpenVehicle = true;

            Content = "InterventionValidation_Content_VerificationApc_OpenVehicle";
            DisplayType = InterventionValidationDisplayType.Image;
            ButtonType = InterventionValidationButtonType.Next;
        }

        private void SetKilometer()
        {
            // Reaching kilometer entry means the open vehicle screen was passed, so that step is
            // logged as successful here.
            AddHistoryItem(true, "InterventionValidation_History_VerificationApc_OpenVehicle");

            // Clearing the input also sets kilometers to 0 and disables the button through the
            // TextInput setter; the next line repeats the disable.
            TextInput = string.Empty;

            ActionCommandEnabled = false;
            DisplayType = InterventionValidationDisplayType.TextInput;
            ButtonType = InterventionValidationButtonType.Next;
            EntryType = InterventionValidationEntryType.Button;

            Content = "InterventionValidation_Content_AccessToVehicle_SetKilometer";
            InputType = InterventionValidationInputType.Numeric;
            InputPlaceHolder = "InterventionValidation_Content_AccessToVehicle_InputPlaceHolder";
        }

        private async Task RequestKilometerUpdate()
        {
            AddHistoryItem(true, "InterventionValidation_History_VerificationApc_SetKilometer", kilometers.ToString());

            DateTime date = await ValidationInterventionDataAccess.RequestKilometer(Intervention.Id);
            // Example: a returned time of 10:00:30 with a 30-second delay gives 10:00:00 as the
            // earliest accepted confirmation time.
            firstRequestDateWithDelay = date.AddSeconds(-SettingsService.DelaySecondForEmobility);

            // Set before polling so that Yes and No, which the poll calls, treat this as the
            // engine-on stage.
            stepGetValueEngineState1 = true;

            await GetValueEngineState1();
        }

        private async Task GetValueEngineState1()
        {
            AddHistoryItem(true, "InterventionValidation_History_VerificationApc_RequestKilometer");

            DisplayType = InterventionValidationDisplayType.Wait;

            attemptCount = 0;

            HousingInformation housingInformation = null;
            bool isStart = false;

            // Each attempt waits APICallInterval before calling the server. For example, a limit
            // of 5 allows at most five engine checks.
            do
            {
                attemptCount++;

                await Task.Delay(SettingsService.APICallInterval);

                // A false result from the retry handler stops the whole sequence at once, and
                // neither Yes nor No is called.
                if (!(await RunValidationErrorToAllowRetry(async () =>
                {
                    housingInformation = await ValidationInterventionDataAccess.CheckEngineState(Intervention.Id);

                    // A null response or a value that reads as false counts as not started, and
                    // the loop tries again.
                    if (housingInformation != null && Convert.ToBoolean(housingInformation.GetStringValue()))
                    {
                        isStart = true;
                    }
                }, attemptCount)))
                {
                    return;
                }
            }
            while (!isStart && attemptCount < SettingsService.APICallLimit);

            // Yes moves on to the ignition screen; No shows the engine-on error.
            if (isStart)
            {
                Yes();
            }
            else
            {
                No();
            }
        }

        private void SetTurnOfIgnition()
        {
            AddHistoryItem(true, "InterventionValidation_History_VerificationApc_EngineState1");

            Content = "InterventionValidation_Content_AccessToVehicle_VehicleStop2";
            DisplayType = InterventionValidationDisplayType.Image;
            ButtonType = InterventionValidationButtonType.Next;
        }

        private async Task GetValueEngineState2()
        {
            AddHistoryItem(true, "InterventionValidation_History_VerificationApc_TurnOfIgnition");

            DisplayType = InterventionValidationDisplayType.Wait;

            attemptCount = 0;

            HousingInformation housingInformation = null;
            bool isStop = false;

            // Same polling as the engine-on check, but it succeeds when the engine reads as off.
            do
            {
                attemptCount++;

                await Task.Delay(SettingsService.APICallInterval);

                if (!(await RunValidationErrorToAllowRetry(async () =>
                {
                    housingInformation = await ValidationInterventionDataAccess.CheckEngineState(Intervention.Id);

                    if (housingInformation != null && !Convert.ToBoolean(housingInformation.GetStringValue()))
                    {
                        isStop = true;
                    }
                }, attemptCount)))
                {
                    return;
                }
            }
            while (!isStop && attemptCount < SettingsService.APICallLimit);

            if (isStop)
            {
                // Set before the confirmation poll so that its final Yes call reaches the success
                // branch.
                stepVerificationKilometerUpdate = true;

                await VerificationKilometerUpdate();
            }
            else
            {
                No();
            }
        }

        private async Task VerificationKilometerUpdate()
        {
            AddHistoryItem(true, "InterventionValidation_History_VerificationApc_EngineState2");

            attemptCount = 0;

            bool isRequestAccepted = false;

            HousingInformation housingInformation = null;

            do
            {
                attemptCount++;

                await Task.Delay(SettingsService.APICallInterval);

                if (!(await RunValidationErrorToAllowRetry(async () =>
                {
                    housingInformation = await ValidationInterventionDataAccess.VerifyRequestKilometer(Intervention.Id);

                    // Only a confirmation dated at or after the adjusted request time counts, so
                    // older kilometer updates are ignored.
                    if (housingInformation != null && firstRequestDateWithDelay <= housingInformation.Date)
                    {
                        isRequestAccepted = true;
                    }
                }, attemptCount)))
                {
                    return;
                }
            }
            while (!isRequestAccepted && attemptCount < SettingsService.APICallLimit);

            if (isRequestAccepted)
            {
                // The history entry records how many attempts were needed; for example, success on
                // the third poll records 3.
                AddHistoryItem(true, "InterventionValidation_History_VerificationApc_UpdateKilometer", attemptCount.ToString());

                Yes();
            }
            else
            {
                // When the attempts run out, the error is shown first and then logged with the
                // attempt count.
                await ShowErrorMessage(ValidationInterventionExceptionType.UpdateKilometre, true);

                InsertHistory(true, ValidationInterventionExceptionType.UpdateKilometre);
            }
        }

        /// <summary>
        /// async void lets the synchronous No method start the error display without awaiting it.
        /// </summary>
        private async void GetValueEngineState1Error()
        {
            await ShowErrorMessage(ValidationInterventionExceptionType.EngineState1, true);

            InsertHistory(true, ValidationInterventionExceptionType.EngineState1);
        }

        private async void GetValueEngineState2Error()
        {
            await ShowErrorMessage(ValidationInterventionExceptionType.EngineState2, true);

            InsertHistory(true, ValidationInterventionExceptionType.EngineState2);
        }

        #endregion Methods

        #region Delegate

        /// <summary>
        /// The success payload is the same tuple InitializeAsync received, extended with the
        /// kilometers.
        /// </summary>
        public delegate void OnVerificationApcSuccessDelegate(Tuple<GARNODOR.BusinessObject.Intervention, System.Collections.ObjectModel.ObservableCollection<HistoryItem>, int> interventionValidationStepParam);

        #endregion Delegate
    }
}
