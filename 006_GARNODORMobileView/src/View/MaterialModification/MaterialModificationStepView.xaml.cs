/*
 * Code-behind for a StackLayout whose layout and children are declared in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.View.MaterialModification
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MaterialModificationStepView : StackLayout
    {
        public MaterialModificationStepView()
        {
            // Builds the children declared in the paired XAML; without this call the layout stays
            // empty.
            InitializeComponent();
        }
    }
}
