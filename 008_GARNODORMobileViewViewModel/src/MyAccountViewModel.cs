/*
 * Backs the account menu page: four commands each hand one navigation or sign-out action to the
 * base class's RunSafetyAsync together with the command's own name, and the view model keeps no
 * state of its own beyond the services given to the base class.
 */
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GalaSoft.MvvmLight.Command;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel
{
    /// <summary>
    /// Account menu: about, password change and sign-out.
    /// </summary>
    public class MyAccountViewModel : BaseViewModel
    {
        #region Commandes Liées à la Vue

        /// <summary>
        /// Being expression-bodied, each read of this property, like the three below it, builds a
        /// new RelayCommand.
        /// </summary>
        public ICommand AboutCommand =>
            new RelayCommand(async () => await RunSafetyAsync(async () => await NavigationService.NavigateToAsync<AboutViewModel>(), nameof(AboutCommand)));

        public ICommand ChangePasswordCommand =>
            new RelayCommand(async () => await RunSafetyAsync(async () => await NavigationService.NavigateToAsync<ChangePasswordViewModel>(), nameof(ChangePasswordCommand)));

        public ICommand CloseCommand =>
            new RelayCommand(async () => await RunSafetyAsync(NavigationService.NavigateBackAsync, nameof(CloseCommand)));

        public ICommand LogoutCommand =>
            new RelayCommand(async () => await RunSafetyAsync(Logout, nameof(LogoutCommand)));

        #endregion Commandes Liées à la Vue

        /// <summary>
        /// All three services go straight to the base constructor; nothing is stored here.
        /// </summary>
        public MyAccountViewModel(INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
        }

        public override void CleanViewModel()
        {
        }

        /// <summary>
        /// Forgets the token and the user, then starts again from the sign-in page.
        /// </summary>
        private async Task Logout()
        {
            // Clearing comes before TerminateAsync so the token is already gone when navigation is
            // torn down.
            SettingsService.ClearTokenInformations();
            await NavigationService.TerminateAsync();
        }
    }
}
