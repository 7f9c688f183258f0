/*
 * Code-behind for a XAML view built on PancakeView, with its markup compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.View.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DamageReportView : Xamarin.Forms.PancakeView.PancakeView
    {
        public DamageReportView()
        {
            // Builds the elements declared in the paired XAML; without this call the view stays
            // empty.
            InitializeComponent();
        }
    }
}
