/*
 * Popup page template that callers fill by assigning a title, a body view, a row of buttons and an
 * animation, each forwarded to an element declared in the XAML part of the class or to the popup
 * base page. The title is a bindable property whose change callback copies it into the title
 * label. A background tap also clears the navigation service's popin-displayed flag when
 * background closing is enabled.
 */
using System.Collections.Generic;
using GARNODOR.Mobile.View.IService;
using GARNODOR.Mobile.View.ViewModel.Base;
using Rg.Plugins.Popup.Interfaces.Animations;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Template
{
    public partial class PopinBasePageTemplate : PopupPage
    {
        public PopinBasePageTemplate()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The getter hands back the live children collection, so adding to or removing from it
        /// changes the displayed buttons directly.
        /// </summary>
        public IList<Xamarin.Forms.View> Buttons
        {
            get
            {
                return ButtonsStack.Children;
            }
            set
            {
                // Clearing first makes assignment replace the whole set of buttons rather than
                // append to it.
                ButtonsStack.Children.Clear();
                foreach (Xamarin.Forms.View btn in value)
                {
                    ButtonsStack.Children.Add(btn);
                }
            }
        }

        /// <summary>
        /// Passes straight through to the Animation property inherited from the popup base page.
        /// </summary>
        public IPopupAnimation PopinAnimation
        {
            get
            {
                return Animation;
            }
            set
            {
                Animation = value;
            }
        }


        public Xamarin.Forms.View PopinContent
        {
            get
            {
                return ContentContainer.Content;
            }
            set
            {
                ContentContainer.Content = value;
            }
        }

        /// <summary>
        /// Registered with a null default and one-way binding; UpdatePopinTitle runs on each value
        /// change.
        /// </summary>
        public static readonly BindableProperty PopinTitleProperty
            = BindableProperty.Create(
                nameof(PopinTitle),
                typeof(string),
                typeof(PopinBasePageTemplate),
                null,
                BindingMode.OneWay,
                null,
                UpdatePopinTitle);

        public string PopinTitle
        {
            get => (string)GetValue(PopinTitleProperty);
            set => SetValue(PopinTitleProperty, value);
        }



        /// <summary>
        /// Closes current popup when user has clicked on a background
        /// </summary>
        /// <returns>True if we should close popup, false otherwise.</returns>
        protected override bool OnBackgroundClicked()
        {

            // The displayed flag is cleared only when background taps are set to close the popup,
            // keeping it in step with the base behaviour.
            if (CloseWhenBackgroundIsClicked)
            {
                ((INavigationService)Startup.ServiceProvider.GetService(typeof(INavigationService))).IsPopInDisplayed = false;
            }
            return base.OnBackgroundClicked();
        }


        private static void UpdatePopinTitle(BindableObject bindable, object oldValue, object newValue)
        {
            PopinBasePageTemplate popin = bindable as PopinBasePageTemplate;
            string text = newValue as string;
            // Copies the new title straight into the label, so the label follows the bound value.
            popin.TitleLabel.Text = text;
        }

    }
}
