using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using GARNODOR.Mobile.IDataAccess;
using GARNODOR.Mobile.View.IService;
using GalaSoft.MvvmLight;
using GARNODOR.Mobile.Model.Navigation;

namespace GARNODOR.Mobile.View.ViewModel.Base
{
    public abstract partial class BaseViewModel : ViewModelBase, INavigationBase
    {
        /// <summary>
        /// Backing field for IsBusy; write through the property so the change is raised to
        /// bindings.
        /// </summary>
        private bool isBusy;
        /// <summary>
        /// Backing field for PopinIsBusy; assigning it directly would skip both the change
        /// notification and OnPopinIsBusyChanged.
        /// </summary>
        private bool popinIsBusy;
        private string currentMethodCallingName;

        #region Properties

        /// <summary>
        /// Only declared and stored here; any use is left to the derived view models.
        /// </summary>
        public bool DoSavNeedInterventionValidation { get; set; }

        /// <summary>
        /// Interface with services concerning the API
        /// </summary>
        public IInformationDataAccess InformationDataAccess { get; }

        /// <summary>
        /// Page busy indicator
        /// </summary>
        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                // Set raises PropertyChanged only when the value actually changes.
                Set(ref isBusy, value);
            }
        }

        /// <summary>
        /// Interface with services concerning the navigation
        /// </summary>
        public INavigationService NavigationService { get; }

        /// <summary>
        /// Delegate to change coordinator
        /// </summary>
        public OnChangingCoordinatorDelegate OnChangingCoordinator { get; set; }

        /// <summary>
        /// Page error delegate
        /// </summary>
        public OnErrorDelegate OnError { get; set; }

        /// <summary>
        /// Delegate to hide the popin
        /// </summary>
        public OnHidePopinDelegate OnHidePopin { get; set; }

        /// <summary>
        /// Popin error delegate
        /// </summary>
        public OnPopinErrorDelegate OnPopinError { get; set; }

        /// <summary>
        /// Popin busy indicator change delegate
        /// </summary>
        public OnPopinIsBusyChangedDelegate OnPopinIsBusyChanged { get; set; }
                                                          
        /// <summary>
        /// Popin success delegate
        /// </summary>
        public OnPopinSuccessDelegate OnPopinSuccess { get; set; }

        /// <summary>
        /// Delegate to show a popin
        /// </summary>
        public OnShowPopinDelegate OnShowPopin { get; set; }

        /// <summary>
        /// Page success delegate
        /// </summary>
        public OnSuccessDelegate OnSuccess { get; set; }

        /// <summary>
        /// Popin busy indicator
        /// </summary>
        public bool PopinIsBusy
        {
            get { return popinIsBusy; }
            set
            {
                // Set notifies bindings only when the value differs from the stored one.
                Set(ref popinIsBusy, value);

                // Invoked on every assignment, even when the value is unchanged, so a listener may
                // see repeated calls with the same state. Nothing happens when no handler is
                // attached.
                OnPopinIsBusyChanged?.Invoke();
            }
        }

        /// <summary>
        /// Interface with services concerning the settings of the applications
        /// </summary>
        public ISettingsService SettingsService { get; }
        
        #endregion

        #region Constructors
        
        /// <summary>
        /// Constructor of base view model
        /// </summary>
        /// <param name="navigationService"></param>
        public BaseViewModel(INavigationService navigationService, ISettingsService settingsService, IInformationDataAccess informationDataAccess)
        {
            NavigationService = navigationService;
            SettingsService = settingsService;
            this.InformationDataAccess = informationDataAccess;
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Allow to manage safely popin action doing action in popin.
        /// </summary>
        /// <param name="awaitableTask"></param>
        /// <param name="callerName"></param>
        /// <returns></returns>
        protected async Task RunPopinSafetyAsync(Func<Task> awaitableTask, [CallerMemberName] string callerName = "")
        {
            // The true flag routes busy state and callbacks to the popin variants rather than the
            // page ones.
            await this.RunSafetyCore(awaitableTask, true, callerName);
        }

        /// <summary>
        /// Allow to manage safely action doing action outside popin.
        /// </summary>
        /// <param name="awaitableTask"></param>
        /// <param name="callerName"></param>
        /// <returns></returns>
        protected async Task RunSafetyAsync(Func<Task> awaitableTask, [CallerMemberName] string callerName = "")
        {
            // The false flag targets the page busy indicator and page callbacks.
            await this.RunSafetyCore(awaitableTask, false, callerName);
        }

        /// <summary>
        /// Allow to manage safely action doing action outside popin.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="callerName"></param>
        /// <returns></returns>
        protected async Task RunSafetySync(Action function, [CallerMemberName] string callerName = "")
        {
            // Same page handling as RunSafetyAsync, but for a synchronous action.
            await this.RunSafetyCore(function, false, callerName);
        }
        
        /// <summary>
        /// Method to clean view model.
        /// It assign news instances to the view model properties.
        /// </summary>
        public abstract void CleanViewModel();

        /// <summary>
        /// Action when there is an error
        /// </summary>
        /// <param name="listKeyError"></param>
        public virtual void Error(List<string> listKeyError)
        {
            
        }

        /// <summary>
        /// Method to initialize async
        /// </summary>
        /// <param name="parameter">Parameter passed when you navigate to this base view model</param>
        /// <returns>Task</returns>
        public virtual async Task InitializeAsync(object parameter)
        {
            // The number is fetched at most once per settings store: an already filled value or a
            // lack of connectivity skips the call.
            if (string.IsNullOrEmpty(SettingsService.SupportPhoneNumber) && SettingsService.HasNetworkConnectivity())
            {
                // Any failure is swallowed so that screen initialisation never fails because of
                // this lookup; the number stays empty and another fetch is attempted on the next
                // initialisation.
                try
                {
                    // If the call returns null or empty, the next InitializeAsync will try again.
                    SettingsService.SupportPhoneNumber = await InformationDataAccess.GetSupportPhoneNumber();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Action when there is a success
        /// </summary>
        public virtual void Success() { }

        #endregion

        #region Delegate

        /// <summary>
        /// The callbacks below return Task so the view can await navigation and popin handling;
        /// only the busy change notification is synchronous.
        /// </summary>
        public delegate Task OnChangingCoordinatorDelegate(object parameter);

        public delegate Task OnErrorDelegate(object parameter);

        public delegate Task OnHidePopinDelegate();

        public delegate Task OnPopinErrorDelegate(object parameter);

        /// <summary>
        /// Synchronous so it can be raised from the PopinIsBusy setter.
        /// </summary>
        public delegate void OnPopinIsBusyChangedDelegate();

        public delegate Task OnPopinSuccessDelegate(object parameter);

        public delegate Task OnShowPopinDelegate(Type popinType,object parameters);

        public delegate Task OnSuccessDelegate(object parameter);

        #endregion
    }
}
