/*
 * Drives the wizard screen that asks whether the vehicle starts. InitializeAsync takes the
 * intervention and its history from a two-item tuple and shows a one-button text prompt. The No
 * command records the answer in History and hands the same tuple on through
 * OnCheckStartVehicleSuccess. The Yes command shows the VehicleStart error message, then logs it
 * through InsertHistory. Action only redraws the prompt and never advances the step.
 */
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
    public class CheckStartVehicleStep : BaseInterventionValidationStep
    {
        #region Objects
        private readonly IHousingActionDataAccess housingActionDataAccess;
        #endregion

        #region Fields
        private bool actionCommandEnabled;
        private InterventionValidationEntryType entryType;
        private string inputPlaceHolder;
        private InterventionValidationInputType inputType;
        #endregion

        #region Constructors
        public CheckStartVehicleStep(INavigationService navigationService,
                                     IValidationInterventionDataAccess validationInterventionDataAccess,
                                     IPhoneDialerService phoneDialerService,
                                     ISettingsService settingsService,
                                     IInformationDataAccess informationDataAccess,
                                     IHousingActionDataAccess housingActionDataAccess,
                                     IHistoricCodeValidationInterventionDataAccess historicCodeValidationInterventionDataAccess)
            : base(navigationService,
                  settingsService,
                  informationDataAccess,
                  validationInterventionDataAccess,
                  phoneDialerService,
                  historicCodeValidationInterventionDataAccess)
        {
            this.housingActionDataAccess = housingActionDataAccess;
        }
        #endregion

        #region Events
        /// <summary>
        /// Receives the intervention and the History collection that the next step continues from;
        /// No builds it from the current Intervention and History.
        /// </summary>
        public delegate void OnCheckStartVehicleSuccessDelegate(Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>> interventionValidationStepParam);
        #endregion

        #region Properties
        public RelayCommand ActionCommand
        {
            // A new RelayCommand is built on every read of this property, and its body runs Action
            // through the base class's RunSafetyAsync, tagged with the property name.
            get { return new RelayCommand(async () => await RunSafetyAsync(Action, nameof(ActionCommand))); }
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
        public System.Windows.Input.ICommand NoCommand
        { get { return new RelayCommand(async () => await RunSafetySync(No, nameof(NoCommand))); } }
        /// <summary>
        /// Null until a caller subscribes; No uses ?.Invoke, so with no handler the answer is still
        /// added to History but nothing moves on.
        /// </summary>
        public OnCheckStartVehicleSuccessDelegate OnCheckStartVehicleSuccess { get; set; }
        public System.Windows.Input.ICommand YesCommand
        { get { return new RelayCommand(async () => await RunSafetySync(Yes, nameof(YesCommand))); } }
        #endregion

        #region Methods
        /// <summary>
        /// Puts Content, DisplayType and ButtonType back to the vehicle-start prompt; the work is
        /// synchronous, and awaiting Task.CompletedTask only fills the async signature.
        /// </summary>
        public override async Task Action()
        {
            SetVehicleStart();

            await Task.CompletedTask;
        }
        public override void CleanViewModel()
        {
        }
        /// <summary>
        /// The parameter must be a Tuple of intervention and history collection; any other type
        /// makes the casts throw InvalidCastException after base.InitializeAsync has already run.
        /// </summary>
        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            Intervention = ((Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>>)parameter).Item1;
            History = ((Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>>)parameter).Item2;

            // This is the only place in the class that sets the flag, so every initialization
            // turns the action on.
            ActionCommandEnabled = true;
            Title = $"InterventionValidation_Title_CheckStartVehicle";

            SetVehicleStart();
        }
        /// <summary>
        /// A No answer is the passing case: it logs the vehicle-start entry with the flag true, the
        /// same key InsertHistory logs with false, then passes the unchanged intervention and
        /// history on.
        /// </summary>
        public void No()
        {
            AddHistoryItem(true, $"InterventionValidation_History_AccessToVehicle_VehicleStart2");

            OnCheckStartVehicleSuccess?.Invoke(new Tuple<BusinessObject.Intervention, ObservableCollection<HistoryItem>>(Intervention, History));
        }
        /// <summary>
        /// A Yes answer is the failing case; SetVehicleStartError is async void, so Yes returns at
        /// its first await and the history entry is written only after the error message task
        /// completes.
        /// </summary>
        public void Yes()
        {
            SetVehicleStartError();
        }
        #endregion

        #region Validation Handlers
        /// <summary>
        /// Only VehicleStart adds an entry; every other exception type adds nothing, and isError is
        /// not read.
        /// </summary>
        protected override void InsertHistory(bool isError, ValidationInterventionExceptionType validationInterventionExceptionType = ValidationInterventionExceptionType.None)
        {
            switch (validationInterventionExceptionType)
            {
                case ValidationInterventionExceptionType.VehicleStart:
                    {
                        AddHistoryItem(false, $"InterventionValidation_History_AccessToVehicle_VehicleStart2");
                        break;
                    }
            }
        }
        #endregion

        #region Private Methods        
        private void SetVehicleStart()
        {
            Content = "InterventionValidation_Content_AccessToVehicle_VehicleStart2";
            DisplayType = InterventionValidationDisplayType.Text;
            ButtonType = InterventionValidationButtonType.OneButton;
        }
        /// <summary>
        /// The message is awaited first so the history entry follows it; InsertHistory with
        /// VehicleStart adds the entry flagged false.
        /// </summary>
        private async void SetVehicleStartError()
        {
            await ShowErrorMessage(ValidationInterventionExceptionType.VehicleStart, true);
            InsertHistory(true, ValidationInterventionExceptionType.VehicleStart);
        }
        #endregion
    }
}
