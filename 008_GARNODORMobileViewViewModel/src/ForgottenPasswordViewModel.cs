/*
 * Sends a forgotten password request for the typed address and reports the result on the page or
 * in a popin. SendForgottenPassword rejects a blank address, clears earlier errors, then calls the
 * server with the trimmed address. A Bad Request answer becomes an error key under the field; any
 * other exception leaves the method for RunSafetyAsync in the command. On success a popin is shown
 * whose close button goes back.
 */
using DaldeZo.Library.WebApi.Client;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Command;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel
{
    /// <summary>
    /// Forgotten password page: sends the address so the server mails a link to change the
    /// password.
    /// </summary>
    public class ForgottenPasswordViewModel : BaseViewModel
    {
        private readonly ILoginDataAccess loginDataAccess;
        private readonly IPopinNavigationService popinNavigationService;

        #region Propriétés

        private string _addressMail;
        public string AddressMail
        {
            get { return _addressMail; }
            set
            {
                Set(ref _addressMail, value);
            }
        }

        /// <summary>
        /// Replaced with a new collection on each change rather than edited, so the view is told
        /// through the property setter.
        /// </summary>
        private ObservableCollection<string> _listErrorText = new ObservableCollection<string>();
        /// <summary>
        /// Resource keys of the errors shown under the address.
        /// </summary>
        public ObservableCollection<string> ListErrorText
        {
            get { return _listErrorText; }
            set
            {
                Set(ref _listErrorText, value);
            }
        }

        /// <summary>
        /// Closing the success popin goes back to the sign-in page.
        /// </summary>
        private IAsyncCommand SuccessCloseCommand =>
            new AsyncCommand(async () => await NavigationService.NavigateBackAsync());

        #endregion Propriétés

        #region Commandes Liées à la Vue

        public ICommand CancelCommand =>
            new RelayCommand(async () => await RunSafetyAsync(NavigationService.NavigateBackAsync, nameof(CancelCommand)));

        public ICommand ForgottenEmailValidateCommand =>
            new RelayCommand(async () => await RunSafetyAsync(SendForgottenPassword, nameof(ForgottenEmailValidateCommand)));

        #endregion Commandes Liées à la Vue

        public ForgottenPasswordViewModel(INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            ILoginDataAccess loginDataAccess,
            IPopinNavigationService popinNavigationService)
            : base(navigationService, settingsService, informationDataAccess)
        {
            this.loginDataAccess = loginDataAccess;
            this.popinNavigationService = popinNavigationService;
        }

        public override void CleanViewModel()
        {
            // Clears the address and errors so the page opens empty next time.
            AddressMail = null;
            ListErrorText = new ObservableCollection<string>();
        }

        private async Task SendForgottenPassword()
        {
            // An address of spaces only counts as empty, so "   " shows the empty error without
            // calling the server.
            if (string.IsNullOrWhiteSpace(AddressMail))
            {
                ListErrorText = new ObservableCollection<string> { "ForgottenPassword_AddressEmptyError" };
                return;
            }

            // Earlier errors are cleared before the call, so a stale message does not stay beside
            // a new result.
            ListErrorText = new ObservableCollection<string>();

            try
            {
                await loginDataAccess.ForgottenPassword(AddressMail.Trim());
            }
            catch (WebApiException webApiException) when (webApiException.StatusCode == HttpStatusCode.BadRequest)
            {
                // No account has this address.
                ListErrorText = new ObservableCollection<string> { "forgottenPassword_Exist" };
                return;
            }

            // Reached only when the call did not throw; the popin gets a close command and no
            // second command.
            await popinNavigationService.PushAsync(SuccessCloseCommand, "Popin_CloseButton", null, "", "PopinSuccessMailSend_PopinTitle", "PopinSuccessMailSend_Label", "Center");
        }
    }
}
