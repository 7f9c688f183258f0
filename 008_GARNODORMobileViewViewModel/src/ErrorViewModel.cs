using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Error;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GalaSoft.MvvmLight.Command;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel
{
    /// <summary>
    /// Error page opened as a modal with the ErrorType that says what went wrong.
    /// </summary>
    public class ErrorViewModel : BaseViewModel
    {
        private readonly IPhoneDialerService phoneDialerService;

        #region Propriétés

        private string _errorDescription;
        /// <summary>
        /// Resource key of the description.
        /// </summary>
        public string ErrorDescription
        {
            get { return _errorDescription; }
            set
            {
                Set(ref _errorDescription, value);
            }
        }

        private string _errorImage;
        public string ErrorImage
        {
            get { return _errorImage; }
            set
            {
                Set(ref _errorImage, value);
            }
        }

        private string _errorTitle;
        /// <summary>
        /// Resource key of the title.
        /// </summary>
        public string ErrorTitle
        {
            get { return _errorTitle; }
            set
            {
                Set(ref _errorTitle, value);
            }
        }

        private string _supportPhoneNumber;
        /// <summary>
        /// The call button is enabled only when a number is known.
        /// </summary>
        public string SupportPhoneNumber
        {
            get { return _supportPhoneNumber; }
            set
            {
                Set(ref _supportPhoneNumber, value);
            }
        }

        #endregion Propriétés

        #region Commandes Liées à la Vue

        /// <summary>
        /// A RelayCommand, as the PancakeButton it binds to takes one.
        /// </summary>
        public RelayCommand CallSupportCommand =>
            new RelayCommand(() => phoneDialerService.OpenPhoneDialer(SupportPhoneNumber));

        public ICommand CloseCommand =>
            new RelayCommand(async () => await RunSafetyAsync(NavigationService.ModalNavigateBackAsync, nameof(CloseCommand)));

        #endregion Commandes Liées à la Vue

        public ErrorViewModel(INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            IPhoneDialerService phoneDialerService)
            : base(navigationService, settingsService, informationDataAccess)
        {
            this.phoneDialerService = phoneDialerService;
        }

        public override void CleanViewModel()
        {
        }

        /// <summary>
        /// The parameter is the ErrorType to show; the default error is shown without one.
        /// </summary>
        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            ErrorType errorType = parameter as ErrorType ?? ErrorType.Default;

            ErrorTitle = errorType.Title;
            ErrorDescription = errorType.Description;
            ErrorImage = errorType.Image;
            SupportPhoneNumber = SettingsService.SupportPhoneNumber;
        }
    }
}
