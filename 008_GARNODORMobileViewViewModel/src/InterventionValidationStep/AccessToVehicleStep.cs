/*
 * Runs the access-to-vehicle phase of intervention validation as a step-by-step wizard. Each user
 * answer (Action, Yes or No) reads a set of step flags, shows the next screen by setting Content,
 * DisplayType and ButtonType, and writes a history entry. The wizard only ever switches step flags
 * on as it moves forward, so Action, Yes, No and InsertHistory all test them from the latest step
 * back to the earliest. Three steps poll the backend every SettingsService.APICallInterval, up to
 * APICallLimit times: booking started, vehicle closed, and vehicle opened with a fresh kilometer
 * reading. Each of these steps calls Yes or No itself when polling ends, and InitializeAsync must
 * run first to load the intervention and clear the flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;
using GalaSoft.MvvmLight.Command;
using Microsoft.AppCenter.Crashes;

namespace GARNODOR.Mobile.View.ViewModel.InterventionValidationStep
{
    /// <summary>
    /// Order for vehicles not in COMFORT mode: badge reader, "is vehicle open?", booking check,
    /// "vehicle started?", kilometers, stop vehicle, close and verify, "vehicle started again?" (No
    /// continues), stop vehicle, then open and kilometer check. COMFORT vehicles go from the
    /// kilometer screen straight to the second stop screen, and they skip the open command and its
    /// verification.
    /// </summary>
    public class AccessToVehicleStep : BaseInterventionValidationStep
    {
        /// <summary>
        /// Used only to poll the OPEN and CLOSE housing actions of the current housing.
        /// </summary>
        readonly IHousingActionDataAccess housingActionDataAccess;
        bool actionCommandEnabled;
        /// <summary>
        /// Number of polls made by the most recent polling loop. Each loop resets it to 0, and
        /// later history entries report it, so it must stay untouched between a loop and the
        /// history call that reports it.
        /// </summary>
        int attemptCount;
        InterventionValidationEntryType entryType;
        /// <summary>
        /// True when the housing has a non-empty BadgeReader value. It decides whether the badge
        /// screen is shown and how a failed booking check is retried.
        /// </summary>
        bool hasBadgeReader;
        string inputPlaceHolder;
        InterventionValidationInputType inputType;
        /// <summary>
        /// 0 during the first booking check and 1 after one failed check has sent the user back to
        /// retry. A second failure reports ERROR_201 instead of retrying again.
        /// </summary>
        int iterationNumber;
        /// <summary>
        /// Last value parsed from TextInput. It is 0 after a failed parse, because TryParse writes
        /// 0 on failure, and it is handed to OnAccessToVehicleSuccess at the end.
        /// </summary>
        int kilometers;
        /// <summary>
        /// The stepCheck flags are set when the matching backend check starts, so InsertHistory can
        /// name the check that was running when an UNKNOWN or ERROR_BACKEND error arrives.
        /// </summary>
        bool stepCheckRequestCAN;
        bool stepCheckSendCloseVehicle;
        bool stepCheckSendOpenVehicle;
        bool stepCheckVerifyRequestKilometer;
        /// <summary>
        /// Progress flags: each is set when its screen or check is reached and is cleared only by
        /// ResetBoolean or by the booking retry.
        /// </summary>
        bool stepOpenVehicle;
        bool stepPassBadgeOnBadgeReader;
        bool stepSendCloseVehicle;
        bool stepSendOpenVehicle;
        bool stepSetKilometer;
        bool stepStartBooking;
        bool stepStartVehicle1;
        bool stepStartVehicle2;
        bool stepStopVehicle1;
        bool stepStopVehicle2;
        string textInput;

        public AccessToVehicleStep(INavigationService navigationService,
                                   IValidationInterventionDataAccess validationInterventionDataAccess,
                                   IPhoneDialerService phoneDialerService,
                                   ISettingsService settingsService,
                                   IInformationDataAccess informationDataAccess,
                                   IHousingActionDataAccess housingActionDataAccess,
                                   IHistoricCodeValidationInterventionDataAccess historicCodeValidationInterventionDataAccess) : base(navigationService, settingsService, informationDataAccess, validationInterventionDataAccess, phoneDialerService, historicCodeValidationInterventionDataAccess)
        {
            this.housingActionDataAccess = housingActionDataAccess;
        }

        /// <summary>
        /// A new RelayCommand is built on each read and has no CanExecute predicate.
        /// ActionCommandEnabled is a separate bindable flag.
        /// </summary>
        public RelayCommand ActionCommand
        {
            get
            {
                return new RelayCommand(async () => await RunSafetyAsync(Action, nameof(ActionCommand)));
            }
        }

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

        /// <summary>
        /// Wraps the synchronous No in RunSafetySync, while the other two commands use
        /// RunSafetyAsync.
        /// </summary>
        public ICommand NoCommand
        {
            get
            {
                return new RelayCommand(async () => await RunSafetySync(No, nameof(NoCommand)));
            }
        }

        /// <summary>
        /// Invoked once the final open-vehicle check succeeds. The null-conditional call does
        /// nothing when no handler is set.
        /// </summary>
        public OnAccessToVehicleSuccessDelegate OnAccessToVehicleSuccess { get; set; }

        public string TextInput
        {
            get => textInput;
            set
            {
                _ = Set(ref textInput, value);
                // Every edit parses the text again: "12345" enables the action and stores 12345 in
                // kilometers, while "12a" or an empty string disables it and sets kilometers to 0.
                ActionCommandEnabled = int.TryParse(TextInput, out kilometers);
            }
        }

        public ICommand YesCommand
        {
            get
            {
                return new RelayCommand(async () => await RunSafetyAsync(Yes, nameof(YesCommand)));
            }
        }

        /// <summary>
        /// Handles the single ACTION button. Branches run from the latest step reached back to the
        /// earliest, because earlier flags stay true. For example, on the kilometer screen both
        /// stepPassBadgeOnBadgeReader and stepSetKilometer are true, and stepSetKilometer must win.
        /// </summary>
        public override async Task Action()
        {
            if (HasAnErrorOccured)
            {
                await base.Action();
            }
            else if (stepStopVehicle2)
            {
                stepSendOpenVehicle = true;
                await SetSendOpenVehicle();
            }
            else if (stepStopVehicle1)
            {
                stepSendCloseVehicle = true;
                await SetSendCloseVehicle();
            }
            else if (stepSetKilometer)
            {
                // COMFORT vehicles skip the close, verify and restart steps and go straight to the
                // second stop screen.
                if (Intervention.VehicleMode == VehicleMode.COMFORT)
                {
                    stepStopVehicle2 = true;
                    SetStopVehicle2();
                }
                else
                {
                    stepStopVehicle1 = true;
                    SetStopVehicle1();
                }
            }
            else if (stepPassBadgeOnBadgeReader)
            {
                stepOpenVehicle = true;
                SetVehicleIsOpen();
            }
            else
            {
                stepPassBadgeOnBadgeReader = true;
                SetBadgeReader();
            }

            await Task.CompletedTask;
        }

        public override void CleanViewModel()
        {
        }

        /// <summary>
        /// The parameter must be a Tuple of Intervention and history collection. Any other type
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            (Intervention, History) = (Tuple<Intervention, ObservableCollection<HistoryItem>>)parameter;

            // Clearing the counter and the flags lets a reused instance start the wizard from the
            // first screen.
            iterationNumber = 0;

            ResetBoolean();

            ActionCommandEnabled = true;

            // A null or empty BadgeReader means there is no badge step.
            hasBadgeReader = !string.IsNullOrEmpty(Intervention.CurrentHousingInformation.BadgeReader);

            Title = "InterventionValidation_Title_AccessToVehicle";
            DisplayType = InterventionValidationDisplayType.PICTURE;
            // Both branches set stepPassBadgeOnBadgeReader, so the next Action or Yes continues
            // from the "is vehicle open?" stage. Without a reader, that question is shown at once.
            if (!hasBadgeReader)
            {
                stepPassBadgeOnBadgeReader = true;
                stepOpenVehicle = true;
                SetVehicleIsOpen();
            }
            else
            {
                stepPassBadgeOnBadgeReader = true;
                SetBadgeReader();
            }
        }

        /// <summary>
        /// Handles a negative answer and the failure outcome of a polling step. Most branches end
        /// the flow with an error code. Only at the "vehicle started again?" question is No the
        /// expected answer, and it moves on to the second stop screen.
        /// </summary>
        public void No()
        {
            if (stepSendOpenVehicle)
            {
                // The error methods are async void, so No returns before the message finishes and
                // the history entry is written.
                SetSendOpenVehicleError();
            }
            else if (stepStartVehicle2)
            {
                stepStopVehicle2 = true;
                SetStopVehicle2();
            }
            else if (stepSendCloseVehicle)
            {
                SetSendCloseVehicleError();
            }
            else if (stepStartVehicle1)
            {
                SetVehicleStart1Error();
            }
            else if (stepStartBooking && iterationNumber == 1)
            {
                SetBookingStartedError();
            }
            else if (stepOpenVehicle)
            {
                SetVehicleIsOpenError();
            }
        }

        /// <summary>
        /// Handles a positive answer and the success outcome of a polling step.
        /// CheckBookingIsStarted, CloseVehicle and OpenVehicle call it, so the stepStartBooking,
        /// stepSendCloseVehicle and stepSendOpenVehicle branches are reached from polling rather
        /// than from a button.
        /// </summary>
        public async Task Yes()
        {
            if (stepSendOpenVehicle)
            {
                // Passes on the kilometer value from the last successful parse of TextInput.
                OnAccessToVehicleSuccess?.Invoke(new Tuple<Intervention, ObservableCollection<HistoryItem>, int>(Intervention, History, kilometers));
            }
            else if (stepStartVehicle2)
            {
                // At the "vehicle started again?" question, Yes is the failure answer (ERROR_204).
                SetVehicleStart2Error();
            }
            else if (stepSendCloseVehicle)
            {
                stepStartVehicle2 = true;
                SetVehicleStart2();
            }
            else if (stepStartVehicle1)
            {
                stepSetKilometer = true;
                SetKilometer();
            }
            else if (stepStartBooking)
            {
                stepStartVehicle1 = true;
                SetVehicleStart1();
            }
            else if (stepOpenVehicle)
            {
                // Sets the flag before polling, so the Yes call made by CheckBookingIsStarted
                // takes the booking branch.
                stepStartBooking = true;
                await SetBookingStarted();
            }
        }

        /// <summary>
        /// Records a failure entry for an error code. Explicit codes map directly to an entry, and
        /// the polled checks add attemptCount. Codes not listed in the switch record nothing.
        /// </summary>
        protected override void InsertHistory(bool isError, ValidationInterventionExceptionType validationInterventionExceptionType = ValidationInterventionExceptionType.UNKNOWN)
        {
            switch (validationInterventionExceptionType)
            {
                case ValidationInterventionExceptionType.ERROR_300:
                    AddHistoryItem(false, "InterventionValidation_Title_CanFunctioningVerification");
                    break;

                case ValidationInterventionExceptionType.ERROR_200:
                    AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_IsVehicleOpen1");
                    break;

                case ValidationInterventionExceptionType.ERROR_201:
                    AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_BookingStarted", attemptCount.ToString());
                    break;

                case ValidationInterventionExceptionType.ERROR_202:
                    AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_VehicleStart1");
                    break;

                case ValidationInterventionExceptionType.ERROR_203:
                    AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_VerificationCloseVehicle", attemptCount.ToString());
                    break;

                case ValidationInterventionExceptionType.ERROR_204:
                    AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_VehicleStart2");
                    break;

                case ValidationInterventionExceptionType.ERROR_205:
                    AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_VerificationOpenVehicle", attemptCount.ToString());
                    break;

                // For generic errors, the entry comes from the latest flag set, and the order
                // matters because flags accumulate. For example, an error while polling the
                // kilometer reading has stepCheckRequestCAN, stepCheckSendOpenVehicle and
                // stepCheckVerifyRequestKilometer all true, so the CAN verification entry is
                // chosen.
                case ValidationInterventionExceptionType.UNKNOWN:
                case ValidationInterventionExceptionType.ERROR_BACKEND:
                    if (stepCheckVerifyRequestKilometer)
                    {
                        AddHistoryItem(false, "InterventionValidation_Title_CanFunctioningVerification");
                    }
                    else if (stepCheckSendOpenVehicle)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_VerificationOpenVehicle", attemptCount.ToString());
                    }
                    else if (stepCheckRequestCAN)
                    {
                        AddHistoryItem(false, "InterventionValidation_Title_CanFunctioningVerification");
                    }
                    else if (stepSendOpenVehicle)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_OpenVehicle");
                    }
                    else if (stepCheckSendCloseVehicle)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_VerificationCloseVehicle", attemptCount.ToString());
                    }
                    else if (stepSendCloseVehicle)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_CloseVehicle");
                    }
                    else if (stepStartBooking && iterationNumber == 1)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_BookingStarted", attemptCount.ToString());
                    }
                    else if (stepStartBooking)
                    {
                        AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_BookingStarted", attemptCount.ToString());
                    }

                    break;
            }
        }

        /// <summary>
        /// Polls the booking status, waiting APICallInterval before each call. For example, with a
        /// limit of 3 and STARTED on the second call, the loop ends with attemptCount 2, Yes is
        /// called, and SetVehicleStart1 records 2.
        /// </summary>
        async Task CheckBookingIsStarted()
        {
            var isBookingStarted = false;

            attemptCount = 0;
            do
            {
                attemptCount++;
                await Task.Delay(SettingsService.APICallInterval);

                // A false result ends the method without calling Yes or No.
                if (!await RunValidationErrorToAllowRetry(async () =>
                {
                    var booking = await ValidationInterventionDataAccess.CheckBookingIsStarted(Intervention.Id);
                    // A null booking counts as not started.
                    if (booking?.Status == EMobility.Entities.BookingEntityStatusEnum.STARTED)
                    {
                        isBookingStarted = true;
                    }
                }, attemptCount))
                {
                    return;
                }
            } while (!isBookingStarted && attemptCount < SettingsService.APICallLimit);

            if (isBookingStarted)
            {
                await Yes();
            }
            else
            {
                // First failure: rewind to the badge or open-question stage for one retry. With a
                // reader, clearing stepPassBadgeOnBadgeReader makes the next Action show the badge
                // screen. Without a reader, keeping it true makes Action go straight to the open
                // question.
                if (iterationNumber != 1)
                {
                    if (hasBadgeReader)
                    {
                        stepPassBadgeOnBadgeReader = false;
                    }
                    else
                    {
                        stepPassBadgeOnBadgeReader = true;
                    }
                    stepOpenVehicle = false;
                    stepStartBooking = false;

                    // iterationNumber becomes 1, so only one retry is offered.
                    iterationNumber++;
                    SetBookingNotStarted();
                }
                else
                {
                    // Second failure: No sees stepStartBooking with iterationNumber 1 and reports
                    // ERROR_201.
                    No();
                }
            }
        }

        async Task CloseVehicle()
        {
            // Sends the vehicle command with false as the second argument, where OpenVehicle
            // passes true.
            await ValidationInterventionDataAccess.OpenCloseVehicle(Intervention.Id, false, true);
            AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_CloseVehicle");

            attemptCount = 0;

            HousingAction housingAction = null;
            // Lets InsertHistory report the close verification if a generic error occurs while
            // polling.
            stepCheckSendCloseVehicle = true;
            do
            {
                attemptCount++;
                await Task.Delay(SettingsService.APICallInterval);
                if (!await RunValidationErrorToAllowRetry(async () =>
                {
                    housingAction = await housingActionDataAccess.GetHousingAction(Intervention.CurrentHousingInformation.HousingNumber, Intervention.Id, HousingActionTypeEntity.CLOSE);
                }, attemptCount))
                {
                    return;
                }
                else if (housingAction == null || housingAction?.Status == HousingActionStatusEntity.PENDING)
                {
                    continue;
                }
                else
                {
                    break;
                }
            } while (attemptCount < SettingsService.APICallLimit);

            // Only DONE counts as success. Any other outcome, including still pending at the
            // limit, goes to No, which reports ERROR_203.
            if (housingAction?.Status == HousingActionStatusEntity.DONE)
            {
                await Yes();
            }
            else
            {
                No();
            }
        }

        /// <summary>
        /// Final check. Vehicles not in COMFORT mode get the open command and a poll of the OPEN
        /// housing action. In every mode, a kilometer reading is then requested and polled until a
        /// reading dated no earlier than the request date minus DelaySecondForEmobility arrives.
        /// </summary>
        async Task OpenVehicle()
        {
            if (Intervention.VehicleMode != VehicleMode.COMFORT)
            {
                await ValidationInterventionDataAccess.OpenCloseVehicle(Intervention.Id, true, true);
                AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_OpenVehicle");
            }

            stepCheckRequestCAN = true;
            var firstRequestDate = await ValidationInterventionDataAccess.RequestKilometer(Intervention.Id);
            // For example, a request at second 100 with a delay of 5 gives a threshold of 95: a
            // reading dated at second 97 is accepted, while one dated at second 90 is treated as
            // stale.
            var firstRequestDateWithDelay = firstRequestDate.AddSeconds(-SettingsService.DelaySecondForEmobility);
            attemptCount = 0;

            HousingAction housingAction = null;
            if (Intervention.VehicleMode != VehicleMode.COMFORT)
            {
                stepCheckSendOpenVehicle = true;
                do
                {
                    attemptCount++;
                    await Task.Delay(SettingsService.APICallInterval);
                    if (!await RunValidationErrorToAllowRetry(async () =>
                    {
                        housingAction = await housingActionDataAccess.GetHousingAction(Intervention.CurrentHousingInformation.HousingNumber, Intervention.Id, HousingActionTypeEntity.OPEN);
                    }, attemptCount))
                    {
                        return;
                    }
                    else if (housingAction == null || housingAction?.Status == HousingActionStatusEntity.PENDING)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                } while (attemptCount < SettingsService.APICallLimit);
            }

            // In COMFORT mode housingAction stays null, so the mode test lets the flow continue to
            // the kilometer check.
            if (housingAction?.Status == HousingActionStatusEntity.DONE || Intervention.VehicleMode == VehicleMode.COMFORT)
            {
                if (Intervention.VehicleMode != VehicleMode.COMFORT)
                {
                    AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_VerificationOpenVehicle", attemptCount.ToString());
                }
                attemptCount = 0;
                stepCheckVerifyRequestKilometer = true;
                var isRequestAccepted = false;
                EMobility.BusinessObject.HousingInformation housingInformation = null;
                do
                {
                    attemptCount++;
                    await Task.Delay(SettingsService.APICallInterval);
                    if (!await RunValidationErrorToAllowRetry(async () =>
                    {
                        housingInformation = await ValidationInterventionDataAccess.VerifyRequestKilometer(Intervention.Id);
                        // A null response, or a reading older than the threshold, keeps polling.
                        var isAValidResponse = housingInformation != null && firstRequestDateWithDelay <= housingInformation.Date;
                        if (isAValidResponse)
                        {
                            isRequestAccepted = true;
                        }
                    }, attemptCount))
                    {
                        return;
                    }
                } while (!isRequestAccepted && attemptCount < SettingsService.APICallLimit);

                if (isRequestAccepted)
                {
                    await Yes();
                }
                else
                {
                    // On failure, shows ERROR_300, records it, and reports both dates in
                    // round-trip "O" format, so the request time can be compared with the reading
                    // time.
                    await ShowErrorMessage(ValidationInterventionExceptionType.ERROR_300);
                    InsertHistory(true, ValidationInterventionExceptionType.ERROR_300);
                    Crashes.TrackError(
                      new Exception("Error 300, CheckCanFunctionality"),
                      new Dictionary<string, string>
                      {
                        { "OurDate", firstRequestDateWithDelay.ToString("O") },
                        { "EmobDate", housingInformation == null ? "housingInformation null" : housingInformation.Date.ToString("O") }
                      });
                }
            }
            else
            {
                // The open action did not reach DONE: No sees stepSendOpenVehicle and reports
                // ERROR_205.
                No();
            }
        }

        /// <summary>
        /// Clears every step flag; attemptCount and iterationNumber are left unchanged.
        /// </summary>
        void ResetBoolean()
        {
            stepPassBadgeOnBadgeReader = false;
            stepOpenVehicle = false;
            stepStartBooking = false;
            stepStartVehicle1 = false;
            stepSetKilometer = false;
            stepStopVehicle1 = false;
            stepSendOpenVehicle = false;
            stepCheckSendOpenVehicle = false;
            stepStartVehicle2 = false;
            stepStopVehicle2 = false;
            stepSendCloseVehicle = false;
            stepCheckSendCloseVehicle = false;
            stepCheckRequestCAN = false;
            stepCheckVerifyRequestKilometer = false;
        }

        /// <summary>
        /// Shows the badge screen with an ACTION button. The booking history entry is added only
        /// when there is no badge reader.
        /// </summary>
        void SetBadgeReader()
        {
            if (!hasBadgeReader)
            {
                AddHistoryItem(true, "InterventionValidation_History_VehiclePreparation_StartingBooking");
            }

            DisplayType = InterventionValidationDisplayType.IMAGE;
            ButtonType = InterventionValidationButtonType.ACTION;
            Content = "InterventionValidation_Content_AccessToVehicle_BadgeReader";
        }

        /// <summary>
        /// Records the failed booking poll with its count and shows a retry screen driven by the
        /// ACTION button.
        /// </summary>
        void SetBookingNotStarted()
        {
            Content = "InterventionValidation_Content_AccessToVehicle_BookingNotStarted";
            DisplayType = InterventionValidationDisplayType.IMAGE;
            ButtonType = InterventionValidationButtonType.ACTION;
            AddHistoryItem(false, "InterventionValidation_History_AccessToVehicle_BookingStarted", attemptCount.ToString());
        }

        /// <summary>
        /// Records that the vehicle was confirmed open, then runs the booking poll through
        /// RunValidationErrorHandlerAsync.
        /// </summary>
        async Task SetBookingStarted()
        {
            AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_IsVehicleOpen1");
            DisplayType = InterventionValidationDisplayType.PICTURE;
            await RunValidationErrorHandlerAsync(CheckBookingIsStarted);
        }

        async void SetBookingStartedError()
        {
            await ShowErrorMessage(ValidationInterventionExceptionType.ERROR_201);
            InsertHistory(true, ValidationInterventionExceptionType.ERROR_201);
        }

        /// <summary>
        /// Clearing TextInput goes through its setter, which disables the action and sets
        /// kilometers to 0 until a valid number is typed.
        /// </summary>
        void SetKilometer()
        {
            AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_VehicleStart1");
            TextInput = string.Empty;
            ActionCommandEnabled = false;
            DisplayType = InterventionValidationDisplayType.INPUT;
            ButtonType = InterventionValidationButtonType.ACTION;
            EntryType = InterventionValidationEntryType.TEXT;
            Content = "InterventionValidation_Content_AccessToVehicle_SetKilometer";
            InputType = InterventionValidationInputType.NUMERIC;
            InputPlaceHolder = "InterventionValidation_Content_AccessToVehicle_InputPlaceHolder";
        }

        async Task SetSendCloseVehicle()
        {
            AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_VehicleStop1");
            DisplayType = InterventionValidationDisplayType.PICTURE;
            await RunValidationErrorHandlerAsync(CloseVehicle);
        }

        async void SetSendCloseVehicleError()
        {
            await ShowErrorMessage(ValidationInterventionExceptionType.ERROR_203);
            InsertHistory(true, ValidationInterventionExceptionType.ERROR_203);
        }

        async Task SetSendOpenVehicle()
        {
            AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_VehicleStop2");
            DisplayType = InterventionValidationDisplayType.PICTURE;
            await RunValidationErrorHandlerAsync(OpenVehicle);
        }

        async void SetSendOpenVehicleError()
        {
            await ShowErrorMessage(ValidationInterventionExceptionType.ERROR_205);
            InsertHistory(true, ValidationInterventionExceptionType.ERROR_205);
        }

        /// <summary>
        /// Parses TextInput again and records the kilometers only when they are a valid integer.
        /// </summary>
        void SetStopVehicle1()
        {
            if (int.TryParse(TextInput, out kilometers))
            {
                AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_SetKilometer", kilometers.ToString());
            }

            Content = "InterventionValidation_Content_AccessToVehicle_VehicleStop1";
            DisplayType = InterventionValidationDisplayType.IMAGE;
            ButtonType = InterventionValidationButtonType.ACTION;
        }

        /// <summary>
        /// COMFORT vehicles arrive here from the kilometer screen and record the kilometers. Other
        /// vehicles arrive from No at the "vehicle started again?" question and record that step.
        /// </summary>
        void SetStopVehicle2()
        {
            if (Intervention.VehicleMode == VehicleMode.COMFORT)
            {
                if (int.TryParse(TextInput, out kilometers))
                {
                    AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_SetKilometer", kilometers.ToString());
                }
            }
            else
            {
                AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_VehicleStart2");
            }

            Content = "InterventionValidation_Content_AccessToVehicle_VehicleStop2";
            DisplayType = InterventionValidationDisplayType.IMAGE;
            ButtonType = InterventionValidationButtonType.ACTION;
        }

        /// <summary>
        /// Shows the YES_NO question. The badge history entry is added only when a reader exists.
        /// </summary>
        void SetVehicleIsOpen()
        {
            if (hasBadgeReader)
            {
                AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_BadgeReader");
            }

            DisplayType = InterventionValidationDisplayType.IMAGE;
            ButtonType = InterventionValidationButtonType.YES_NO;
            Content = "InterventionValidation_Content_AccessToVehicle_IsVehicleOpen1";
        }

        async void SetVehicleIsOpenError()
        {
            await ShowErrorMessage(ValidationInterventionExceptionType.ERROR_200, "InterventionValidation_History_AccessToVehicle_IsVehicleOpen1Error");
            InsertHistory(true, ValidationInterventionExceptionType.ERROR_200);
        }

        void SetVehicleStart1()
        {
            // attemptCount here is the number of polls CheckBookingIsStarted needed.
            AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_BookingStarted", attemptCount.ToString());
            Content = "InterventionValidation_Content_AccessToVehicle_VehicleStart1";
            DisplayType = InterventionValidationDisplayType.IMAGE;
            ButtonType = InterventionValidationButtonType.YES_NO;
        }

        async void SetVehicleStart1Error()
        {
            await ShowErrorMessage(ValidationInterventionExceptionType.ERROR_202);
            InsertHistory(true, ValidationInterventionExceptionType.ERROR_202);
        }

        void SetVehicleStart2()
        {
            // attemptCount here is the number of polls CloseVehicle needed.
            AddHistoryItem(true, "InterventionValidation_History_AccessToVehicle_VerificationCloseVehicle", attemptCount.ToString());
            Content = "InterventionValidation_Content_AccessToVehicle_VehicleStart2";
            DisplayType = InterventionValidationDisplayType.IMAGE;
            ButtonType = InterventionValidationButtonType.YES_NO;
        }

        async void SetVehicleStart2Error()
        {
            await ShowErrorMessage(ValidationInterventionExceptionType.ERROR_204);
            InsertHistory(true, ValidationInterventionExceptionType.ERROR_204);
        }

        /// <summary>
        /// Receives the intervention, its history list and the parsed kilometer value.
        /// </summary>
        public delegate void OnAccessToVehicleSuccessDelegate(Tuple<Intervention, ObservableCollection<HistoryItem>, int> interventionValidationStepParam);
    }
}
