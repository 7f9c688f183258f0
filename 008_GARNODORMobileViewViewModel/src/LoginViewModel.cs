using DaldeZo.Library.WebApi.Client;
using GARNODOR.BusinessObject;
using GARNODOR.Mobile.Helper;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.WebApi.Client.V2;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel
{
    /// <summary>
    /// Sign-in page: checks the form, signs in, keeps the token and the user, then opens the
    /// interventions list.
    /// </summary>
    public class LoginViewModel : BaseViewModel
    {
        /// <summary>
        /// The web API clients App registers; each one gets the token after sign-in so its later
        /// calls are authorized.
        /// </summary>
        private static readonly System.Type[] WebApiClientTypes =
        {
            typeof(ApplicationUserClient),
            typeof(InterventionClient),
            typeof(HousingActionClient),
            typeof(DamageReportClient),
            typeof(DamageClient),
            typeof(PersonClient),
            typeof(InformationClient),
            typeof(VehicleClient),
            typeof(ValidationInterventionClient),
            typeof(GARNODOR.WebApi.Client.V2.Admin.HousingActionHistoryClient),
            typeof(HistoricCodeValidationInterventionClient),
            typeof(MaterialClient),
            typeof(PhoneOperatorClient)
        };

        private readonly ILoginDataAccess loginDataAccess;
        private readonly IPersonDataAccess personDataAccess;

        #region Propriétés

        private ObservableCollection<string> _listErrorText = new ObservableCollection<string>();
        /// <summary>
        /// Resource keys of the errors shown above the form.
        /// </summary>
        public ObservableCollection<string> ListErrorText
        {
            get { return _listErrorText; }
            set
            {
                Set(ref _listErrorText, value);
            }
        }

        private string _login;
        public string Login
        {
            get { return _login; }
            set
            {
                Set(ref _login, value);
            }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set
            {
                Set(ref _password, value);
            }
        }

        #endregion Propriétés

        #region Commandes Liées à la Vue

        public ICommand ForgottenPasswordCommand =>
            new RelayCommand(async () => await RunSafetyAsync(async () => await NavigationService.NavigateToAsync<ForgottenPasswordViewModel>(), nameof(ForgottenPasswordCommand)));

        public ICommand SignInCommand =>
            new RelayCommand(async () => await RunSafetyAsync(SignIn, nameof(SignInCommand)));

        #endregion Commandes Liées à la Vue

        public LoginViewModel(INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            ILoginDataAccess loginDataAccess,
            IPersonDataAccess personDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
            this.loginDataAccess = loginDataAccess;
            this.personDataAccess = personDataAccess;
        }

        public override void CleanViewModel()
        {
            Login = null;
            Password = null;
            ListErrorText = new ObservableCollection<string>();
        }

        /// <summary>
        /// Every form error is listed at once; the server is asked only when the form is complete.
        /// </summary>
        private async Task SignIn()
        {
            ObservableCollection<string> listErrorText = new ObservableCollection<string>();

            if (string.IsNullOrWhiteSpace(Login))
            {
                listErrorText.Add("Login_LoginEmptyError");
            }

            if (string.IsNullOrEmpty(Password))
            {
                listErrorText.Add("Login_PasswordEmptyError");
            }

            ListErrorText = listErrorText;

            if (listErrorText.Count > 0)
            {
                return;
            }

            string token;
            try
            {
                token = await loginDataAccess.Login(new NetworkCredential(Login.Trim(), Password));
            }
            catch (WebApiException webApiException) when (webApiException.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Wrong login or password: shown on the form rather than signing out.
                ListErrorText = new ObservableCollection<string> { "login_Incorrect" };
                return;
            }

            // The token carries the person and the role; only technicians use the application.
            Tuple<int, RoleType> personAndRole = JWTHelper.DeserializeJWT(JWTHelper.StringToJWT(token));

            if (personAndRole.Item2 != RoleType.Technician)
            {
                ListErrorText = new ObservableCollection<string> { "login_UnauthorizedRoles" };
                return;
            }

            SettingsService.AuthAccessToken = token;

            foreach (System.Type webApiClientType in WebApiClientTypes)
            {
                ((GARNODOR.WebApi.Client.BaseClient)Startup.ServiceProvider.GetService(webApiClientType)).Token = token;
            }

            // The person record does not carry the role (Person fills RoleId only); the role the
            // token grants is kept with the user for the pages that show it.
            Person user = await personDataAccess.Get(personAndRole.Item1);
            user.Role = personAndRole.Item2;
            SettingsService.User = user;

            // The interventions list always becomes the new root page.
            await NavigationService.NavigateToAsync<InterventionsViewModel>();
        }
    }
}
