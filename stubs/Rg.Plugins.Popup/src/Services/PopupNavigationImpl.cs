// Stand-in for Rg.Plugins.Popup's popup stack: a pushed page joins the application's page tree and
// appears; a removed page disappears and leaves it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    internal class PopupNavigationImpl : IPopupNavigation
    {
        private readonly List<PopupPage> popupStack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => popupStack;

        /// <summary>
        /// The animate argument is ignored and the task is already complete, while Rg.Plugins.Popup
        /// animates the page in and completes the task once it is shown.
        /// </summary>
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (popupStack.Contains(page))
            {
                throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
            }

            // Parented to the main page, so application resources and implicit styles reach it.
            page.Parent = Application.Current?.MainPage;
            popupStack.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            if (popupStack.Count == 0)
            {
                throw new IndexOutOfRangeException("No Page in PopupStack");
            }

            return RemovePageAsync(popupStack[popupStack.Count - 1], animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            if (popupStack.Count == 0)
            {
                throw new IndexOutOfRangeException("No Page in PopupStack");
            }

            foreach (PopupPage page in popupStack.ToList())
            {
                await RemovePageAsync(page, animate);
            }
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (!popupStack.Contains(page))
            {
                throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
            }

            popupStack.Remove(page);
            page.SendDisappearing();
            page.Parent = null;
            return Task.CompletedTask;
        }
    }
}
