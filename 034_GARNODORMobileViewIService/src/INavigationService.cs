/*
 * Declares the app's navigation for view models constrained to INavigationBase, on three levels:
 * page stack, modal stack and pop-ins. Each level has a forward call, with or without a parameter
 * object, and a back call. Beside these are a move to an error screen chosen by ErrorType, a pop
 * to root, a version check, a start from a Type-to-Type map and a terminate call, and an
 * IsPopInDisplayed flag that callers can read and set.
 */
using GARNODOR.Mobile.Model.Error;
using GARNODOR.Mobile.Model.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARNODOR.Mobile.View.IService
{
    public interface INavigationService
    {
        bool IsPopInDisplayed { get; set; }

        Task CheckVersion();

        Task InitializeAsync(Dictionary<Type, Type> mappingDictionary);

        Task ModalNavigateBackAsync();

        Task ModalNavigateToAsync<TViewModel>() where TViewModel : INavigationBase;

        Task ModalNavigateToAsync<TViewModel>(object parameter) where TViewModel : INavigationBase;

        Task NavigateBackAsync();

        Task NavigateToAsync<TViewModel>() where TViewModel : INavigationBase;

        Task NavigateToAsync<TViewModel>(object parameter) where TViewModel : INavigationBase;

        Task NavigateToExceptionAsync(ErrorType errorType);

        Task NavigateToPopinAsync<TViewModel>() where TViewModel : INavigationBase;

        Task NavigateToPopinAsync<TViewModel>(object parameter) where TViewModel : INavigationBase;

        Task PopinNavigateBackAsync();

        Task PopToRoot();

        Task TerminateAsync();
    }
}
