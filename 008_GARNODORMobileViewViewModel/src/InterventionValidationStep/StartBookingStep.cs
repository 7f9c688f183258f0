/*
 * Runs the booking-start stage of intervention validation. InitializeAsync unpacks the
 * intervention and its shared history list, then BadgeReaderStep decides the path. With a badge
 * reader it records that and calls OnStartBookingSuccess at once. Without one it polls the
 * housing-action service in StartBooking until a vehicle-preparation action settles. The flags
 * startBookingValidated and hasBadgeReader, with attemptCount, decide which history entries
 * InsertHistory writes when the base error handler reports a failure. CleanViewModel must run
 * between runs so an earlier run's flag does not change how later errors are recorded.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Mobile.Helper;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;
using GalaSoft.MvvmLight.Command;
using DaldeZo.Library.Logger;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.View.ViewModel.InterventionValidationStep
{
    public class StartBookingStep : BaseInterventionValidationStep
    {
        #region Fields

        private readonly IHousingActionDataAccess housingActionDataAccess;
        private bool actionCommandEnabled;
        /// <summary>
        /// Number of GetHousingAction calls in the current StartBooking run; it is written into the
        /// history text, so it is reset only after the failure entry has been recorded.
        /// </summary>
        private int attemptCount;
        private InterventionValidationEntryType entryType;
        private bool hasBadgeReader;
        private string inputPlaceHolder;
        private InterventionValidationInputType inputType;
        /// <summary>
        /// Set once polling starts, so an information or analysis error from then on is recorded as
        /// a failed start-booking attempt rather than as the badge-reader prelude.
        /// </summary>
        private bool startBookingValidated;

        #endregion Fields

        #region Constructor

        public StartBookingStep(INavigationService navigationService,
                                IValidationInterventionDataAccess validationInterventionDataAccess,
                                IPhoneDialerService phoneDialerService,
                                ISettingsService settingsService,
                                IInformationDataAccess informationDataAccess,
                                IHousingActionDataAccess housingActionDataAccess,
                                IHistoricCodeValidationInterventionDataAccess historicCodeValidationInterventionDataAccess)
                                : base(navigationService, settingsService, informationDataAccess, validationInterventionDataAccess, phoneDialerService, historicCodeValidationInterventionDataAccess)
        {
            this.housingActionDataAccess = housingActionDataAccess;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// The getter builds a new RelayCommand on each read; RunSafetyAsync wraps Action under the
        /// name "ActionCommand".
        /// </summary>
        public RelayCommand ActionCommand => new RelayCommand(async () => await RunSafetyAsync(Action, "ActionCommand"));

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

        public OnStartBookingSuccessDelegate OnStartBookingSuccess { get; set; }

        #endregion Properties
        #region Methods

        /// <summary>
        /// No user action is needed in this step, so the command completes at once.
        /// </summary>
        public async override Task Action() => await Task.CompletedTask;

        public override void CleanViewModel()
        {
            // Clears the polling flag so a later run records errors from the pre-polling state
            // again.
            startBookingValidated = false;
        }

        public async override Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);
            // The parameter must be a Tuple of Intervention and history collection; any other
            // object makes the cast throw before any history is written.
            Intervention = ((Tuple<Intervention, ObservableCollection<HistoryItem>>)parameter).Item1;
            History = ((Tuple<Intervention, ObservableCollection<HistoryItem>>)parameter).Item2;
            // A null or empty BadgeReader string means no badge reader, which sends the flow
            // through booking polling.
            hasBadgeReader = !string.IsNullOrEmpty(Intervention.CurrentHousingInformation.BadgeReader);
            ActionCommandEnabled = true;
            Title = Resource.InterventionValidation_Title_VehiclePreparation;

            // The base error handler wraps the step so service failures reach InsertHistory and
            // ShowErrorMessage instead of escaping InitializeAsync.
            await RunSafetyAsync(async () => await RunValidationErrorHandlerAsync(BadgeReaderStep), "InitializeAsync");
        }

        protected override void InsertHistory(bool isError, ValidationInterventionExceptionType validationInterventionExceptionType = ValidationInterventionExceptionType.GetInformationFailed)
        {
            // Only StartedBookingFailed, GetInformationFailed and AnalyzeResultPreparationFailed
            // add entries on error; any other type writes nothing here.
            if (isError)
            {
                switch (validationInterventionExceptionType)
                {
                    case ValidationInterventionExceptionType.StartedBookingFailed:
                        AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_StartBooking, attemptCount.ToString());
                        break;

                    case ValidationInterventionExceptionType.GetInformationFailed:
                    case ValidationInterventionExceptionType.AnalyzeResultPreparationFailed:
                        // Once polling has begun, the failure is shown against start booking with
                        // the attempts made so far; before that, and only without a badge reader,
                        // both prelude entries are marked false.
                        if (startBookingValidated)
                        {
                            AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_StartBooking, attemptCount.ToString());
                        }
                        else if (!hasBadgeReader)
                        {
                            AddHistoryItem(false, Resource.InterventionValidation_History_AccessToVehicle_HasBadgeReader);
                            AddHistoryItem(false, Resource.InterventionValidation_History_VehiclePreparation_StartingBooking);
                        }
                        break;
                }
            }
            else if (!hasBadgeReader)
            {
                // Success without a badge reader logs the badge-reader entry as false and the
                // starting-booking entry as true before polling begins.
                AddHistoryItem(false, Resource.InterventionValidation_History_AccessToVehicle_HasBadgeReader);
                AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_StartingBooking);
            }
        }

        private async Task BadgeReaderStep()
        {
            if (!hasBadgeReader)
            {
                // The isError false call writes the badge-reader and starting-booking entries
                // first, so they come before any result of StartBooking.
                InsertHistory(false, ValidationInterventionExceptionType.GetInformationFailed);
                await StartBooking();
            }
            else
            {
                // A badge reader means no booking call is made: the entry is logged as true and
                // the next step is started directly.
                AddHistoryItem(true, Resource.InterventionValidation_History_AccessToVehicle_HasBadgeReader);
                OnStartBookingSuccess?.Invoke(new Tuple<Intervention, ObservableCollection<HistoryItem>>(Intervention, History));
            }
        }

        private async Task StartBooking()
        {
            Title = Resource.InterventionValidation_Title_StartBooking;
            attemptCount = 0;
            HousingAction housingAction = null;
            // Set before the first call so an exception inside the loop is recorded as a
            // start-booking failure.
            startBookingValidated = true;

            // The loop keeps going while the result is null or still BeingProcessed, and stops at
            // APICallLimit; with a limit of 5 and five BeingProcessed replies, attemptCount ends
            // at 5 and the failure branch runs.
            do
            {
                attemptCount++;
                // Waits APICallInterval before every call, including the first.
                await Task.Delay(SettingsService.APICallInterval);
                // A false return from the retry wrapper ends the step at once, with no success
                // callback and no failure entry from this method.
                if (await RunValidationErrorToAllowRetry(async () => housingAction = await housingActionDataAccess.GetHousingAction(Intervention.CurrentHousingInformation.HousingNumber, Intervention.Id, HousingActionTypeEntity.PrepareVehicle), attemptCount) == false)
                    return;
            }
            while ((housingAction == null || housingAction.Status == HousingActionStatusEntity.BeingProcessed) && attemptCount < SettingsService.APICallLimit);

            // A null result or any final status other than Succeeded, such as an action still
            // BeingProcessed at the limit, goes to the failure branch.
            if (housingAction != null && housingAction.Status == HousingActionStatusEntity.Succeeded)
            {
                AddHistoryItem(true, Resource.InterventionValidation_History_VehiclePreparation_StartBooking, attemptCount.ToString());
                OnStartBookingSuccess?.Invoke(new Tuple<Intervention, ObservableCollection<HistoryItem>>(Intervention, History));
            }
            else
            {
                await ShowErrorMessage(ValidationInterventionExceptionType.StartedBookingFailed, true);
                // Written before attemptCount is reset so the entry shows the number of attempts
                // actually made.
                InsertHistory(true, ValidationInterventionExceptionType.StartedBookingFailed);
                attemptCount = 0;
            }
        }

        #endregion Methods

        #region Delegate

        /// <summary>
        /// Callback that hands the intervention and the same history collection on to the next
        /// validation step.
        /// </summary>
        public delegate void OnStartBookingSuccessDelegate(Tuple<Intervention, ObservableCollection<HistoryItem>> interventionValidationStepParam);

        #endregion Delegate
    }
}
