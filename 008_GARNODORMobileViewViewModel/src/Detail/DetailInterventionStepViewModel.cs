/*
 * Backs a screen of step tiles for one intervention. InitializeAsync takes the intervention as its
 * parameter and, when it gets one, calls ResetTileState, which reads that intervention's
 * damage-report status from the data access. That status sets CheckInStatus. Together with the
 * intervention's type and validation flag, it also decides whether the validation tile is enabled
 * and whether that tile shows closed or unachieved. The check-in and validation commands do no
 * work of their own: they pass the current intervention to the OnCheckIn and
 * OnInterventionValidation delegates that callers assign.
 */
namespace GARNODOR.Mobile.View.ViewModel.Detail
{
    using System.Threading.Tasks;
    using GARNODOR.BusinessObject;
    using GARNODOR.Entities;
    using GARNODOR.Mobile.IDataAccess;
    using GARNODOR.Mobile.Model.Intervention;
    using GARNODOR.Mobile.View.IService;
    using GARNODOR.Mobile.View.ViewModel.Base;
    using GARNODOR.Mobile.View.ViewModel.Command;
    using GalaSoft.MvvmLight.Command;

    public class DetailInterventionStepViewModel : BaseViewModel
    {
        #region Fields
        private InterventionStepState canBusState;
        private string checkInLabel;
        private InterventionStepState checkInState;
        private bool? checkInStatus;
        /// <summary>
        /// Used only to read the damage-report status in SetInterventionValidationState.
        /// </summary>
        private IDamageReportDataAccess damageReportDataAccess;
        private InterventionStepState engineIgnitionState;
        private InterventionStepState geolocationState;
        private InterventionStepState immobilizerState;
        private Intervention intervention;
        private InterventionStepState interventionValidationState;
        private bool? interventionValidationStatus;
        private InterventionStepState openCloseState;
        #endregion Fields

        #region Constructors
        public DetailInterventionStepViewModel(
            INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            IDamageReportDataAccess damageReportDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
            this.damageReportDataAccess = damageReportDataAccess;
            // The five hardware tiles start Unavailable, and nothing in this class changes them
            // afterwards. CheckInState and InterventionValidationState keep their enum default
            // until something else sets them.
            this.ImmobilizerState = InterventionStepState.Unavailable;
            this.OpenCloseState = InterventionStepState.Unavailable;
            this.EngineIgnitionState = InterventionStepState.Unavailable;
            this.CanBusState = InterventionStepState.Unavailable;
            this.GeolocationState = InterventionStepState.Unavailable;
        }
        #endregion

        #region Properties
        public InterventionStepState CanBusState
        {
            get => this.canBusState;

            set => Set(ref this.canBusState, value);
        }

        /// <summary>
        /// A new RelayCommand is built on every read of this property; it runs CheckInSelected
        /// through RunSafetyAsync, passing the command's name.
        /// </summary>
        public RelayCommand CheckInCommand => new RelayCommand(async () => await this.RunSafetyAsync(this.CheckInSelected, nameof(this.CheckInCommand)));

        public string CheckInLabel
        {
            get => this.checkInLabel;

            set => Set(ref this.checkInLabel, value);
        }

        public InterventionStepState CheckInState
        {
            get => this.checkInState;

            set => Set(ref this.checkInState, value);
        }

        public bool? CheckInStatus
        {
            get => this.checkInStatus;

            set => Set(ref this.checkInStatus, value);
        }

        public InterventionStepState EngineIgnitionState
        {
            get => this.engineIgnitionState;

            set => Set(ref this.engineIgnitionState, value);
        }

        public InterventionStepState GeolocationState
        {
            get => this.geolocationState;

            set => Set(ref this.geolocationState, value);
        }

        public InterventionStepState ImmobilizerState
        {
            get => this.immobilizerState;

            set => Set(ref this.immobilizerState, value);
        }

        public Intervention Intervention
        {
            get => this.intervention;

            set => Set(ref this.intervention, value);
        }

        public RelayCommand InterventionValidationCommand =>
            new RelayCommand(async () => await this.RunSafetyAsync(this.InterventionValidationSelected, nameof(this.InterventionValidationCommand)));

        public InterventionStepState InterventionValidationState
        {
            get => this.interventionValidationState;

            set => Set(ref this.interventionValidationState, value);
        }

        public bool? InterventionValidationStatus
        {
            get => this.interventionValidationStatus;

            set => Set(ref this.interventionValidationStatus, value);
        }

        /// <summary>
        /// Both delegates are assigned from outside. CheckInSelected and
        /// InterventionValidationSelected only invoke them and return their task.
        /// </summary>
        public OnCheckInDelegate OnCheckIn { get; set; }

        public OnInterventionValidationDelegate OnInterventionValidation { get; set; }

        public InterventionStepState OpenCloseState
        {
            get => this.openCloseState;

            set => Set(ref this.openCloseState, value);
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Returns the task produced by OnCheckIn for the current Intervention, so awaiting the
        /// command covers the delegate's whole work.
        /// </summary>
        public Task CheckInSelected()
        {
            return this.OnCheckIn?.Invoke(this.Intervention);
        }

        /// <summary>
        /// Holds no cleanup; the fields keep their values until the next InitializeAsync overwrites
        /// them.
        /// </summary>
        public override void CleanViewModel()
        {
        }

        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            // A parameter that is not an Intervention gives null here, and then no label or tile
            // state is computed, so the previous values stay in place.
            this.Intervention = parameter as Intervention;

            if (this.Intervention != null)
            {
                this.CheckInLabel = "DetailIntervention_Tile_CheckIn";

                await this.RunSafetyAsync(async () =>
                {
                    await this.ResetTileState();
                });
            }
        }

        public Task InterventionValidationSelected()
        {
            return this.OnInterventionValidation?.Invoke(this.Intervention);
        }

        /// <summary>
        /// SetInterventionValidationState must run first, because the check below reads the
        /// InterventionValidationState it sets; its check-in result is what this method returns.
        /// </summary>
        public async Task<bool?> ResetTileState()
        {
            var checkInStatus = await this.SetInterventionValidationState();

            if (this.InterventionValidationState == InterventionStepState.Enabled)
            {
                // Only Closed and Unachieved assign a value: Enabled with Closed gives true, and
                // Enabled with Unachieved gives false. For any other status the property keeps
                // what it held before.
                switch (this.Intervention.Status)
                {
                    case InterventionStatus.Closed:
                        this.InterventionValidationStatus = true;
                        break;
                    case InterventionStatus.Unachieved:
                        this.InterventionValidationStatus = false;
                        break;
                }
            }
            else
            {
                this.InterventionValidationStatus = null;
            }

            return checkInStatus;
        }

        /// <summary>
        /// Maps the report status onto CheckInStatus: Null gives false, Draft or Cloture give null,
        /// and Vehicule_recupere gives true. Any other value leaves CheckInStatus unchanged.
        /// </summary>
        private async Task<bool?> SetInterventionValidationState()
        {
            var damageReportStatus = await this.damageReportDataAccess.GetDamageReportStatus(this.Intervention.Id);

            switch (damageReportStatus)
            {
                case StatusDamageReport.Null:
                    this.CheckInStatus = false;
                    break;
                case StatusDamageReport.Draft:
                case StatusDamageReport.Cloture:
                    this.CheckInStatus = null;
                    break;
                case StatusDamageReport.Vehicule_recupere:
                    this.CheckInStatus = true;
                    break;
            }

            // Maintenance enables validation only when the vehicle is recovered and the
            // intervention does not opt out. For example, recovered with
            // NeedInterventionValidation null or true gives Enabled, while recovered with false
            // gives Unavailable.
            if (this.Intervention.Type == InterventionType.Maintenance)
            {
                if (damageReportStatus == StatusDamageReport.Vehicule_recupere
                    && (!this.Intervention.NeedInterventionValidation.HasValue
                        || this.Intervention.NeedInterventionValidation.Value))
                {
                    this.InterventionValidationState = InterventionStepState.Enabled;
                }
                else
                {
                    this.InterventionValidationState = InterventionStepState.Unavailable;
                }
            }
            else
            {
                // Other types also need the recovered status, but SAV is excluded: a recovered
                // Repair gives Enabled, while a recovered SAV gives Unavailable.
                this.InterventionValidationState = damageReportStatus == StatusDamageReport.Vehicule_recupere
                                                        && this.Intervention.Type != InterventionType.SAV
                                                        ? InterventionStepState.Enabled
                                                        : InterventionStepState.Unavailable;
            }

            return this.CheckInStatus;
        }
        #endregion Methods

        #region Delegates
        /// <summary>
        /// Both delegates take the intervention shown on the screen and return the Task that the
        /// selection methods hand back.
        /// </summary>
        public delegate Task OnCheckInDelegate(Intervention intervention);

        public delegate Task OnInterventionValidationDelegate(Intervention intervention);
        #endregion Delegates
    }
}
