/*
 * Page template with a header slot and a body slot; each property reads and writes the Content of
 * a container declared in the XAML part of this class.
 */
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Template
{
    public partial class HeaderPageTemplate : BasePage
    {
        public HeaderPageTemplate()
        {
            // Builds the XAML-declared containers, so it must run before either slot property is
            // used.
            InitializeComponent();
        }
        public Xamarin.Forms.View PageTemplateHeader
        {
            get
            {
                return PageTemplateHeaderContainer.Content;
            }
            set
            {
                PageTemplateHeaderContainer.Content = value;
            }
        }

        public Xamarin.Forms.View PageTemplateContent
        {
            get
            {
                return PageTemplateContentContainer.Content;
            }
            set
            {
                PageTemplateContentContainer.Content = value;
            }
        }


    }

}
