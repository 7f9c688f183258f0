/*
 * Declares a pop-in stack: push, pop, back, and reading the current pop-in's view model, typed
 * only as object; set-up takes a Type-to-Type map and returns nothing.
 */
using GARNODOR.Mobile.Model.Popin;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GARNODOR.Mobile.View.IService
{
    public interface IPopinNavigationService
    {
        object GetCurrentPopinViewModel();

        void InitializeAsync(Dictionary<Type, Type> mappingDictionary);

        Task PopAsync();

        Task PopinNavigateBackAsync();

        /// <summary>
        /// Every argument is optional: commands and both label collections default to null, keys
        /// and texts to empty strings, text alignment to "Start", Lottie autoplay on, loop off, and
        /// back button not blocked.
        /// </summary>
        Task PushAsync(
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
            ObservableCollection<PopinGenericLabelImageButton> contentsLabelImageButton = null);
    }
}
