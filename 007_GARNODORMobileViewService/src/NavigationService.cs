/*
 * Drives page, modal and popin navigation by mapping each view-model type to a page type.
 * InitializeAsync stores that mapping and opens the login page. Every navigation call then goes
 * through InternalNavigateToAsync: it creates the page, takes its view model from the service
 * provider, pushes the page or replaces the main page, and finally runs the view model's
 * InitializeAsync with the parameter. IsPopInDisplayed is the shared flag that makes back
 * navigation close a popin instead of popping a page. CheckVersion and TerminateAsync reuse this
 * path to show the forced-update modal or to reset to login.
 */
using GARNODOR.Mobile.Model.Error;
using GARNODOR.Mobile.Model.Navigation;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel;
using GARNODOR.Mobile.View.ViewModel.Base;
using DaldeZo.Library.WebApi.Client;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Application = Xamarin.Forms.Application;
using Microsoft.AppCenter.Crashes;
using NavigationPage = Xamarin.Forms.NavigationPage;

namespace GARNODOR.Mobile.View.Service
{
    public class NavigationService : INavigationService
    {
        private readonly IAppVersionService appVersionService;

        /// <summary>
        /// Created with the page as its constructor argument to wrap a new root.
        /// </summary>
        private readonly Type navigationPageType;

        private readonly IPopupNavigation popinNavigation;

        private readonly ISettingsService settingsService;

        /// <summary>
        /// Maps view-model type to page type; it is null until InitializeAsync runs, so no
        /// navigation may happen before that call.
        /// </summary>
        private Dictionary<Type, Type> vvmMappings;

        public NavigationService(ISettingsService settingsService, IPopupNavigation popinNavigation, IAppVersionService appVersionService)
        {
            this.navigationPageType = typeof(NavigationPage);

            this.settingsService = settingsService;
            this.popinNavigation = popinNavigation;
            this.appVersionService = appVersionService;
        }

        public bool IsPopInDisplayed { get; set; }

        public async Task CheckVersion()
        {
            // Runs only in production with internet access. It skips the check when the top modal
            // is already bound to ForceUpdateViewModel, so repeated checks don't stack that modal.
            if (settingsService.IsProduction && settingsService.HasNetworkConnectivity())
            {
                var count = Application.Current.MainPage!.Navigation.ModalStack.Count;
                if (count == 0 ||
                    Application.Current.MainPage!.Navigation.ModalStack[count - 1].BindingContext.GetType() != typeof(ForceUpdateViewModel))
                {
                    try
                    {
                        var isVersionUpdated = await this.appVersionService.CheckVersion();

                        if (!isVersionUpdated)
                        {
                            await this.ModalNavigateToAsync<ForceUpdateViewModel>();
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure, including a store version that can't be fetched or parsed,
                        // is reported to App Center and shows the default error modal.
                        Crashes.TrackError(e);

                        await this.NavigateToExceptionAsync(ErrorType.Default);
                    }
                }
            }
        }

        public async Task InitializeAsync(Dictionary<Type, Type> mappingDictionary)
        {
            this.vvmMappings = mappingDictionary;
            await InternalNavigateToAsync(typeof(LoginViewModel), NavigationType.Page, null);
        }

        public async Task ModalNavigateBackAsync()
        {
            await Xamarin.Forms.Application.Current.MainPage!.Navigation.PopModalAsync();
        }

        public Task ModalNavigateToAsync<TViewModel>() where TViewModel : INavigationBase
        {
            return InternalNavigateToAsync(typeof(TViewModel), NavigationType.Modal, null);
        }

        public Task ModalNavigateToAsync<TViewModel>(object parameter) where TViewModel : INavigationBase
        {
            return InternalNavigateToAsync(typeof(TViewModel), NavigationType.Modal, parameter);
        }

        public async Task NavigateBackAsync()
        {
            if (IsPopInDisplayed)
            {
                await PopinNavigateBackAsync();
            }
            else
            {
                var navigationStack = Application.Current.MainPage!.Navigation.NavigationStack;
                // Cleans the top page's view model before popping it; the cast needs that binding
                // context to be a BaseViewModel.
                var vm = (BaseViewModel)navigationStack[navigationStack.Count - 1].BindingContext;
                vm.CleanViewModel();
                await Application.Current.MainPage!.Navigation.PopAsync();
            }
        }

        public Task NavigateToAsync<TViewModel>() where TViewModel : INavigationBase
        {
            return InternalNavigateToAsync(typeof(TViewModel), NavigationType.Page, null);
        }

        public Task NavigateToAsync<TViewModel>(object parameter) where TViewModel : INavigationBase
        {
            return InternalNavigateToAsync(typeof(TViewModel), NavigationType.Page, parameter);
        }

        public async Task NavigateToExceptionAsync(ErrorType errorType)
        {
            await this.ModalNavigateToAsync<ErrorViewModel>(errorType);
        }

        public Task NavigateToPopinAsync<TViewModel>() where TViewModel : INavigationBase
        {
            return InternalNavigateToAsync(typeof(TViewModel), NavigationType.Popin, null);
        }

        public Task NavigateToPopinAsync<TViewModel>(object parameter) where TViewModel : INavigationBase
        {
            return InternalNavigateToAsync(typeof(TViewModel), NavigationType.Popin, parameter);
        }

        public async Task PopinNavigateBackAsync()
        {
            // The flag is cleared before the pop so NavigateBackAsync won't route here again.
            this.IsPopInDisplayed = false;
            await this.popinNavigation.PopAsync(true);
        }

        public async Task PopToRoot()
        {
            await Application.Current.MainPage!.Navigation.PopToRootAsync();
        }

        public async Task TerminateAsync()
        {
            // Clears the token first so the login page it reopens starts signed out.
            this.ClearToken();
            await this.ClearNavigationStack();
        }

        private async Task ClearNavigationStack()
        {
            if (this.IsPopInDisplayed)
            {
                await this.PopinNavigateBackAsync();
            }

            // A plain Page is not a NavigationPage, so the InitializeAsync call that follows
            // builds a fresh NavigationPage root around the login page instead of pushing onto the
            // old stack.
            Application.Current.MainPage = new Xamarin.Forms.Page();
            await this.InitializeAsync(vvmMappings);
        }

        private void ClearToken()
        {
            this.settingsService.AuthAccessToken = string.Empty;
        }

        private Xamarin.Forms.Page CreateAndBindView(Type viewModelType)
        {
            var pageType = GetPageTypeForViewModel(viewModelType);
            if (pageType == null)
            {
                // Reached only if the mapping holds a null page type; an unknown view model throws
                // KeyNotFoundException in GetPageTypeForViewModel instead.
                throw new Exception($"Mapping type for ${viewModelType} is not a page");
            }

            var page = (Xamarin.Forms.Page)Activator.CreateInstance(pageType)!;
            // The view model comes from Startup.ServiceProvider, so its lifetime follows that
            // registration.
            page.BindingContext = (BaseViewModel)Startup.ServiceProvider.GetService(viewModelType);
            return page;
        }

        private Type GetPageTypeForViewModel(Type viewModelType)
        {
            if (!vvmMappings.ContainsKey(viewModelType))
            {
                throw new KeyNotFoundException($"No map for ${viewModelType} was found on navigation mappings");
            }

            return vvmMappings[viewModelType];
        }

        private async Task InternalNavigateToAsync(Type viewModelType, NavigationType navigationType, object parameter)
        {
            Xamarin.Forms.Page page = CreateAndBindView(viewModelType);

            // InterventionsViewModel always becomes a new root. So does any page when the main
            // page is not a NavigationPage, such as the first login page.
            var current = viewModelType != typeof(InterventionsViewModel) ? Application.Current.MainPage as NavigationPage : null;
            if (current != null)
            {
                switch (navigationType)
                {
                    case NavigationType.Modal:
                        // Modals are pushed on the current page's navigation, while plain pages go
                        // on the NavigationPage stack.
                        await current.CurrentPage.Navigation.PushModalAsync(page);
                        break;
                    case NavigationType.Page:
                        await current.PushAsync(page);
                        break;
                    case NavigationType.Popin:
                        {
                            // NavigateBackAsync and ClearNavigationStack both check this flag; the
                            // page must be a PopupPage for the push.
                            IsPopInDisplayed = true;
                            await popinNavigation.PushAsync(page as PopupPage, true);
                            break;
                        }
                    default:
                        break;
                }
            }
            else
            {
                Application.Current.MainPage = (NavigationPage)Activator.CreateInstance(this.navigationPageType, page)!;
            }

            try
            {
                // Runs after the page is already shown, so view-model setup errors surface on a
                // visible page.
                await (page.BindingContext as BaseViewModel).InitializeAsync(parameter);
            }
            catch (WebApiException apiEx) when (apiEx.StatusCode.Equals(HttpStatusCode.Unauthorized))
            {
                // A 401 signs the user out and returns to login.
                ClearToken();
                await ClearNavigationStack();
            }
            catch (Exception ex)
            {
                // Any other failure, other API errors included, opens the error modal.
                await InternalNavigateToAsync(typeof(ErrorViewModel), NavigationType.Modal, ErrorType.Default);
            }
        }
    }
}
