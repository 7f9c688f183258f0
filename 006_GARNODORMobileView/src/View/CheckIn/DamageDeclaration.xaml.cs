/*
 * Code-behind for a Grid view whose layout comes entirely from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.View.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DamageDeclaration : Grid
    {
        public DamageDeclaration()
        {
            // Builds the XAML-declared children; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
