/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.View.MaterialModification
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListMaterialModificationStepView : ContentView
    {

        /// <summary>
        /// InitializeComponent builds the XAML-declared children; without it the view shows
        /// nothing.
        /// </summary>
        public ListMaterialModificationStepView() => this.InitializeComponent();
        
    }
}
