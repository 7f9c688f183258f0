/*
 * Shared state for the check-in steps of an intervention: the intervention being checked, a damage
 * report data access given by the constructor for derived steps to call, and a bindable flag for
 * the damage report view. CleanViewModel resets both bindable values, and derived steps call it
 * before clearing their own fields.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;

namespace GARNODOR.Mobile.View.ViewModel.CheckInStep
{
    /// <summary>
    /// Base of the check-in steps: the intervention checked in, its damage report access, and
    /// whether the damage report replaces the step view.
    /// </summary>
    public abstract class BaseCheckInStep : BaseStep
    {
        private Intervention intervention;
        private bool isDamageReportDisplayed;

        public BaseCheckInStep(INavigationService navigationService, ISettingsService settingsService, IInformationDataAccess informationDataAccess, IDamageReportDataAccess damageReportDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
            DamageReportDataAccess = damageReportDataAccess;
        }

        public IDamageReportDataAccess DamageReportDataAccess { get; }

        public Intervention Intervention
        {
            get => intervention;
            set => Set(ref intervention, value);
        }

        public bool IsDamageReportDisplayed
        {
            get => isDamageReportDisplayed;
            set => Set(ref isDamageReportDisplayed, value);
        }

        /// <summary>
        /// Derived steps call this first from their own override, as DashboardLightStep does.
        /// </summary>
        public override void CleanViewModel()
        {
            Intervention = null;
            IsDamageReportDisplayed = false;
        }
    }
}
