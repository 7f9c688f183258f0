using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.View.IService;

namespace GARNODOR.Mobile.View.ViewModel.Base
{
    /// <summary>
    /// Base of the steps shown by InterventionProcess: the title, text and action button text (all
    /// resource keys) and how the step is displayed; a step reports a changed intervention through
    /// UpdateIntervention.
    /// </summary>
    public abstract class BaseStep : BaseViewModel
    {
        private string actionButtonText;
        private string content;
        private InterventionValidationDisplayType displayType;
        private string title;

        public BaseStep(INavigationService navigationService, ISettingsService settingsService, IInformationDataAccess informationDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
        }

        public delegate void OnInterventionUpdateDelegate(Intervention intervention);

        public string ActionButtonText
        {
            get => actionButtonText;
            set => Set(ref actionButtonText, value);
        }

        public string Content
        {
            get => content;
            set => Set(ref content, value);
        }

        public InterventionValidationDisplayType DisplayType
        {
            get => displayType;
            set => Set(ref displayType, value);
        }

        /// <summary>
        /// Called with the intervention each time the step changes it.
        /// </summary>
        public OnInterventionUpdateDelegate OnInterventionUpdate { get; set; }

        public string Title
        {
            get => title;
            set => Set(ref title, value);
        }

        public void UpdateIntervention(Intervention intervention)
        {
            OnInterventionUpdate?.Invoke(intervention);
        }
    }
}
