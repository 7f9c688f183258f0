/*
 * View model of the about page. On initialization it reads the application version from the
 * settings service and the year from the device date, exposing both as bindable properties. Its
 * close command navigates back inside the base class's guarded runner.
 */
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GalaSoft.MvvmLight.Command;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel
{
    /// <summary>
    /// About page: version of the application and the current year.
    /// </summary>
    public class AboutViewModel : BaseViewModel
    {
        #region Propriétés

        private string _currentApplicationVersion;
        public string CurrentApplicationVersion
        {
            get { return _currentApplicationVersion; }
            set
            {
                Set(ref _currentApplicationVersion, value);
            }
        }

        private int _currentYear;
        public int CurrentYear
        {
            get { return _currentYear; }
            set
            {
                Set(ref _currentYear, value);
            }
        }

        #endregion Propriétés

        #region Commandes Liées à la Vue

        /// <summary>
        /// A new command is built on each read of the property. The back navigation runs through
        /// RunSafetyAsync, so a failure goes to the base class's error handling.
        /// </summary>
        public ICommand CloseCommand =>
            new RelayCommand(async () => await RunSafetyAsync(NavigationService.NavigateBackAsync, nameof(CloseCommand)));

        #endregion Commandes Liées à la Vue

        public AboutViewModel(INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess)
            : base(navigationService, settingsService, informationDataAccess)
        {
        }

        /// <summary>
        /// Nothing to reset: InitializeAsync rewrites both values on each visit.
        /// </summary>
        public override void CleanViewModel()
        {
        }

        public override async Task InitializeAsync(object parameter)
        {
            // The base initialization runs before the two values are filled in.
            await base.InitializeAsync(parameter);

            CurrentApplicationVersion = SettingsService.GetCurrentApplicationVersion();
            CurrentYear = DateTime.Today.Year;
        }
    }
}
