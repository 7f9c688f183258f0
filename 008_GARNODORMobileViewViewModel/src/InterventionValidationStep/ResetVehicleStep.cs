/*
 * Walks the user through resetting a vehicle at the end of an intervention validation: parking the
 * keys, ending the booking, closing the doors, optionally badging, then polling the backend until
 * the booking is checked out and the housing reports the reset complete. InitializeAsync must run
 * first with an (Intervention, history, tryAgain) tuple; it clears the step flags and shows the
 * first screen. Each later press of ActionCommand goes to Action, which reads the boolean step
 * flags to find the current screen, while YesCommand and NoCommand answer whether the vehicle is
 * closed. Every stage appends to the shared History collection, and reaching the end invokes
 * OnResetVehicleSuccess with the intervention and that history.
 */
namespace GARNODOR.Mobile.View.ViewModel.InterventionValidationStep {
    using System;
    using System.Threading.Tasks;
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    using GalaSoft.MvvmLight.Command;

    using GARNODOR.Entities;
    using GARNODOR.Mobile.View.IService;
    using GARNODOR.Mobile.IDataAccess;
    using GARNODOR.Mobile.Model.SegmentedControl;
    using GARNODOR.Mobile.Model.Intervention;
    using GARNODOR.BusinessObject;

    /// <summary>
    /// One step of the intervention validation; its screen is described through the inherited
    /// Title, Content, DisplayType and ButtonType properties.
    /// </summary>
    public class ResetVehicleStep : BaseInterventionValidationStep
    {
        /// <summary>
        /// Used for the housing-side polls: CheckResetVehicle in ResetVehicle and GetHousingAction
        /// in StopBooking.
        /// </summary>
        private readonly IHousingActionDataAccess housingActionDataAccess;
        private bool actionCommandEnabled;
        /// <summary>
        /// Shared by the three polling loops; each loop restarts it at zero, and its last value is
        /// written into history entries and passed to the retry helper.
        /// </summary>
        private int attemptCount;
        /// <summary>
        /// This flag and the next two mark how far the booking and reset calls have gone, so that
        /// InsertHistory can pick the failed phase.
        /// </summary>
        private bool checkBookingIsFinished;
        private bool checkStopStartedBooking;
        /// <summary>
        /// Set only when InitializeAsync runs with tryAgain false; ResetBoolean does not clear it.
        /// </summary>
        private bool hasAMaterialToSetKeys;
        /// <summary>
        /// True when the current housing lists a badge reader; set again on every InitializeAsync.
        /// </summary>
        private bool hasBadgeReader;
        private bool hasEndBookingButton;
        private InterventionValidationInputType inputType;
        /// <summary>
        /// Becomes true only once the booking is confirmed finished and the reset request is about
        /// to be sent.
        /// </summary>
        private bool resetVehicle;
        private ObservableCollection<SegmentedControlItem> segmentedControlItem;
        private SegmentedControlItem selectedItem;
        /// <summary>
        /// The step* flags stay true once set until ResetBoolean runs, so Action must test the
        /// later steps before the earlier ones.
        /// </summary>
        private bool stepCloseDoorsAndVehicle;
        private bool stepHasEndBookingButton;
        private bool stepLedError;
        private bool stepLedErrorDisplayed;
        private bool stepPassBadgeOnReader;
        private bool stepTakeKeyCloseVehicle;
        private bool stepVehicleClosed;
        private bool stopStartedBooking;

        public ResetVehicleStep(
            INavigationService navigationService,
            IValidationInterventionDataAccess validationInterventionDataAccess,
            IPhoneDialerService phoneDialerService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            IHousingActionDataAccess housingActionDataAccess,
            IHistoricCodeValidationInterventionDataAccess historicCodeValidationInterventionDataAccess) : base(
                navigationService,
                settingsService,
                informationDataAccess,
                validationInterventionDataAccess,
                phoneDialerService,
                historicCodeValidationInterventionDataAccess)
        {
            this.housingActionDataAccess = housingActionDataAccess;
        }

        /// <summary>
        /// Signature of the callback raised when the user confirms the keys are taken and the
        /// vehicle is closed after a successful reset.
        /// </summary>
        public delegate void OnResetVehicleSuccessDelegate(Tuple<Intervention, ObservableCollection<HistoryItem>> interventionValidationStepParam);

        public RelayCommand ActionCommand
        {
            get
            {
                // Each read builds a new RelayCommand that runs Action through RunSafetyAsync,
                // tagged with the command name.
                return new RelayCommand(async () => await RunSafetyAsync(Action, nameof(ActionCommand)));
            }
        }

        public bool ActionCommandEnabled
        {
            get
            {
                return this.actionCommandEnabled;
            }

            set
            {
                // Set raises the property change only when the value differs.
                Set<bool>(ref this.actionCommandEnabled, value);
            }
        }

        public InterventionValidationInputType InputType
        {
            get
            {
                return this.inputType;
            }

            set
            {
                Set<InterventionValidationInputType>(ref this.inputType, value);
            }
        }

        public ICommand NoCommand
        {
            get
            {
                return new RelayCommand(async () => await RunSafetyAsync(No, nameof(NoCommand)));
            }
        }

        /// <summary>
        /// Invoked with a null check, so if nothing is attached, finishing the step has no visible
        /// effect from here.
        /// </summary>
        public OnResetVehicleSuccessDelegate OnResetVehicleSuccess { get; set; }

        public ObservableCollection<SegmentedControlItem> SegmentedControlItem
        {
            get
            {
                return this.segmentedControlItem;
            }

            set
            {
                Set<ObservableCollection<SegmentedControlItem>>(ref this.segmentedControlItem, value);
            }
        }

        public SegmentedControlItem SelectedItem
        {
            get
            {
                return this.selectedItem;
            }

            set
            {
                Set<SegmentedControlItem>(ref this.selectedItem, value);

                // Picking any LED option enables the action button that No turned off; setting
                // null leaves the button state unchanged.
                if (this.SelectedItem != null)
                {
                    this.ActionCommandEnabled = true;
                }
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
        /// Dispatches a press of the action button by checking the step flags from latest to
        /// earliest. The order matters because earlier flags stay set: after stepPassBadgeOnReader
        /// is set, stepCloseDoorsAndVehicle is still true, so testing it first would call
        /// SetHasBadgeReader again. The normal sequence is keys parked, end-booking button, doors
        /// closed, badge reader or stop booking, vehicle closed, then take key and close vehicle.
        /// </summary>
        public override async Task Action()
        {
            // After an error the inherited Action takes over instead of the step logic.
            if (this.HasAnErrorOccured)
            {
                await base.Action();
            }
            else
            {
                // An orange LED hint was shown on the previous press; the step restarts with
                // tryAgain true, which skips the key-parking screen.
                if (this.stepLedErrorDisplayed)
                {
                    await this.InitializeAsync(new Tuple<Intervention, ObservableCollection<HistoryItem>, bool>(this.Intervention, this.History, true));
                }
                else
                {
                    // The user has just chosen an LED state from the list that No built.
                    if (this.stepLedError)
                    {
                        this.DisplayType = InterventionValidationDisplayType.Button;
                        this.ButtonType = InterventionValidationButtonType.Available;
                        // ProcessLedBehaviour is async void, so Action continues without waiting
                        // for any error message it shows. With no selection the name is null and
                        // matches no case.
                        this.ProcessLedBehaviour(this.SelectedItem?.Name);
                    }
                    else
                    {
                        if (this.stepTakeKeyCloseVehicle)
                        {
                            // Last screen: record that the key was taken and the vehicle closed,
                            // then hand the intervention and history to the listener.
                            this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_TakeKeyCloseVehicle");
                            this.OnResetVehicleSuccess?.Invoke(new Tuple<Intervention, ObservableCollection<HistoryItem>>(this.Intervention, this.History));
                        }
                        else
                        {
                            if (this.stepPassBadgeOnReader)
                            {
                                // Badge path: the user has passed the badge, so the vehicle is
                                // treated as closed without calling the stop-booking API.
                                this.stepVehicleClosed = true;
                                this.SetVehicleClosed();
                            }
                            else
                            {
                                if (this.stepCloseDoorsAndVehicle)
                                {
                                    // Doors are closed; SetHasBadgeReader chooses between the
                                    // badge screen and the stop-booking call.
                                    await this.SetHasBadgeReader();
                                }
                                else
                                {
                                    if (this.stepHasEndBookingButton)
                                    {
                                        this.stepCloseDoorsAndVehicle = true;
                                        this.SetCloseDoorsAndVehicle();
                                    }
                                    else
                                    {
                                        // First press after a fresh start: the keys have been
                                        // placed, so move to the end-booking button screen if the
                                        // housing has one, otherwise straight to closing the
                                        // doors.
                                        if (this.hasAMaterialToSetKeys)
                                        {
                                            this.AddHistoryItem(true, "InterventionValidation_Content_CheckStopKey_HangUpYoyo");

                                            if (this.hasEndBookingButton)
                                            {
                                                this.stepHasEndBookingButton = true;
                                                this.SetHasEndBookingButton();
                                            }
                                            else
                                            {
                                                this.stepCloseDoorsAndVehicle = true;
                                                this.SetCloseDoorsAndVehicle();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            await Task.CompletedTask;
        }

        /// <summary>
        /// Nothing is released here; the step flags are cleared instead by ResetBoolean at the next
        /// InitializeAsync.
        /// </summary>
        public override void CleanViewModel()
        {
        }

        /// <summary>
        /// Expects a Tuple&lt;Intervention, ObservableCollection&lt;HistoryItem&gt;, bool&gt;; any
        /// other type makes the casts throw InvalidCastException. The base initialization runs
        /// first, then the flags are cleared and the screen shows Waiting until the first step is
        /// set.
        /// </summary>
        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            this.Intervention = ((Tuple<Intervention, ObservableCollection<HistoryItem>, bool>)parameter).Item1;
            this.History = ((Tuple<Intervention, ObservableCollection<HistoryItem>, bool>)parameter).Item2;

            bool tryAgain = ((Tuple<Intervention, ObservableCollection<HistoryItem>, bool>)parameter).Item3;

            this.ResetBoolean();
            this.Title = "InterventionValidation_Title_ResetVehicle";
            this.DisplayType = InterventionValidationDisplayType.Waiting;

            // An empty or null BadgeReader or EndBookingButton string means the housing has no
            // such equipment.
            this.hasBadgeReader = !string.IsNullOrEmpty(this.Intervention.CurrentHousingInformation.BadgeReader);
            this.hasEndBookingButton = !string.IsNullOrEmpty(this.Intervention.CurrentHousingInformation.EndBookingButton);

            // tryAgain is false on a normal start, which begins by asking the user to place the
            // keys; true comes from Action after an orange LED hint and resumes at the end-booking
            // or close-doors screen.
            if (!tryAgain)
            {
                this.hasAMaterialToSetKeys = true;
                this.SetKeysInAMaterial();
            }
            else
            {
                if (this.hasEndBookingButton)
                {
                    this.stepHasEndBookingButton = true;
                    this.SetHasEndBookingButton();
                }
                else
                {
                    this.stepCloseDoorsAndVehicle = true;
                    this.SetCloseDoorsAndVehicle();
                }
            }
        }

        /// <summary>
        /// The user says the vehicle is not closed. With a badge reader of known type, the user is
        /// asked which LED color it shows, using the options for that reader type, and the action
        /// button stays disabled until one is picked. Otherwise the NoLed error is shown and
        /// recorded.
        /// </summary>
        public async Task No()
        {
            this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_VehicleClosed");

            // Both checks are needed: the reader must be listed and its type known, because the
            // type chooses the LED options.
            if (this.hasBadgeReader && this.Intervention.CurrentHousingInformation.BadgeReaderType != null)
            {
                this.stepLedError = true;
                this.ActionCommandEnabled = false;
                this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_HasBadgeReader");

                // Spring and SpringWithoutLEDFeedback share the same two options; any other type
                // builds no new list.
                switch (this.Intervention.CurrentHousingInformation.BadgeReaderType.Value)
                {
                    case BadgeReaderType.RENVATOR:
                        this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_RENVATORType");
                        this.InitRENVATORBadgeReaderLedType();
                        break;
                    case BadgeReaderType.Spring:
                    case BadgeReaderType.SpringWithoutLEDFeedback:
                        this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_SpringCardType");
                        this.InitSpringBadgeReaderLedType();
                        break;
                    default:
                        break;
                }

                this.InputType = InterventionValidationInputType.List;
                this.DisplayType = InterventionValidationDisplayType.Choice;
                this.ButtonType = InterventionValidationButtonType.Available;
                this.Content = "InterventionValidation_Content_PrepareVehicleForUse_LedColor";
            }
            else
            {
                await this.ShowErrorMessage(ValidationInterventionExceptionType.CheckClosedVehicleError_NoLedMessage, true);
                this.InsertHistory(true, ValidationInterventionExceptionType.CheckClosedVehicleError_NoLedMessage);
            }
        }

        /// <summary>
        /// Only acts on the vehicle-closed screen; in every other state a Yes press does nothing.
        /// </summary>
        public async Task Yes()
        {
            if (this.stepVehicleClosed)
            {
                this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_VehicleClosed");
                this.DisplayType = InterventionValidationDisplayType.Waiting;

                // The whole reset sequence runs inside the validation error handler while the
                // screen shows Waiting.
                await this.RunValidationErrorHandlerAsync(this.ResetVehicle);
            }
        }

        /// <summary>
        /// Turns an error key into failed history entries. Timeout keys map directly; the generic
        /// NoTranslation and ResetVehicleError_ApiError keys use the phase flags to name the call
        /// that was running. Those flags stay set as later phases start, so the checks go from the
        /// latest phase to the earliest.
        /// </summary>
        protected override void InsertHistory(bool isError, ValidationInterventionExceptionType errorKey = ValidationInterventionExceptionType.NoTranslation)
        {
            switch (errorKey)
            {
                case ValidationInterventionExceptionType.StopBookingError_OperationTimeoutReached:
                    // attemptCount holds the number of polls made before the limit was reached,
                    // for example 5 when APICallLimit is 5.
                    this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_CheckSendEndBooking", this.attemptCount.ToString());
                    break;
                case ValidationInterventionExceptionType.CheckClosedVehicleError_NoLedMessage:
                    this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_HasBadgeReader");
                    break;
                case ValidationInterventionExceptionType.CheckBookingIsFinishedError_OperationTimeoutReached:
                    this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_EndBooking", this.attemptCount.ToString());
                    break;
                case ValidationInterventionExceptionType.CheckResetVehicleError_OperationTimeoutReached:
                    this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_AutoSharing");
                    this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_OpeningVehicle");
                    this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_DisablingImmobilizer");
                    break;
                case ValidationInterventionExceptionType.NoTranslation:
                case ValidationInterventionExceptionType.ResetVehicleError_ApiError:
                    // Booking was confirmed finished and the reset was requested, so the failure
                    // belongs to the reset itself.
                    if (this.resetVehicle)
                    {
                        this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_AutoSharing");
                        this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_EnablingImmobilizer");
                    }
                    else
                    {
                        if (this.checkBookingIsFinished)
                        {
                            this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_EndBooking", this.attemptCount.ToString());
                        }
                        else
                        {
                            if (this.checkStopStartedBooking)
                            {
                                this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_CheckSendEndBooking", this.attemptCount.ToString());
                            }
                            else
                            {
                                // Only the stop-booking request was sent, before any polling
                                // began.
                                if (this.stopStartedBooking)
                                {
                                    this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_SendEndBooking");
                                }
                            }
                        }
                    }

                    break;
                case ValidationInterventionExceptionType.StopBookingError_ApiError:
                case ValidationInterventionExceptionType.CheckResetVehicleError_SolidRedGreenOrBlinkingOrangeLed:
                case ValidationInterventionExceptionType.HousingActionSpringError:
                case ValidationInterventionExceptionType.HousingActionRENVATORError:
                default:
                    break;
            }
        }

        /// <summary>
        /// Four RENVATOR LED states. SelectedItem is cleared first so an old choice cannot carry
        /// over into the new list.
        /// </summary>
        private void InitRENVATORBadgeReaderLedType()
        {
            this.SelectedItem = null;
            this.SegmentedControlItem = new ObservableCollection<SegmentedControlItem>()
            {
                new SegmentedControlItem() { Name = "InterventionValidation_Content_PrepareVehicleForUse_SolidOrangeLed" },
                new SegmentedControlItem() { Name = "InterventionValidation_Content_PrepareVehicleForUse_BlinkingOrangeLed" },
                new SegmentedControlItem() { Name = "InterventionValidation_Content_PrepareVehicleForUse_SolidRedLed" },
                new SegmentedControlItem() { Name = "InterventionValidation_Content_PrepareVehicleForUse_BlinkingRedLed" }
            };
        }

        /// <summary>
        /// Two Spring LED states; both lead to an error message in ProcessLedBehaviour.
        /// </summary>
        private void InitSpringBadgeReaderLedType()
        {
            this.SelectedItem = null;
            this.SegmentedControlItem = new ObservableCollection<SegmentedControlItem>()
            {
                new SegmentedControlItem() { Name = "InterventionValidation_Content_ResetVehicle_GreenOrangeRedBlinkingLed" },
                new SegmentedControlItem() { Name = "InterventionValidation_Content_ResetVehicle_SolidRedGreenAndBlinkingOrangeLed" }
            };
        }

        /// <summary>
        /// Reacts to the LED state chosen in the list, using the item name as the key.
        /// </summary>
        private async void ProcessLedBehaviour(string ledBehaviour)
        {
            switch (ledBehaviour)
            {
                // Only the two orange RENVATOR states set stepLedErrorDisplayed, so the next Action
                // restarts the step. The red states and both Spring states end in an error message
                // instead.
                case "InterventionValidation_Content_PrepareVehicleForUse_SolidOrangeLed":
                    this.Content = "InterventionValidation_Content_PrepareVehicleForUse_KoKeyBox";
                    this.stepLedErrorDisplayed = true;
                    break;
                case "InterventionValidation_Content_PrepareVehicleForUse_BlinkingOrangeLed":
                    this.Content = "InterventionValidation_Content_PrepareVehicleForUse_DoorOpened";
                    this.stepLedErrorDisplayed = true;
                    break;
                case "InterventionValidation_Content_PrepareVehicleForUse_SolidRedLed":
                    await this.ShowErrorMessage(ValidationInterventionExceptionType.CheckResetVehicleError_SolidRedLed, true);
                    break;
                case "InterventionValidation_Content_PrepareVehicleForUse_BlinkingRedLed":
                    await this.ShowErrorMessage(ValidationInterventionExceptionType.CheckResetVehicleError_BlinkingRedLed, true);
                    break;
                case "InterventionValidation_Content_ResetVehicle_GreenOrangeRedBlinkingLed":
                    await this.ShowErrorMessage(ValidationInterventionExceptionType.StopBookingError_ApiError, true);
                    break;
                case "InterventionValidation_Content_ResetVehicle_SolidRedGreenAndBlinkingOrangeLed":
                    await this.ShowErrorMessage(ValidationInterventionExceptionType.CheckResetVehicleError_SolidRedGreenOrBlinkingOrangeLed, true);
                    break;
            }
        }

        /// <summary>
        /// Clears every step and phase flag and re-enables the action button;
        /// hasAMaterialToSetKeys, hasBadgeReader and hasEndBookingButton are not touched here.
        /// </summary>
        private void ResetBoolean()
        {
            this.ActionCommandEnabled = true;
            this.stepCloseDoorsAndVehicle = false;
            this.stepHasEndBookingButton = false;
            this.stepPassBadgeOnReader = false;
            this.stepTakeKeyCloseVehicle = false;
            this.stepVehicleClosed = false;

            this.stepLedErrorDisplayed = false;
            this.stepLedError = false;
            this.resetVehicle = false;
            this.checkBookingIsFinished = false;
            this.checkStopStartedBooking = false;
            this.stopStartedBooking = false;
        }

        /// <summary>
        /// Two polling phases. First it calls CheckBookingIsFinished until the booking status is
        /// CheckOut; then it requests the reset and calls CheckResetVehicle until the status leaves
        /// InProcess. Each phase waits APICallInterval before every call, including the first, and
        /// stops after APICallLimit attempts. For example, with a limit of 3, a booking still not
        /// checked out after the third call ends in the booking timeout error.
        /// </summary>
        private async Task ResetVehicle()
        {
            // Marks the booking check phase for InsertHistory before any call can fail.
            this.checkBookingIsFinished = true;
            var isBookingFinished = false;
            this.attemptCount = 0;

            do
            {
                this.attemptCount++;
                await Task.Delay(this.SettingsService.APICallInterval);

                // When the retry helper returns false, the method ends at once, without the
                // timeout message below.
                if (!await this.RunValidationErrorToAllowRetry(
                    async () =>
                    {
                        var booking = await this.ValidationInterventionDataAccess.CheckBookingIsFinished(this.Intervention.Id);

                        // A null booking or any status other than CheckOut counts as not finished,
                        // and polling continues.
                        if (booking != null && booking.Status == EMobility.Entities.BookingEntityStatusEnum.CheckOut)
                        {
                            isBookingFinished = true;
                        }
                    }, this.attemptCount))
                {
                    return;
                }
            }
            while (!isBookingFinished && this.attemptCount < this.SettingsService.APICallLimit);

            if (isBookingFinished)
            {
                this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_EndBooking", this.attemptCount.ToString());
                this.resetVehicle = true;

                // The reset request is sent once; only the status checks that follow are repeated.
                await this.ValidationInterventionDataAccess.ResetVehicle(this.Intervention.Id);
                // Starting at InProcess keeps the loop going until a call returns another status.
                var housingActionStatusEntity = HousingActionStatusEntity.InProcess;
                this.attemptCount = 0;

                do
                {
                    this.attemptCount++;
                    await Task.Delay(this.SettingsService.APICallInterval);

                    if (!await this.RunValidationErrorToAllowRetry(
                        async () =>
                        {
                            housingActionStatusEntity = await this.housingActionDataAccess.CheckResetVehicle(
                                this.Intervention.CurrentHousingInformation.HousingNumber,
                                this.Intervention.Id);
                        }, this.attemptCount))
                    {
                        return;
                    }
                }
                while (
                    housingActionStatusEntity == HousingActionStatusEntity.InProcess
                    && this.attemptCount < this.SettingsService.APICallLimit);

                // Only Completed counts as success; a different final status or running out of
                // attempts both show the reset timeout error.
                if (housingActionStatusEntity == HousingActionStatusEntity.Completed)
                {
                    this.stepTakeKeyCloseVehicle = true;
                    this.SetTakeKeyCloseVehicle();
                }
                else
                {
                    await this.ShowErrorMessage(ValidationInterventionExceptionType.CheckResetVehicleError_OperationTimeoutReached, true);
                    this.InsertHistory(true, ValidationInterventionExceptionType.CheckResetVehicleError_OperationTimeoutReached);
                }
            }
            else
            {
                await this.ShowErrorMessage(ValidationInterventionExceptionType.CheckBookingIsFinishedError_OperationTimeoutReached, true);
                this.InsertHistory(true, ValidationInterventionExceptionType.CheckBookingIsFinishedError_OperationTimeoutReached);
            }
        }

        /// <summary>
        /// History notes whether the user pressed an end-booking button (success) or the housing
        /// has none (failure entry); then the user is asked to close the doors.
        /// </summary>
        private void SetCloseDoorsAndVehicle()
        {
            if (this.hasEndBookingButton)
            {
                this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_ClickedEndBookingButton");
            }
            else
            {
                this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_HasEndBookingButton");
            }

            this.Content = "InterventionValidation_Content_ResetVehicle_CloseDoors";
            this.DisplayType = InterventionValidationDisplayType.Button;
            this.ButtonType = InterventionValidationButtonType.Available;
        }

        /// <summary>
        /// Records that the doors were closed and whether a badge reader exists. The badge screen
        /// needs both a reader and an end-booking button; in any other case the booking is stopped
        /// through the API.
        /// </summary>
        private async Task SetHasBadgeReader()
        {
            this.DisplayType = InterventionValidationDisplayType.Waiting;
            this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_ClosedDoors");

            if (!this.hasBadgeReader)
            {
                this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_HasBadgeReader");
            }
            else
            {
                this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_HasBadgeReader");
            }

            // For example, a housing with a badge reader but no end-booking button still goes
            // through StopBooking.
            if (this.hasBadgeReader && this.hasEndBookingButton)
            {
                this.stepPassBadgeOnReader = true;
                this.SetPassBadgeOnReader();
            }
            else
            {
                await this.RunValidationErrorHandlerAsync(this.StopBooking);
            }
        }

        /// <summary>
        /// Records that the housing has an end-booking button and asks the user to press it.
        /// </summary>
        private void SetHasEndBookingButton()
        {
            this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_HasEndBookingButton");
            this.Content = "InterventionValidation_Content_ResetVehicle_ClickEndBookingButton";
            this.DisplayType = InterventionValidationDisplayType.Button;
            this.ButtonType = InterventionValidationButtonType.Available;
        }

        /// <summary>
        /// First screen of a normal start: asks the user to place the keys.
        /// </summary>
        private void SetKeysInAMaterial()
        {
            this.Content = "InterventionValidation_Content_ResetVehicle_HasAMaterialToSetKeys";
            this.DisplayType = InterventionValidationDisplayType.Button;
            this.ButtonType = InterventionValidationButtonType.Available;
        }

        /// <summary>
        /// Records the end-booking entry as done and asks the user to pass the badge; the next
        /// Action press treats the vehicle as closed.
        /// </summary>
        private void SetPassBadgeOnReader()
        {
            this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_SendEndBooking");
            this.DisplayType = InterventionValidationDisplayType.Button;
            this.ButtonType = InterventionValidationButtonType.Available;
            this.Content = "InterventionValidation_Content_ResetVehicle_PassBadgeOnReader";
        }

        /// <summary>
        /// Shown after the reset completes: the history records the sharing entry as failed and the
        /// opening and immobilizer entries as done, then the user is asked to take the key and
        /// close the vehicle.
        /// </summary>
        private void SetTakeKeyCloseVehicle()
        {
            this.AddHistoryItem(false, "InterventionValidation_History_ResetVehicle_AutoSharing");
            this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_OpeningVehicle");
            this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_DisablingImmobilizer");

            this.DisplayType = InterventionValidationDisplayType.Button;
            this.ButtonType = InterventionValidationButtonType.Available;
            this.Content = "InterventionValidation_Content_ResetVehicle_TakeKeyAndCloseVehicle";
        }

        /// <summary>
        /// Information-type button with the vehicle-closed text; the user answers through
        /// YesCommand or NoCommand.
        /// </summary>
        private void SetVehicleClosed()
        {
            this.DisplayType = InterventionValidationDisplayType.Button;
            this.ButtonType = InterventionValidationButtonType.Information;

            // Badge path records the badge pass; the stop-booking path records the poll count left
            // in attemptCount by StopBooking.
            if (this.hasBadgeReader && this.hasEndBookingButton)
            {
                this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_PassBadgeOnReader");
            }
            else
            {
                this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_CheckSendEndBooking", this.attemptCount.ToString());
            }

            this.Content = "InterventionValidation_Content_ResetVehicle_VehicleClosed";
        }

        /// <summary>
        /// Sends the stop request, then polls the housing for its Stop action. Each poll waits
        /// APICallInterval first, and polling stops after APICallLimit attempts. Only a Completed
        /// action marks the vehicle closed; anything else shows the stop-booking timeout error.
        /// </summary>
        private async Task StopBooking()
        {
            // Set before the API call so a failure in the call itself is logged by InsertHistory
            // as the stop request.
            this.stopStartedBooking = true;
            this.DisplayType = InterventionValidationDisplayType.Waiting;
            await this.ValidationInterventionDataAccess.StopStartedBooking(this.Intervention.Id);
            this.AddHistoryItem(true, "InterventionValidation_History_ResetVehicle_SendEndBooking");

            HousingAction housingAction = null;
            this.attemptCount = 0;
            // From here on, a failure is logged as a failed check of the stop request.
            this.checkStopStartedBooking = true;

            do
            {
                this.attemptCount++;
                await Task.Delay(this.SettingsService.APICallInterval);

                if (!await this.RunValidationErrorToAllowRetry(
                    async () =>
                    {
                        housingAction = await this.housingActionDataAccess.GetHousingAction(
                            this.Intervention.CurrentHousingInformation.HousingNumber,
                            this.Intervention.Id,
                            HousingActionTypeEntity.Stop);
                    }, this.attemptCount))
                {
                    return;
                }
            }
            // The condition works out to: keep polling while no action has come back or it is
            // still InProcess, and attempts remain. For example, a Completed result on the second
            // attempt ends the loop with attemptCount 2.
            while (
                !(
                    housingAction != null
                    && (housingAction == null || housingAction.Status != HousingActionStatusEntity.InProcess))
                && this.attemptCount < this.SettingsService.APICallLimit);

            // A returned action with a status other than Completed or InProcess also stops the
            // loop, and leads to the timeout message below.
            if (housingAction != null && housingAction.Status == HousingActionStatusEntity.Completed)
            {
                this.stepVehicleClosed = true;
                this.SetVehicleClosed();
            }
            else
            {
                await this.ShowErrorMessage(ValidationInterventionExceptionType.StopBookingError_OperationTimeoutReached, true);
                this.InsertHistory(true, ValidationInterventionExceptionType.StopBookingError_OperationTimeoutReached);
            }
        }
    }
}
