/*
 * A header control that hosts a caller-supplied view and fades in its info element shortly after
 * it is built.
 */
using GARNODOR.Entities;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InterventionHeaderView : ContentView
    {
        uint animationDuration = 300;

        public InterventionHeaderView()
        {
            InitializeComponent();
            // DisplayInfo starts here, on the constructing thread, while Wait blocks a pool thread
            // until the fade ends.
            Task.Run(DisplayInfo().Wait);
        }

        public Xamarin.Forms.View InterventionHeaderViewAction
        {
            get { return InterventionHeaderViewActionContainer.Content; }
            set {InterventionHeaderViewActionContainer.Content = value;}
        }

        private async Task DisplayInfo()
        {
            await Task.Delay(300);

            // Opacity is zeroed before showing, so the element doesn't flash at full opacity
            // before fading.
            InterventionInfo.Opacity = 0;
            InterventionInfo.IsVisible = true;
            await InterventionInfo.FadeTo(1, animationDuration);
        }
    }
}
