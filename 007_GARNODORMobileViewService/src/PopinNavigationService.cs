/*
 * Shows and closes the single generic popin built around PopinGenericViewModel. PushAsync looks up
 * the popin page type in the mapping stored by InitializeAsync. It fills a view model from the
 * service provider with texts, images, animation and commands, then pushes the page on the popup
 * stack. Closing goes through PopAsync, which honours the view model's back-button block. Back
 * requests fall through to the page NavigationService when no popin is open.
 */
using GARNODOR.Mobile.Model.Popin;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel;
using GARNODOR.Mobile.View.ViewModel.Base;
using GARNODOR.Mobile.View.ViewModel.Command;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Service
{
    public class PopinNavigationService : IPopinNavigationService
    {
        private readonly INavigationService navigationService;

        private readonly IPopupNavigation popinNavigation;

        /// <summary>
        /// Set by InitializeAsync; PushAsync cannot resolve the page type before that call.
        /// </summary>
        private Dictionary<Type, Type> vvmPopinMappings;

        public PopinNavigationService(INavigationService navigationService, IPopupNavigation popinNavigation)
        {
            this.navigationService = navigationService;
            this.popinNavigation = popinNavigation;
        }

        public object GetCurrentPopinViewModel()
        {
            // Null when no popup is open or the popup navigation is missing.
            if (popinNavigation?.PopupStack?.Count > 0)
            {
                return popinNavigation.PopupStack[popinNavigation.PopupStack.Count - 1].BindingContext;
            }

            return null;
        }

        public void InitializeAsync(Dictionary<Type, Type> mappingDictionary)
        {
            vvmPopinMappings = mappingDictionary;
        }

        public async Task PopAsync()
        {
            // The blocking flag is read from whatever instance the service provider returns at
            // this moment.
            var vm = (PopinGenericViewModel)Startup.ServiceProvider.GetService(typeof(PopinGenericViewModel));

            // Nothing happens when back is blocked, no view model resolves or the stack is empty.
            // The view model is cleaned only after the pop completes.
            if (vm != null && !vm.IsBackButtonBlocked && popinNavigation.PopupStack.Count > 0)
            {
                await popinNavigation.PopAsync(true);
                vm.CleanViewModel();
            }
        }

        public async Task PopinNavigateBackAsync()
        {
            if (popinNavigation.PopupStack.Count != 0)
            {
                await this.PopAsync();
            }
            else
            {
                // With no popin open, back goes to NavigationService, which pops a page or its own
                // tracked popin.
                await this.navigationService.NavigateBackAsync();
            }
        }

        public async Task PushAsync(
            ICommand cancelCommand = null,
            string cancelTextKey = "",
            ICommand validateCommand = null,
            string validateTextKey = "",
            string titleKey = "",
            string contentKey = "",
            string contentTextAlignment = "Start",
            string entryPlaceholder = "",
            string entryContent = "",
            string imageSource = "",
            string lottieAnimationSource = "",
            bool lottieAnimationAutoPlay = true,
            bool lottieAnimationLoop = false,
            bool isBackButtonBlocked = false,
            ObservableCollection<PopinGenericLabel> contents = null,
            ObservableCollection<PopinGenericLabelImageButton> contentsLabelImageButton = null)
        {
            // If a popin is already open, this call only closes it and pushes nothing new; a
            // second call is needed to show the new one.
            if (popinNavigation.PopupStack.Count != 0)
            {
                await this.PopinNavigateBackAsync();
            }
            else
            {
                var popinPageType = this.GetPopinTypeForViewModel(typeof(PopinGenericViewModel));

                var page = (Xamarin.Forms.Page)Activator.CreateInstance(popinPageType)!;

                var popinGenericViewModel = (PopinGenericViewModel)Startup.ServiceProvider.GetService(typeof(PopinGenericViewModel));

                popinGenericViewModel.TitleKey = titleKey;
                popinGenericViewModel.ContentKey = contentKey;
                popinGenericViewModel.ContentTextAlignment = contentTextAlignment;
                popinGenericViewModel.EntryPlaceholder = entryPlaceholder;
                popinGenericViewModel.ImageSource = imageSource;
                popinGenericViewModel.LottieAnimationSource = lottieAnimationSource;
                popinGenericViewModel.LottieAnimationAutoPlay = lottieAnimationAutoPlay;
                popinGenericViewModel.LottieAnimationLoop = lottieAnimationLoop;
                popinGenericViewModel.Contents = contents;
                popinGenericViewModel.ContentsLabelImageButton = contentsLabelImageButton;
                // Commands that don't implement IAsyncCommand become null through the as casts.
                popinGenericViewModel.CancelButtonCommand = cancelCommand as IAsyncCommand;
                popinGenericViewModel.CancelTextKey = cancelTextKey;
                popinGenericViewModel.ValidateButtonCommand = validateCommand as IAsyncCommand;
                // Set after the validate command, whose CanExecute its setter reads.
                popinGenericViewModel.EntryContent = entryContent;
                popinGenericViewModel.ValidateTextKey = validateTextKey;
                popinGenericViewModel.IsBackButtonBlocked = isBackButtonBlocked;

                // The view model is initialized before binding and before the page is pushed.
                await popinGenericViewModel.InitializeAsync(null);

                page.BindingContext = popinGenericViewModel;
                PopupPage pageToDisplay = page as PopupPage;
                // A blocked popin can't be dismissed by tapping the background either, which
                // matches the back-button block checked in PopAsync.
                pageToDisplay!.CloseWhenBackgroundIsClicked = !isBackButtonBlocked;

                await popinNavigation.PushAsync(pageToDisplay, true);
            }
        }

        private Type GetPopinTypeForViewModel(Type popinViewModelType)
        {
            // Only PopinGenericViewModel is ever looked up here.
            if (!vvmPopinMappings.ContainsKey(popinViewModelType))
            {
                throw new KeyNotFoundException($"No map for ${popinViewModelType} was found on navigation mappings");
            }

            return vvmPopinMappings[popinViewModelType];
        }
    }
}
