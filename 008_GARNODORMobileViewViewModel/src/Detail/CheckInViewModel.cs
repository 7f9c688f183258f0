/*
 * Runs a check-in as three steps in a fixed order: start, dashboard lights, then damage check.
 * InitializeAsync wires each step's callbacks and then shows the start step. When a step succeeds,
 * its callback moves CurrentStep to the next step and initializes it with the shared Intervention.
 * When the damage step succeeds, OnCheckInSuccess is raised. Any step that updates the
 * intervention has the update copied into Intervention and forwarded through OnUpdateIntervention.
 * A separate abort popin can mark the damage report as not generated.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.CheckInStep;
using GARNODOR.Mobile.View.ViewModel.Command;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel.Detail
{
    public class CheckInViewModel : BaseViewModel
    {
        #region Declaration

        private readonly IDamageReportDataAccess damageReportDataAccess;
        private readonly IPopinNavigationService popinNavigationService;
        /// <summary>
        /// The step the view shows. It is reassigned by the step callbacks as the check-in moves
        /// forward.
        /// </summary>
        private BaseCheckInStep currentStep;
        private DamageCheckStep damageCheckStep;
        private DashboardLightStep dashboardLightStep;
        /// <summary>
        /// The intervention shared by every step. Step updates replace it, and the abort command
        /// changes only its Status.
        /// </summary>
        private Intervention intervention;
        private StartCheckInStep startCheckInStep;

        #endregion Declaration

        #region Constructor

        public CheckInViewModel(
            INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            StartCheckInStep startCheckInStep,
            DashboardLightStep dashboardLightStep,
            DamageCheckStep damageCheckStep,
            IDamageReportDataAccess damageReportDataAccess,
            IPopinNavigationService popinNavigationService) : base(navigationService, settingsService, informationDataAccess)
        {
            this.startCheckInStep = startCheckInStep;
            this.dashboardLightStep = dashboardLightStep;
            this.damageCheckStep = damageCheckStep;
            this.popinNavigationService = popinNavigationService;
            this.damageReportDataAccess = damageReportDataAccess;
        }

        #endregion Constructor

        #region Property

        public BaseCheckInStep CurrentStep
        {
            get => currentStep;
            set => Set(ref currentStep, value);
        }

        public DamageCheckStep DamageCheckStep
        {
            get => damageCheckStep;
            set => Set(ref damageCheckStep, value);
        }

        public DashboardLightStep DashboardLightStep
        {
            get => dashboardLightStep;
            set => Set(ref dashboardLightStep, value);
        }

        public Intervention Intervention
        {
            get => intervention;
            set => Set(ref intervention, value);
        }

        /// <summary>
        /// Raised once the damage check step succeeds, with Intervention as it stands at that
        /// moment.
        /// </summary>
        public OnCheckInSuccessDelegate OnCheckInSuccess { get; set; }

        /// <summary>
        /// Forwards every intervention a step reports, after it has been stored in Intervention.
        /// </summary>
        public OnUpdateInterventionDelegate OnUpdateIntervention { get; set; }

        public StartCheckInStep StartCheckInStep
        {
            get => startCheckInStep;
            set => Set(ref startCheckInStep, value);
        }

        /// <summary>
        /// Handler for the popin's No answer. It finishes at once and changes nothing.
        /// </summary>
        private ICommand AbortCheckinNoCommand => new AsyncCommand(() => Task.CompletedTask);

        /// <summary>
        /// Handler for the popin's Yes answer. It sets the report status to NoGenerated and copies
        /// only the returned Status onto the existing Intervention object, so holders of that
        /// object see the change. It then closes the popin and passes the intervention to
        /// OnPopinSuccess.
        /// </summary>
        private ICommand AbortCheckinYesCommand => new AsyncCommand(async () =>
        {
            Intervention updateIntervention = (await damageReportDataAccess.SetStatus(Intervention.Id, StatusDamageReport.NoGenerated)).Intervention;
            Intervention.Status = updateIntervention.Status;

            await popinNavigationService.PopAsync();

            await OnPopinSuccess?.Invoke(Intervention);
        });

        #endregion Property

        #region Methods

        public override void CleanViewModel()
        {
            // Rewinds to the start step before cleaning the steps, so the next check-in begins at
            // the first step.
            CurrentStep = StartCheckInStep;

            StartCheckInStep.CleanViewModel();
            DashboardLightStep.CleanViewModel();
            DamageCheckStep.CleanViewModel();

            Cleanup();
        }

        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            // Becomes null when the parameter is not an Intervention, and that null is then passed
            // to the start step.
            Intervention = parameter as Intervention;

            // Callbacks are attached before the first step is initialized, so events raised during
            // its initialization are already handled.
            InitCheckInStep();

            CurrentStep = StartCheckInStep;
            await CurrentStep.InitializeAsync(Intervention);
        }

        public async Task ShowAbortCheckInPopin()
        {
            // Passes the No and Yes commands with their labels, then the title, the content and a
            // position value.
            await popinNavigationService.PushAsync(
                AbortCheckinNoCommand,
                "InterventionValidation_Action_No",
                AbortCheckinYesCommand,
                "InterventionValidation_Action_Yes",
                "CheckIn_AbortCkeckInPopin_Title",
                "CheckIn_AbortCkeckInPopin_Content",
                "Center");
        }

        private void InitCheckInStep()
        {
            InitStartCheckInStep();
            InitDashboardLightStep();
            InitDamageCheckStep();
        }

        private void InitDamageCheckStep()
        {
            // Ends the check-in by reporting the current Intervention to OnCheckInSuccess.
            DamageCheckStep.OnDamageCheckSuccess = () => OnCheckInSuccess?.Invoke(Intervention);
            DamageCheckStep.OnInterventionUpdate = intervention =>
            {
                Intervention = intervention;
                OnUpdateIntervention?.Invoke(intervention);
            };
        }

        private void InitDashboardLightStep()
        {
            // On success, switches the view to the damage check step and starts it with the
            // current intervention.
            DashboardLightStep.OnDashboardLightSuccess = () =>
            {
                CurrentStep = DamageCheckStep;
                CurrentStep.InitializeAsync(Intervention);
            };
            DashboardLightStep.OnInterventionUpdate = intervention =>
            {
                Intervention = intervention;
                OnUpdateIntervention?.Invoke(intervention);
            };
            // Step errors are passed through unchanged to this view model's OnError handler.
            DashboardLightStep.OnError = intervention => OnError?.Invoke(intervention);
        }

        private void InitStartCheckInStep()
        {
            // On success, switches the view to the dashboard light step and starts it with the
            // current intervention.
            StartCheckInStep.OnStartCheckInSuccess = () =>
            {
                CurrentStep = DashboardLightStep;
                CurrentStep.InitializeAsync(Intervention);
            };
            StartCheckInStep.OnInterventionUpdate = intervention =>
            {
                Intervention = intervention;
                OnUpdateIntervention?.Invoke(intervention);
            };
            StartCheckInStep.OnError = intervention => OnError?.Invoke(intervention);
        }

        #endregion Methods

        #region Delegate

        /// <summary>
        /// Signatures of the success and update callbacks that the owner of this view model
        /// assigns.
        /// </summary>
        public delegate void OnCheckInSuccessDelegate(Intervention intervention);

        public delegate void OnUpdateInterventionDelegate(Intervention intervention);

        #endregion Delegate
    }
}
