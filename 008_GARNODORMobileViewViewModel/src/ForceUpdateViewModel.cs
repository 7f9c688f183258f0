using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;

namespace GARNODOR.Mobile.View.ViewModel
{
    /// <summary>
    /// Update required page; the view opens the store itself and blocks back, and the navigation
    /// service knows the page by this type.
    /// </summary>
    public class ForceUpdateViewModel : BaseViewModel
    {
        public ForceUpdateViewModel(INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
        }

        public override void CleanViewModel()
        {
        }
    }
}
