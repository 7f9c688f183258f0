/*
 * A two-phase check-in step driven by commands bound to the step view. InitializeAsync takes the
 * intervention from the navigation parameter and sets up the photo phase. The action command
 * uploads the photo and switches the same view to a yes/no question about central locking. The yes
 * and no commands send that answer, then signal the owner through OnDashboardLightSuccess.
 * DisplayType shows the loading state while each server call runs, and failures are left to the
 * base class's guarded runner.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;
using GalaSoft.MvvmLight.Command;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel.CheckInStep
{
    /// <summary>
    /// Second check-in step: a photo of the dashboard lights, then whether the central locking
    /// works.
    /// </summary>
    public class DashboardLightStep : BaseCheckInStep
    {
        private bool actionCommandEnabled;
        private InterventionValidationButtonType buttonType;
        private InterventionValidationInputType inputType;
        private string photo;

        /// <summary>
        /// Set by the owner of the step and invoked only after the central locking answer has been
        /// saved.
        /// </summary>
        public DashboardLightSuccessDelegate OnDashboardLightSuccess { get; set; }

        public DashboardLightStep(INavigationService navigationService,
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

        public ICommand NoCommand => new RelayCommand(async () => await RunSafetyAsync(() => SetCentralization(false), nameof(NoCommand)));

        /// <summary>
        /// The dashboard photo as base64 text; the step goes on only once it is taken.
        /// </summary>
        public string Photo
        {
            get => photo;
            set
            {
                Set(ref photo, value);
                // Recomputed on every set: a null or empty photo disables the action.
                ActionCommandEnabled = !string.IsNullOrEmpty(value);
            }
        }

        public ICommand YesCommand => new RelayCommand(async () => await RunSafetyAsync(() => SetCentralization(true), nameof(YesCommand)));
        #endregion

        /// <summary>
        /// Sends the dashboard photo, then asks about the central locking.
        /// </summary>
        public async Task Action()
        {
            DisplayType = InterventionValidationDisplayType.LoadingOrInterruption;
            // Photo holds base64 text and is decoded to bytes for the upload. If the call throws,
            // DisplayType is left in the loading state here.
            await DamageReportDataAccess.SetTroubleDashboard(Intervention.Id, Convert.FromBase64String(Photo));

            // Same step, second phase: only the title, text and buttons change. The title and
            // content are resource keys.
            Title = "CheckIn_Title_Centralization";
            Content = "CheckIn_Content_CentralizationCheckStep";
            ButtonType = InterventionValidationButtonType.Step;
            DisplayType = InterventionValidationDisplayType.Document;
        }

        public override void CleanViewModel()
        {
            base.CleanViewModel();

            // Cleared after the base reset, which clears the intervention and the damage report
            // flag.
            Photo = null;
        }

        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            // The navigation parameter is expected to be the Intervention, since both server calls
            // read its Id.
            Intervention = parameter as Intervention;

            IsDamageReportDisplayed = false;
            // Empty rather than null, which also keeps the action disabled until a photo is set.
            Photo = string.Empty;

            Title = "CheckIn_Title_CheckDashboardLights";
            Content = "CheckIn_Content_DashboardLightStep_CheckLight";
            ActionButtonText = "InterventionValidation_Action_Next";

            InputType = InterventionValidationInputType.Photo;
            ButtonType = InterventionValidationButtonType.Start;
            DisplayType = InterventionValidationDisplayType.Step;
        }

        /// <summary>
        /// Shared by the yes and no commands; isOperate is the answer recorded for the
        /// intervention.
        /// </summary>
        private async Task SetCentralization(bool isOperate)
        {
            DisplayType = InterventionValidationDisplayType.LoadingOrInterruption;
            await DamageReportDataAccess.SetCentralization(Intervention.Id, isOperate);

            // The owner is notified only after the answer is saved; with no handler set, nothing
            // follows.
            OnDashboardLightSuccess?.Invoke();
        }

        public delegate void DashboardLightSuccessDelegate();
    }
}
