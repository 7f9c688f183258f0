/*
 * Runs the stop-key check of the validation wizard as a small state machine driven by flags.
 * InitializeAsync skips straight to OnCheckStopKeyFunctionalitySuccess when the current housing
 * has no stop key, and otherwise asks for the key to be removed. The next Action press stops the
 * started booking through ValidationInterventionDataAccess. It then polls
 * CheckStopKeyFunctionality until the housing reports a client abandon dated after that stop, and
 * asks for the key to be hung back. The following press reports success. The progress flags also
 * choose which error entry InsertHistory logs.
 */
using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;
using GalaSoft.MvvmLight.Command;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.View.ViewModel.InterventionValidationStep
{
    public class CheckStopKeyFunctionalityStep : BaseInterventionValidationStep
    {
        #region Fields
        /// <summary>
        /// Set just before polling begins; together with stopStartBooking it tells InsertHistory
        /// whether a failure came from polling or from the stop-booking call.
        /// </summary>
        private bool checkStopKeyFunctionality;
        private bool hasStopKey;
        /// <summary>
        /// stepRemoveStopKey marks that the remove-key prompt is shown; stepSetStopKey is set when
        /// polling starts and sends the next Action to the success branch.
        /// </summary>
        private bool stepRemoveStopKey;
        private bool stepSetStopKey;
        private bool stopStartBooking;
        #endregion
        #region Constructors
        public CheckStopKeyFunctionalityStep(INavigationService navigationService,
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
        public delegate void OnCheckStopKeyFunctionalitySuccessDelegate(Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>> interventionValidationStepParam);
        #endregion

        #region Properties
        public RelayCommand ActionCommand
        {
            get { return new RelayCommand(async () => await RunSafetyAsync(Action, nameof(ActionCommand))); }
        }
        public OnCheckStopKeyFunctionalitySuccessDelegate OnCheckStopKeyFunctionalitySuccess { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Branches are tested in order: a pending error goes to the base handler first, then
        /// stepSetStopKey before stepRemoveStopKey, because both flags stay true after the first
        /// press. Example: the first OK press, with only stepRemoveStopKey set, starts the check;
        /// after the hang-key prompt the second press takes the stepSetStopKey branch and invokes
        /// the success callback.
        /// </summary>
        public override async Task Action()
        {
            if (HasAnErrorOccured)
            {
                await base.Action();
            }
            else if (stepSetStopKey)
            {
                AddHistoryItem(true, $"InterventionValidation_Content_CheckStopKey_HangStopKey");
                OnCheckStopKeyFunctionalitySuccess?.Invoke(new Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>>(Intervention, History));
            }
            else if (stepRemoveStopKey)
            {
                // Set before the check runs, so unless HasAnErrorOccured is set, the next press
                // lands in the success branch.
                stepSetStopKey = true;
                await SetStepSetStopKey();
            }

            await Task.CompletedTask;
        }
        public override void CleanViewModel()
        {
        }
        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            Intervention = ((Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>>)parameter).Item1;
            History = ((Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>>)parameter).Item2;

            // Clears progress flags left from a previous initialization before hasStopKey picks
            // the path.
            ResetBoolean();

            Title = $"InterventionValidation_Title_StopKeyFunctioningVerification";
            DisplayType = InterventionValidationDisplayType.None;

            // Both a null and an empty StopKey count as no stop key.
            hasStopKey = !string.IsNullOrEmpty(Intervention.CurrentHousingInformation.StopKey);

            if (hasStopKey)
            {
                stepRemoveStopKey = true;
                SetRemoveStopKey();
            }
            else
            {
                // No stop key: the step is logged with the flag false and skipped by invoking the
                // success callback from initialization itself, before any prompt is shown.
                AddHistoryItem(false, $"InterventionValidation_History_CheckStopKey_HasStopKey");
                OnCheckStopKeyFunctionalitySuccess?.Invoke(new Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>>(Intervention, History));
            }
        }
        #endregion

        #region Validation Handlers
        /// <summary>
        /// Maps a failure to a history entry. InterventionKeyStillOut always logs ErrorStopKey.
        /// Unknown and TimeOutReached log ErrorStopKey once polling has started, StopBooking if
        /// only the stop-booking call had started, and nothing before either.
        /// </summary>
        protected override void InsertHistory(bool isError, ValidationInterventionExceptionType validationInterventionExceptionType = ValidationInterventionExceptionType.None)
        {
            switch (validationInterventionExceptionType)
            {
                case ValidationInterventionExceptionType.InterventionKeyStillOut:
                    {
                        AddHistoryItem(false, $"InterventionValidation_History_CheckStopKey_ErrorStopKey");
                        break;
                    }
                case ValidationInterventionExceptionType.Unknown:
                case ValidationInterventionExceptionType.TimeOutReached:
                    {
                        if (checkStopKeyFunctionality)
                        {
                            AddHistoryItem(false, $"InterventionValidation_History_CheckStopKey_ErrorStopKey");
                        }
                        else if (stopStartBooking)
                        {
                            AddHistoryItem(false, $"InterventionValidation_History_CheckStopKey_StopBooking");
                        }
                        break;
                    }
            }
        }
        #endregion

        #region Private Methods
        private async Task CheckStopKeyFunctionality()
        {
            stopStartBooking = true;
            // The returned time anchors which housing reports count as answers to this stop.
            DateTime firstRequestDate = await ValidationInterventionDataAccess.StopStartedBooking(Intervention.Id);
            // Moves the threshold back by DelaySecondForEmobility seconds so reports dated
            // slightly before the returned time still qualify. Example: a stop at 10:00:30 with a
            // 20-second delay accepts reports dated 10:00:10 or later.
            DateTime firstRequestDateWithDelay = firstRequestDate.AddSeconds(-SettingsService.DelaySecondForEmobility);

            AddHistoryItem(true, $"InterventionValidation_History_CheckStopKey_StopBooking");

            var isStopConfirmed = false;
            var attemptCount = 0;

            EMobility.BusinessObject.HousingInformation housingInformation = null;
            // Set only after StopStartedBooking has returned, so an exception from that call
            // leaves InsertHistory logging StopBooking rather than ErrorStopKey.
            checkStopKeyFunctionality = true;

            // The do-while makes at least one attempt and waits APICallInterval before each call.
            // It ends on a confirmed abandon or once attemptCount reaches APICallLimit. Example:
            // with a limit of 3 and no match, three calls are made and the loop exits with
            // isStopConfirmed false.
            do
            {
                attemptCount++;
                await Task.Delay(SettingsService.APICallInterval);
                // attemptCount is passed so the base handler can decide whether a failed call may
                // be retried; a false result means stop here.
                var isRetryNeed = await RunValidationErrorToAllowRetry(async () =>
                {
                    housingInformation = await ValidationInterventionDataAccess.CheckStopKeyFunctionality(Intervention.Id);
                    // Null replies, older reports and other report types are ignored, so polling
                    // continues until a CLIENT_ABANDON dated at or after the threshold arrives.
                    if (housingInformation != null && firstRequestDateWithDelay <= housingInformation.Date)
                    {
                        if (housingInformation.Type == EMobility.Entities.HousingInformationEntityType.CLIENT_ABANDON)
                        {
                            isStopConfirmed = true;
                        }
                    }
                }, attemptCount);

                if (!isRetryNeed)
                {
                    // Leaves with no confirmation, no hang-key prompt and no error message from
                    // this method.
                    return;
                }
            } while (!isStopConfirmed && attemptCount < SettingsService.APICallLimit);

            // Confirmed: the hang-key prompt with an OK button is shown, and the next Action press
            // takes the stepSetStopKey branch.
            if (isStopConfirmed)
            {
                AddHistoryItem(true, $"InterventionValidation_History_CheckStopKey_ErrorStopKey");
                DisplayType = InterventionValidationDisplayType.Text;
                ButtonType = InterventionValidationButtonType.OkOnly;
                Content = "InterventionValidation_Content_CheckStopKey_HangStopKey";
            }
            else
            {
                // Not confirmed within APICallLimit attempts; because checkStopKeyFunctionality is
                // true, InsertHistory logs ErrorStopKey.
                await ShowErrorMessage(ValidationInterventionExceptionType.Unknown, true);
                InsertHistory(true, ValidationInterventionExceptionType.Unknown);

                // Sends both timestamps in round-trip format to App Center; housingInformation
                // holds only the last reply, which may be null or a report that failed the date or
                // type test.
                Crashes.TrackError(new Exception("Error 800, CheckStopKeyFunctionality"), new Dictionary<string, string>
                {
                    {"OurDate", firstRequestDateWithDelay.ToString("O") },
                    {"EmobDate" , housingInformation == null ? "housingInformation null" : housingInformation.Date.ToString("O") }
                });
            }
        }

        /// <summary>
        /// hasStopKey is not cleared here because InitializeAsync reassigns it right after this
        /// call.
        /// </summary>
        private void ResetBoolean()
        {
            stepRemoveStopKey = false;
            stepSetStopKey = false;
            stopStartBooking = false;
            checkStopKeyFunctionality = false;
        }
        private void SetRemoveStopKey()
        {
            Content = "InterventionValidation_Content_CheckStopKey_RemoveStopKey";
            DisplayType = InterventionValidationDisplayType.Text;
            ButtonType = InterventionValidationButtonType.OkOnly;
            AddHistoryItem(true, $"InterventionValidation_History_CheckStopKey_HasStopKey");
        }
        /// <summary>
        /// Logs the remove-key prompt as done and sets DisplayType to None while the check runs
        /// inside RunValidationErrorHandlerAsync.
        /// </summary>
        private async Task SetStepSetStopKey()
        {
            AddHistoryItem(true, $"InterventionValidation_Content_CheckStopKey_RemoveStopKey");
            DisplayType = InterventionValidationDisplayType.None;

            await RunValidationErrorHandlerAsync(CheckStopKeyFunctionality);
        }
        #endregion
    }
}
