/*
 * Runs the vehicle-preparation stage that opens intervention validation and records each sub-stage
 * in a shared history list. InitializeAsync unpacks the intervention and history and logs the
 * prerequisites entry. It then runs PrepareVehicle under the base error handler. PrepareVehicle
 * asks the validation service to start preparation, swaps in the returned intervention and hands
 * two booking flags to CheckStepState. CheckStepState polls the housing-action service until the
 * preparation leaves BeingProcessed or the call limit is reached. A success calls
 * OnStartInterventionSuccess, and a failure maps the failing action type to an error type.
 * InsertHistory rebuilds the sub-stage chain, using the phase flags prepareVehicle and
 * prepareVehicleValidated and the vehicle mode to choose which entries pass or fail.
 */
using GARNODOR.Entities;
using GARNODOR.Mobile.Helper;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;
using GalaSoft.MvvmLight.Command;
using DaldeZo.Library.Logger;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.View.ViewModel.InterventionValidationStep
{
    public class StartInterventionValidationStep : BaseInterventionValidationStep
    {
        #region Fields

        private readonly IHousingActionDataAccess housingActionDataAccess;
        /// <summary>
        /// Number of CheckPrepareVehicle calls in the current polling run; it is shown next to the
        /// check-step history entry.
        /// </summary>
        private int attemptCount;
        private bool hasBadgeReader;
        /// <summary>
        /// Set when the PrepareVehicle service call starts; if an error comes before polling, every
        /// preparation sub-stage is recorded as failed.
        /// </summary>
        private bool prepareVehicle;
        /// <summary>
        /// Set when polling starts; from then on an information or analysis error marks all earlier
        /// sub-stages as passed and only the check step as failed.
        /// </summary>
        private bool prepareVehicleValidated;
        private bool startBookingValidated;

        #endregion Fields

        #region Constructor

        public StartInterventionValidationStep(INavigationService navigationService,
                                               IValidationInterventionDataAccess validationInterventionDataAccess,
                                               IHousingActionDataAccess housingActionDataAccess,
                                               IPhoneDialerService phoneDialerService,
                                               ISettingsService settingsService,
                                               IInformationDataAccess informationDataAccess,
                                               IHistoricCodeValidationInterventionDataAccess historicCodeValidationInterventionDataAccess)
                                               : base(navigationService, settingsService, informationDataAccess, validationInterventionDataAccess, phoneDialerService, historicCodeValidationInterventionDataAccess)
        {
            this.housingActionDataAccess = housingActionDataAccess;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Each read creates a new RelayCommand that runs the base Action through RunSafetyAsync.
        /// </summary>
        public RelayCommand ActionCommand => new RelayCommand(async () => await RunSafetyAsync(Action, "ActionCommand"));

        public OnStartInterventionSuccessDelegate OnStartInterventionSuccess { get; set; }

        #endregion Properties
        #region Methods

        public override void CleanViewModel()
        {
            // Clears the phase flags so a later run does not record errors as if an earlier run
            // had reached preparation or polling.
            prepareVehicle = false;
            prepareVehicleValidated = false;
            startBookingValidated = false;
        }

        public async override Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);
            // Reset here as well as in CheckStepState so history written before polling starts
            // shows zero attempts.
            attemptCount = 0;
            Intervention = ((Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>>)parameter).Item1;
            History = ((Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>>)parameter).Item2;
            hasBadgeReader = !string.IsNullOrEmpty(Intervention.CurrentHousingInformation.BadgeReader);
            DisplayType = InterventionValidationDisplayType.Normal;
            Title = Resource.InterventionValidation_Title_VehiclePreparation;
            // Clears any comment carried in on the intervention before the stage starts.
            Intervention.Comment = string.Empty;

            // The prerequisites entry is logged first, so every sub-stage entry InsertHistory
            // writes comes after it.
            AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_Prerequisites);
            // The base handler sends failures of PrepareVehicle and its polling to InsertHistory
            // and ShowErrorMessage instead of letting them escape.
            await RunSafetyAsync(async () => await RunValidationErrorHandlerAsync(PrepareVehicle), "InitializeAsync");
        }

        protected override void InsertHistory(bool isError, ValidationInterventionExceptionType validationInterventionExceptionType = ValidationInterventionExceptionType.GetInformationFailed)
        {
            // Each error type writes the chain up to its failing sub-stage: earlier entries true,
            // the failing one false, and nothing after it.
            if (isError)
            {
                switch (validationInterventionExceptionType)
                {
                    // The last-communication check is the first link, so this failure writes a
                    // single false entry.
                    case ValidationInterventionExceptionType.OldTabletCardinalVersion:
                        AddHistoryItem(false, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                        break;

                    // The first check passed and the minimal-version check failed.
                    case ValidationInterventionExceptionType.OldODEVersion:
                        AddHistoryItem(true, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                        AddHistoryItem(false, Resource.InterventionValidation_History_MinimalODEVersion_Step1);
                        break;

                    // From stop-started-booking onward the entries follow the non-electric order:
                    // stop, delete, reset, configuration, immobilizer, lock, create booking.
                    case ValidationInterventionExceptionType.VPStopStartedBookingFailed:
                        AddHistoryItem(true, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_MinimalODEVersion_Step1);
                        AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_StopStartedBooking);
                        break;

                    case ValidationInterventionExceptionType.VPDeleteBookingFailed:
                        AddHistoryItem(true, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_MinimalODEVersion_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_StopStartedBooking);
                        AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_DeleteBooking);
                        break;

                    case ValidationInterventionExceptionType.VPResetDataFailed:
                        AddHistoryItem(true, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_MinimalODEVersion_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_StopStartedBooking);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_DeleteBooking);
                        AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                        break;

                    case ValidationInterventionExceptionType.VPSendingPersonalConfigurationFailed:
                        AddHistoryItem(true, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_MinimalODEVersion_Step1);
                        // Electric vehicles skip the stop, delete, immobilizer, lock and
                        // create-booking stages, so only the reset and configuration stages
                        // follow the common prefix for them here.
                        if (Intervention.VehicleMode != VehicleMode.Electricity)
                        {
                            AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_StopStartedBooking);
                            AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_DeleteBooking);
                            AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                            AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_SendConfiguration);
                        }
                        else
                        {
                            AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                            AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_SendConfiguration);
                        }
                        break;

                    // This case, the lock-door case and the create-booking case write the
                    // non-electric prefix whatever the vehicle mode.
                    case ValidationInterventionExceptionType.VPImmobilizerFailed:
                        AddHistoryItem(true, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_MinimalODEVersion_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_StopStartedBooking);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_DeleteBooking);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_SendConfiguration);
                        AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_Immobilizer);
                        break;

                    case ValidationInterventionExceptionType.VPLockDoorFailed:
                        AddHistoryItem(true, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_MinimalODEVersion_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_StopStartedBooking);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_DeleteBooking);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_SendConfiguration);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_Immobilizer);
                        AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_LockDoor);
                        break;

                    case ValidationInterventionExceptionType.VPCreateBookingFailed:
                        AddHistoryItem(true, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_MinimalODEVersion_Step1);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_StopStartedBooking);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_DeleteBooking);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_SendConfiguration);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_Immobilizer);
                        AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_LockDoor);
                        AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_CreateBooking);
                        break;

                    case ValidationInterventionExceptionType.GetInformationFailed:
                    case ValidationInterventionExceptionType.AnalyzeResultPreparationFailed:
                        // An error in this class falls into one of three phases: start-booking,
                        // preparation polling, or the preparation call that comes before polling.
                        if (startBookingValidated)
                        {
                            AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_StartBooking, attemptCount.ToString());
                        }
                        else
                        {
                            // Polling had started, so the whole chain for the vehicle mode is
                            // logged as passed and the check step as failed with the attempt
                            // count.
                            if (prepareVehicleValidated)
                            {
                                AddHistoryItem(true, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                                AddHistoryItem(true, Resource.InterventionValidation_History_MinimalODEVersion_Step1);
                                if (Intervention.VehicleMode != VehicleMode.Electricity)
                                {
                                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_StopStartedBooking);
                                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_DeleteBooking);
                                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_SendConfiguration);
                                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_Immobilizer);
                                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_LockDoor);
                                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_CreateBooking);
                                    AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_CheckStep, attemptCount.ToString());
                                }
                                else
                                {
                                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_SendConfiguration);
                                    AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_CheckStep, attemptCount.ToString());
                                }
                            }
                            else if (prepareVehicle)
                            {
                                // The failure came before polling, so every sub-stage for the
                                // vehicle mode is marked false and no check-step entry is written;
                                // if neither phase flag is set, nothing is written.
                                AddHistoryItem(false, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                                AddHistoryItem(false, Resource.InterventionValidation_History_MinimalODEVersion_Step1);
                                if (Intervention.VehicleMode != VehicleMode.Electricity)
                                {
                                    AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_StopStartedBooking);
                                    AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_DeleteBooking);
                                    AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                                    AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_SendConfiguration);
                                    AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_Immobilizer);
                                    AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_LockDoor);
                                    AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_CreateBooking);
                                }
                                else
                                {
                                    AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                                    AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_SendConfiguration);
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                // A successful run writes the whole chain for the vehicle mode as passed, ending
                // with the check step and the number of polling calls it took.
                AddHistoryItem(true, Resource.InterventionValidation_History_LastCommunicationDate_Step1);
                AddHistoryItem(true, Resource.InterventionValidation_History_MinimalODEVersion_Step1);
                if (Intervention.VehicleMode != VehicleMode.Electricity)
                {
                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_StopStartedBooking);
                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_DeleteBooking);
                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_SendConfiguration);
                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_Immobilizer);
                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_LockDoor);
                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_CreateBooking);
                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_CheckStep, attemptCount.ToString());
                }
                else
                {
                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_ResetData);
                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_SendConfiguration);
                    AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_CheckStep, attemptCount.ToString());
                }
            }
        }

        private async Task CheckStepState(bool hasStopBooking, bool hasDeleteBooking)
        {
            // Each polling run counts attempts from zero.
            attemptCount = 0;
            // The default BeingProcessed status keeps the loop going if the first call never
            // assigns a result; its ImmobilizationOff type is not mapped in the switch and so
            // falls to the default case.
            KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity> prepareVehicleResult = new KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>(HousingActionStatusEntity.BeingProcessed, HousingActionTypeEntity.ImmobilizationOff);
            // Set before the first call so an exception while polling is recorded as a check-step
            // failure with all earlier sub-stages passed.
            prepareVehicleValidated = true;

            do
            {
                attemptCount++;
                // The delay runs before every call; with an interval of 2 seconds and a limit of
                // 3, a preparation that stays BeingProcessed ends after three calls and at least 6
                // seconds of waiting.
                await Task.Delay(SettingsService.APICallInterval);
                // The two flags from PrepareVehicle are sent with every status request; a false
                // return from the retry wrapper stops the step with no callback and no entry from
                // here.
                if (await RunValidationErrorToAllowRetry(async () => prepareVehicleResult = await housingActionDataAccess.CheckPrepareVehicle(Intervention.CurrentHousingInformation.HousingNumber, Intervention.Id, hasStopBooking, hasDeleteBooking), attemptCount) == false)
                    return;
            }
            while (prepareVehicleResult.Key == HousingActionStatusEntity.BeingProcessed && attemptCount < SettingsService.APICallLimit);

            // Any other final status, including BeingProcessed when the limit was reached, goes to
            // the failure branch, which reads the action type returned with it.
            if (prepareVehicleResult.Key == HousingActionStatusEntity.Succeeded)
            {
                // Writes the full passed chain before the next step is started, so the history is
                // complete when it is handed on.
                InsertHistory(false, ValidationInterventionExceptionType.GetInformationFailed);
                OnStartInterventionSuccess?.Invoke(new Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>>(Intervention, History));
            }
            else
            {
                // The returned action type names the sub-stage where preparation stopped, and it
                // picks both the error message and the history chain.
                switch (prepareVehicleResult.Value)
                {
                    case HousingActionTypeEntity.StopStartedBooking:
                        await ShowErrorMessage(ValidationInterventionExceptionType.VPStopStartedBookingFailed, true);
                        InsertHistory(true, ValidationInterventionExceptionType.VPStopStartedBookingFailed);
                        break;

                    case HousingActionTypeEntity.DeleteBooking:
                        await ShowErrorMessage(ValidationInterventionExceptionType.VPDeleteBookingFailed, true);
                        InsertHistory(true, ValidationInterventionExceptionType.VPDeleteBookingFailed);
                        break;

                    case HousingActionTypeEntity.AcquittementVehicleRestart:
                        await ShowErrorMessage(ValidationInterventionExceptionType.VPResetDataFailed, true);
                        InsertHistory(true, ValidationInterventionExceptionType.VPResetDataFailed);
                        break;

                    case HousingActionTypeEntity.SendConfiguration:
                        await ShowErrorMessage(ValidationInterventionExceptionType.VPSendingPersonalConfigurationFailed, true);
                        InsertHistory(true, ValidationInterventionExceptionType.VPSendingPersonalConfigurationFailed);
                        break;

                    case HousingActionTypeEntity.ImmobilizationOn:
                        await ShowErrorMessage(ValidationInterventionExceptionType.VPImmobilizerFailed, true);
                        InsertHistory(true, ValidationInterventionExceptionType.VPImmobilizerFailed);
                        break;

                    case HousingActionTypeEntity.ClosureLockOff:
                        await ShowErrorMessage(ValidationInterventionExceptionType.VPLockDoorFailed, true);
                        InsertHistory(true, ValidationInterventionExceptionType.VPLockDoorFailed);
                        break;

                    case HousingActionTypeEntity.BookingCreation:
                        await ShowErrorMessage(ValidationInterventionExceptionType.VPCreateBookingFailed, true);
                        InsertHistory(true, ValidationInterventionExceptionType.VPCreateBookingFailed);
                        break;

                    // Types not listed, including ImmobilizationOff, are reported as an analysis
                    // failure; with prepareVehicleValidated set, this records the check step as
                    // failed.
                    default:
                        await ShowErrorMessage(ValidationInterventionExceptionType.AnalyzeResultPreparationFailed, true);
                        InsertHistory(true, ValidationInterventionExceptionType.AnalyzeResultPreparationFailed);
                        break;
                }
            }
        }

        private async Task PrepareVehicle()
        {
            // Set before the service call so an exception from it is recorded with every sub-stage
            // marked false.
            prepareVehicle = true;
            // Item1 and Item2 go to CheckStepState as its stop-booking and delete-booking flags,
            // and Item3 is the updated intervention.
            Tuple<bool, bool, BusinessObject.Intervention> prepareVehicleResult = await ValidationInterventionDataAccess.PrepareVehicle(Intervention.Id);

            // A null intervention ends the step here without polling, without a callback and
            // without further history.
            if (prepareVehicleResult.Item3 != null)
            {
                Intervention = prepareVehicleResult.Item3;
                // The returned intervention replaces the current one and is passed to
                // UpdateIntervention before polling, so later calls use its housing number and id.
                UpdateIntervention(Intervention);
                await CheckStepState(prepareVehicleResult.Item1, prepareVehicleResult.Item2);
            }
        }

        #endregion Methods

        #region Delegate

        /// <summary>
        /// Callback that receives the updated intervention and the same history collection when
        /// preparation succeeds.
        /// </summary>
        public delegate void OnStartInterventionSuccessDelegate(Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>> interventionValidationStepParam);

        #endregion Delegate
    }
}
