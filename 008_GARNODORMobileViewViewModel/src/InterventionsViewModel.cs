/*
 * Home page of the signed-in technician, with a header from the user in the settings and four tabs
 * of interventions. The constructor creates the tabs once, in the order today, future, past, not
 * planned, and shows today's. LoadDataWithLoader and each tab's pull-to-refresh run
 * LoadInterventions, which fetches every intervention of the technician and replaces the list of
 * each tab according to its start date; the tabs themselves stay, and CleanViewModel only empties
 * their lists. CarouselIndicator is rebuilt from the position of CurrentItem whenever the shown
 * tab changes. Back asks in a popin before calling OnQuitApplication.
 */
using GARNODOR.BusinessObject;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.Model.Intervention;
using GARNODOR.Mobile.Model.Popin;
using GARNODOR.Mobile.Model.User;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Command;
using GARNODOR.Mobile.View.ViewModel.Detail;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.ViewModel
{
    /// <summary>
    /// Home page of the technician: who is signed in, and the interventions in four tabs (today,
    /// future, past, not planned).
    /// </summary>
    public class InterventionsViewModel : BaseViewModel
    {
        private readonly IInterventionDataAccess interventionDataAccess;
        private readonly IPopinNavigationService popinNavigationService;

        /// <summary>
        /// Kept for the life of the view model: loading replaces only their lists, so the
        /// carousel's bindings to the tab objects stay valid.
        /// </summary>
        private readonly TabIntervention todayTab;
        private readonly TabIntervention futureTab;
        private readonly TabIntervention pastTab;
        private readonly TabIntervention notPlannedTab;

        #region Propriétés

        private string _carouselIndicator;
        /// <summary>
        /// One dot per tab, the shown tab filled.
        /// </summary>
        public string CarouselIndicator
        {
            get { return _carouselIndicator; }
            set
            {
                Set(ref _carouselIndicator, value);
            }
        }

        private TabIntervention _currentItem;
        public TabIntervention CurrentItem
        {
            get { return _currentItem; }
            set
            {
                // The indicator follows the shown tab whichever of position or item the carousel
                // updates first.
                if (Set(ref _currentItem, value))
                {
                    UpdateCarouselIndicator();
                }
            }
        }

        private string _firstNameAndNameText;
        public string FirstNameAndNameText
        {
            get { return _firstNameAndNameText; }
            set
            {
                Set(ref _firstNameAndNameText, value);
            }
        }

        private ObservableCollection<TabIntervention> _interventionsByDate;
        public ObservableCollection<TabIntervention> InterventionsByDate
        {
            get { return _interventionsByDate; }
            set
            {
                Set(ref _interventionsByDate, value);
            }
        }

        private bool _isBusyActivityIndicator;
        /// <summary>
        /// Loader shown while the list is loaded when the page appears.
        /// </summary>
        public bool IsBusyActivityIndicator
        {
            get { return _isBusyActivityIndicator; }
            set
            {
                Set(ref _isBusyActivityIndicator, value);
            }
        }

        /// <summary>
        /// Set by the view: closes the application.
        /// </summary>
        public OnQuitApplicationDelegate OnQuitApplication { get; set; }

        private string _role;
        /// <summary>
        /// Resource key of the technician's role.
        /// </summary>
        public string Role
        {
            get { return _role; }
            set
            {
                Set(ref _role, value);
            }
        }

        private Person _technician;
        public Person Technician
        {
            get { return _technician; }
            set
            {
                Set(ref _technician, value);
            }
        }

        private string _technicianBadgeNumber;
        public string TechnicianBadgeNumber
        {
            get { return _technicianBadgeNumber; }
            set
            {
                Set(ref _technicianBadgeNumber, value);
            }
        }

        /// <summary>
        /// Does nothing of its own; it is the cancel or close command of both popins this page
        /// opens.
        /// </summary>
        private IAsyncCommand PopinCloseCommand =>
            new AsyncCommand(() => Task.CompletedTask);

        /// <summary>
        /// Closes the popin, then the application.
        /// </summary>
        private IAsyncCommand QuitApplicationValidateCommand =>
            new AsyncCommand(async () =>
            {
                // The popin is closed before the view is asked to quit.
                await popinNavigationService.PopAsync();
                OnQuitApplication?.Invoke();
            });

        #endregion Propriétés

        #region Commandes Liées à la Vue

        /// <summary>
        /// Takes no parameter and recomputes the dots from CurrentItem.
        /// </summary>
        public ICommand ChangeInterventionTabCommand =>
            new RelayCommand(UpdateCarouselIndicator);

        public ICommand MyAccountCommand =>
            new RelayCommand(async () => await RunSafetyAsync(async () => await NavigationService.NavigateToAsync<MyAccountViewModel>(), nameof(MyAccountCommand)));

        /// <summary>
        /// The tapped intervention is passed as the navigation parameter of the detail page.
        /// </summary>
        public ICommand SelectedInterventionCommand =>
            new RelayCommand<Intervention>(async (intervention) => await RunSafetyAsync(async () => await NavigationService.NavigateToAsync<DetailInterventionViewModel>(intervention), nameof(SelectedInterventionCommand)));

        public ICommand ShowBadgeNumberPopinCommand =>
            new RelayCommand(async () => await RunSafetyAsync(ShowBadgeNumberPopin, nameof(ShowBadgeNumberPopinCommand)));

        #endregion Commandes Liées à la Vue

        public InterventionsViewModel(INavigationService navigationService,
            ISettingsService settingsService,
            IInformationDataAccess informationDataAccess,
            IInterventionDataAccess interventionDataAccess,
            IPopinNavigationService popinNavigationService)
            : base(navigationService, settingsService, informationDataAccess)
        {
            this.interventionDataAccess = interventionDataAccess;
            this.popinNavigationService = popinNavigationService;

            // The empty label key is the title key plus "_NoData", for example
            // "InterventionsList_TodayInterventionsTab_NoData".
            todayTab = CreateTab("InterventionsList_TodayInterventionsTab");
            futureTab = CreateTab("InterventionsList_FutureInterventionsTab");
            pastTab = CreateTab("InterventionsList_PastInterventionsTab");
            notPlannedTab = CreateTab("InterventionsList_NotPlannedInterventionsTab");

            // This order is the carousel order and the order of the dots: today is 0, future 1,
            // past 2, not planned 3.
            InterventionsByDate = new ObservableCollection<TabIntervention> { todayTab, futureTab, pastTab, notPlannedTab };
            // Set after InterventionsByDate, since its setter calls UpdateCarouselIndicator, which
            // reads that collection; here it gives "● ○ ○ ○".
            CurrentItem = todayTab;
        }

        /// <summary>
        /// Back asks whether to quit the application.
        /// </summary>
        public async Task BackNavigationAsync()
        {
            await RunSafetyAsync(async () =>
            {
                await popinNavigationService.PushAsync(PopinCloseCommand,
                                                       "Application_Cancel",
                                                       QuitApplicationValidateCommand,
                                                       "Application_Validate",
                                                       "PopinQuitApplication_PopinTitle",
                                                       "PopinQuitApplication_PopinPrincipalLabel",
                                                       "Center");
            });
        }

        public override void CleanViewModel()
        {
            foreach (TabIntervention tab in InterventionsByDate)
            {
                // The tabs are kept, each with a new empty list, so stale interventions are not
                // shown before the next load.
                tab.InterventionListByTab = new ObservableCollection<Intervention>();
            }
        }

        public override async Task InitializeAsync(object parameter)
        {
            await base.InitializeAsync(parameter);

            Technician = SettingsService.User;

            // Technician is read without a null check, so a user must be in the settings before
            // this page is initialized.
            FirstNameAndNameText = $"{Technician.FirstName} {Technician.Name}";
            Role = UserRoleEnum.FromValue(Technician.Role).Text;
            // Badge numbers are joined with ", ": badges "A1" and "B2" give "A1, B2", and no list
            // gives an empty string.
            TechnicianBadgeNumber = string.Join(", ", (Technician.PersonBadgeNumbers ?? new List<PersonBadgeNumber>()).Select(x => x.BadgeNumber));
        }

        /// <summary>
        /// Called by the view each time it appears, so the list is fresh when coming back from a
        /// detail.
        /// </summary>
        public async Task LoadDataWithLoader()
        {
            // The loader is raised only around this load; a pull-to-refresh uses the tab's own
            // IsRefreshing instead.
            IsBusyActivityIndicator = true;
            await RunSafetyAsync(LoadInterventions);
            IsBusyActivityIndicator = false;
        }

        private TabIntervention CreateTab(string tabTitle)
        {
            TabIntervention tab = new TabIntervention
            {
                TabTitle = tabTitle,
                EmptyListLabel = tabTitle + "_NoData",
                InterventionListByTab = new ObservableCollection<Intervention>()
            };
            // The lambda holds the tab, so the command must keep it alive (RelayCommand holds its
            // target weakly by default).
            tab.RefreshCommand = new RelayCommand(async () => await RefreshTab(tab), true);
            return tab;
        }

        /// <summary>
        /// One call gives every intervention of the technician; each one goes to the tab of its
        /// start date, or to "not planned" when it has none.
        /// </summary>
        private async Task LoadInterventions()
        {
            // A null answer is treated as an empty list, so every tab ends up empty rather than
            // the load failing.
            IList<Intervention> interventions = await interventionDataAccess.GetListInterventionsOfTechnician(SettingsService.User.Id);
            interventions = interventions ?? new List<Intervention>();

            // Read once, so the three date filters compare against the same day even if midnight
            // passes during the load.
            DateTime today = DateTime.Today;

            // Only the date part is compared, so an intervention at 23:30 today goes to today's
            // tab. Each dated intervention matches exactly one of ==, > and <, and undated ones go
            // to not planned, so each appears in one tab only. Today and future are sorted
            // earliest first, past latest first, and not planned keeps the server's order.
            todayTab.InterventionListByTab = new ObservableCollection<Intervention>(interventions.Where(x => x.StartDate.HasValue && x.StartDate.Value.Date == today).OrderBy(x => x.StartDate));
            futureTab.InterventionListByTab = new ObservableCollection<Intervention>(interventions.Where(x => x.StartDate.HasValue && x.StartDate.Value.Date > today).OrderBy(x => x.StartDate));
            pastTab.InterventionListByTab = new ObservableCollection<Intervention>(interventions.Where(x => x.StartDate.HasValue && x.StartDate.Value.Date < today).OrderByDescending(x => x.StartDate));
            notPlannedTab.InterventionListByTab = new ObservableCollection<Intervention>(interventions.Where(x => !x.StartDate.HasValue));
        }

        private async Task RefreshTab(TabIntervention tab)
        {
            // A refresh pulled on one tab reloads all four; only the pulled tab's spinner is reset
            // afterwards.
            await RunSafetyAsync(LoadInterventions, nameof(RefreshTab));
            tab.IsRefreshing = false;
        }

        private async Task ShowBadgeNumberPopin()
        {
            // Each row shows one badge number as it is (a label without value is shown as given
            // when it is no resource key).
            ObservableCollection<PopinGenericLabel> badgeNumbers = new ObservableCollection<PopinGenericLabel>(
                (Technician?.PersonBadgeNumbers ?? new List<PersonBadgeNumber>()).Select(x => new PopinGenericLabel(x.BadgeNumber, "")));

            await popinNavigationService.PushAsync(PopinCloseCommand,
                                                   "Popin_CloseButton",
                                                   null,
                                                   "",
                                                   "Interventions_BadgeNumbers_PopinTitle",
                                                   "",
                                                   "Start",
                                                   "",
                                                   "",
                                                   "",
                                                   "",
                                                   true,
                                                   false,
                                                   false,
                                                   badgeNumbers,
                                                   null);
        }

        private void UpdateCarouselIndicator()
        {
            // IndexOf gives -1 when CurrentItem is not in the collection, and then no dot is
            // filled; for example position 1 gives "○ ● ○ ○".
            int position = InterventionsByDate.IndexOf(CurrentItem);
            CarouselIndicator = string.Join(" ", InterventionsByDate.Select((tab, index) => index == position ? "●" : "○"));
        }

        #region Delegate

        public delegate void OnQuitApplicationDelegate();

        #endregion
    }
}
