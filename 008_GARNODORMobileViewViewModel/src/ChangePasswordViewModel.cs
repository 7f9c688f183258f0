/*
 * Validates and submits a password change for the signed-in user. The change command runs
 * ChangePassword through the base class's guarded runner, which first checks the three fields
 * locally. It then sends a reset request through the login data access and either lists the
 * server's refusal keys or navigates back. Errors are built in a fresh collection and assigned in
 * one step, so the bound list changes once per attempt. CleanViewModel empties the fields and the
 * errors.
 */
using DaldeZo.Library.WebApi.Client;
using GARNODOR.IdentityModel;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel
{
    /// <summary>
    /// Password change of the signed-in technician.
    /// </summary>
    public class ChangePasswordViewModel : BaseViewModel
    {
        private readonly ILoginDataAccess loginDataAccess;

        #region Propriétés

        private ObservableCollection<string> _listErrorText = new ObservableCollection<string>();
        /// <summary>
        /// Resource keys of the errors shown under the form, the server's refusals included.
        /// </summary>
        public ObservableCollection<string> ListErrorText
        {
            get { return _listErrorText; }
            set
            {
                Set(ref _listErrorText, value);
            }
        }

        private string _newPassword;
        public string NewPassword
        {
            get { return _newPassword; }
            set
            {
                Set(ref _newPassword, value);
            }
        }

        private string _newPasswordConfirm;
        public string NewPasswordConfirm
        {
            get { return _newPasswordConfirm; }
            set
            {
                Set(ref _newPasswordConfirm, value);
            }
        }

        private string _oldPassword;
        public string OldPassword
        {
            get { return _oldPassword; }
            set
            {
                Set(ref _oldPassword, value);
            }
        }

        #endregion Propriétés

        #region Commandes Liées à la Vue

        public ICommand ChangePasswordCommand =>
            new RelayCommand(async () => await RunSafetyAsync(ChangePassword, nameof(ChangePasswordCommand)));

        public ICommand CloseCommand =>
            new RelayCommand(async () => await RunSafetyAsync(NavigationService.NavigateBackAsync, nameof(CloseCommand)));

        #endregion Commandes Liées à la Vue

        public ChangePasswordViewModel(INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            ILoginDataAccess loginDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
            this.loginDataAccess = loginDataAccess;
        }

        /// <summary>
        /// Empties the three fields and the errors, so a later visit starts from a blank form.
        /// </summary>
        public override void CleanViewModel()
        {
            OldPassword = null;
            NewPassword = null;
            NewPasswordConfirm = null;
            ListErrorText = new ObservableCollection<string>();
        }

        /// <summary>
        /// Every form error is listed at once; the server is asked only when the form is complete,
        /// and the page closes once it accepts.
        /// </summary>
        private async Task ChangePassword()
        {
            // Collected in a new list and assigned at once, so the page shows every error of this
            // attempt and drops those of the previous one.
            ObservableCollection<string> listErrorText = new ObservableCollection<string>();

            if (string.IsNullOrEmpty(OldPassword))
            {
                listErrorText.Add("ChangePassword_OldPasswordEmptyError");
            }

            if (string.IsNullOrEmpty(NewPassword))
            {
                listErrorText.Add("ChangePassword_NewPasswordEmptyError");
            }

            // The mismatch check runs only when both new fields are filled, so an empty field gets
            // only its own error. Example: old empty, new "abc", confirm "abd" gives the
            // old-password-empty and mismatch errors.
            if (string.IsNullOrEmpty(NewPasswordConfirm))
            {
                listErrorText.Add("ChangePassword_NewPasswordConfirmEmptyError");
            }
            else if (!string.IsNullOrEmpty(NewPassword) && NewPassword != NewPasswordConfirm)
            {
                listErrorText.Add("ChangePassword_NewAndNewConfirmPasswordArentSameError");
            }

            ListErrorText = listErrorText;

            // Any local error stops here, before the server is called.
            if (listErrorText.Count > 0)
            {
                return;
            }

            // Only a 400 that carries named errors is handled here. Any other failure, a 401
            // included, goes up to RunSafetyAsync in the base class.
            try
            {
                await loginDataAccess.ResetPassword(new ResetPasswordModel()
                {
                    OldPassword = OldPassword,
                    NewPassword = NewPassword,
                    NewPasswordConfirm = NewPasswordConfirm
                });
            }
            catch (WebApiException webApiException) when (webApiException.StatusCode == HttpStatusCode.BadRequest && webApiException.Errors.Count > 0)
            {
                // The server names each refusal by a key (PasswordTooShort, PasswordRequiresDigit,
                // ...) that is also the resource key of its message.
                ListErrorText = new ObservableCollection<string>(webApiException.Errors.Keys);
                // The user stays on the page to correct the form, and the typed values are kept.
                return;
            }

            // Reached only when the server accepted the change.
            await NavigationService.NavigateBackAsync();
        }
    }
}
