using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Process;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;

namespace GARNODOR.Mobile.View.ViewModel.MaterialModification
{
    /// <summary>
    /// Base of the steps shown by ControlProcess: a title (resource key) and which controls are
    /// displayed; a step reports a changed intervention through OnInterventionUpdate.
    /// </summary>
    public abstract class BaseProcessStep : BaseViewModel
    {
        private ProcessDisplayType processDisplayType;
        private string title;

        public BaseProcessStep(INavigationService navigationService, ISettingsService settingsService, IInformationDataAccess informationDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
        }

        public delegate void OnInterventionUpdateDelegate(Intervention intervention);

        public OnInterventionUpdateDelegate OnInterventionUpdate { get; set; }

        public ProcessDisplayType ProcessDisplayType
        {
            get => processDisplayType;
            set => Set(ref processDisplayType, value);
        }

        public string Title
        {
            get => title;
            set => Set(ref title, value);
        }
    }
}
