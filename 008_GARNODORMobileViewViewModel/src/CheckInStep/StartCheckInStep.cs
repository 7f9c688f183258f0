using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.Model.SegmentedControl;
using GARNODOR.Mobile.View.IService;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel.CheckInStep
{
    /// <summary>
    /// First check-in step: starts the damage report, asks whether the vehicle is there, then
    /// whether it starts. A missing vehicle ends the check-in with an error.
    /// </summary>
    public class StartCheckInStep : BaseCheckInStep
    {
        private bool actionCommandEnabled;
        private InterventionValidationButtonType buttonType;
        private InterventionValidationInputType inputType;
        private bool isVehiclePresent;
        private ObservableCollection<SegmentedControlItem> segmentedControlItem;
        private SegmentedControlItem selectedItem;

        public StartCheckInSuccessDelegate OnStartCheckInSuccess { get; set; }

        public StartCheckInStep(INavigationService navigationService,
                                ISettingsService settingsService,
                                IInformationDataAccess informationDataAccess,
                                IDamageReportDataAccess damageReportDataAccess) :
            base(navigationService, settingsService, informationDataAccess, damageReportDataAccess)
        {
        }

        #region Properties
        public ICommand ActionCommand => new RelayCommand(async () => await RunSafetyAsync(Action, nameof(ActionCommand)));

        public bool ActionCommandEnabled
        {
            get => actionCommandEnabled;
            set => Set(ref actionCommandEnabled, value);
        }

        public InterventionValidationButtonType ButtonType
        {
            get => buttonType;
            set => Set(ref buttonType, value);
        }

        public InterventionValidationInputType InputType
        {
            get => inputType;
            set => Set(ref inputType, value);
        }

        public ICommand NoCommand => new RelayCommand(async () => await RunSafetyAsync(No, nameof(NoCommand)));

        public ObservableCollection<SegmentedControlItem> SegmentedControlItem
        {
            get => segmentedControlItem;
            set => Set(ref segmentedControlItem, value);
        }

        /// <summary>
        /// The missing vehicle of a transfer must be picked before it can be confirmed.
        /// </summary>
        public SegmentedControlItem SelectedItem
        {
            get => selectedItem;
            set
            {
                Set(ref selectedItem, value);
                ActionCommandEnabled = value != null;
            }
        }

        public ICommand YesCommand => new RelayCommand(async () => await RunSafetyAsync(Yes, nameof(YesCommand)));

        /// <summary>
        /// A transfer moves the box from an old vehicle to the new one, so two vehicles are
        /// expected.
        /// </summary>
        private bool IsTransfer => Intervention?.OldVehicle != null;
        #endregion

        /// <summary>
        /// Confirms which vehicle of the transfer is missing.
        /// </summary>
        public async Task Action()
        {
            await EndWithMissingVehicle((VehiclesNotPresent)SelectedItem.Value);
        }

        public override void CleanViewModel()
        {
            base.CleanViewModel();

            isVehiclePresent = false;
            SegmentedControlItem = null;
            SelectedItem = null;
        }

        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            Intervention = parameter as Intervention;

            IsDamageReportDisplayed = false;
            isVehiclePresent = false;
            SelectedItem = null;

            Title = IsTransfer ? "CheckIn_Title_VehiclePresence_Transfer" : "CheckIn_Title_VehiclePresence";
            DisplayType = InterventionValidationDisplayType.LoadingOrInterruption;

            await RunSafetyAsync(async () =>
            {
                // As for the other damage report calls of the check-in, only the status is taken
                // from the answer.
                Intervention.Status = (await DamageReportDataAccess.StartDamageReporting(Intervention.Id)).Status;
                UpdateIntervention(Intervention);

                Content = IsTransfer ? "CheckIn_Content_StartCheckInStep_VehiclePresence_Transfer" : "CheckIn_Content_StartCheckInStep_VehiclePresence";
                DisplayType = InterventionValidationDisplayType.Document;
                ButtonType = InterventionValidationButtonType.Step;
            }, nameof(InitializeAsync));
        }

        /// <summary>
        /// Answers the presence question first, then the starting question.
        /// </summary>
        public async Task No()
        {
            if (isVehiclePresent)
            {
                await SetVehicleIsStarted(false);
                return;
            }

            DisplayType = InterventionValidationDisplayType.LoadingOrInterruption;
            await DamageReportDataAccess.SetVehicleIsPresent(Intervention.Id, false);

            if (IsTransfer)
            {
                // The keys are the names of the VehiclesNotPresent values followed by "_Title".
                SegmentedControlItem = new ObservableCollection<SegmentedControlItem>(
                    Enum.GetValues(typeof(VehiclesNotPresent)).Cast<VehiclesNotPresent>()
                        .Select(vehicle => new SegmentedControlItem { Name = vehicle + "_Title", Value = (int)vehicle }));
                SelectedItem = null;

                Content = "CheckIn_Content_StartCheckInStep_VehicleMissing_Transfer";
                ActionButtonText = "InterventionValidation_Action_Validate";
                InputType = InterventionValidationInputType.SegmentedControl;
                ButtonType = InterventionValidationButtonType.Start;
                DisplayType = InterventionValidationDisplayType.Step;
            }
            else
            {
                // With a single vehicle there is no choice to pass on.
                await EndWithMissingVehicle(null);
            }
        }

        public async Task Yes()
        {
            if (isVehiclePresent)
            {
                await SetVehicleIsStarted(true);
                return;
            }

            DisplayType = InterventionValidationDisplayType.LoadingOrInterruption;
            await DamageReportDataAccess.SetVehicleIsPresent(Intervention.Id, true);
            isVehiclePresent = true;

            Title = "CheckIn_Title_CheckStartVehicle";
            Content = "CheckIn_Content_StartCheckInStep_StartVehicle";
            DisplayType = InterventionValidationDisplayType.Document;
        }

        /// <summary>
        /// No report can be made without the vehicle: the report is marked as not generated and
        /// the check-in ends with an error.
        /// </summary>
        private async Task EndWithMissingVehicle(VehiclesNotPresent? vehiclesNotPresent)
        {
            DisplayType = InterventionValidationDisplayType.LoadingOrInterruption;

            ReportDamage reportDamage = await DamageReportDataAccess.SetStatus(Intervention.Id, StatusDamageReport.NoGenerated, vehiclesNotPresent);
            Intervention.Status = reportDamage.Intervention.Status;

            if (OnError != null)
            {
                await OnError(Intervention);
            }
        }

        private async Task SetVehicleIsStarted(bool isStarted)
        {
            DisplayType = InterventionValidationDisplayType.LoadingOrInterruption;
            await DamageReportDataAccess.SetVehicleIsStarted(Intervention.Id, isStarted);

            OnStartCheckInSuccess?.Invoke();
        }

        public delegate void StartCheckInSuccessDelegate();
    }
}
