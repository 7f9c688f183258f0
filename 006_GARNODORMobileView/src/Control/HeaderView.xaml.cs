/*
 * Header control with two slots that callers fill with any view. Each property reads and writes
 * the Content of a container named in the XAML, so the slots work only after the constructor's
 * InitializeComponent call.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeaderView : ContentView
    {
        public HeaderView()
        {
            InitializeComponent();
        }

        public Xamarin.Forms.View HeaderViewInformation
        {
            get { return HeaderViewInformationContainer.Content; }
            set { HeaderViewInformationContainer.Content = value; }
        }


        public Xamarin.Forms.View HeaderViewAction
        {
            get { return HeaderViewActionContainer.Content; }
            set { HeaderViewActionContainer.Content = value; }
        }
    }
}
