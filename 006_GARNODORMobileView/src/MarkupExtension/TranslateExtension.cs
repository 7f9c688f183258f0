using System;
using GARNODOR.Mobile.View.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.MarkupExtension
{
    /// <summary>
    /// {i18n:Translate Key} or {i18n:Translate Text=Key}: the text of the resource key, or the key
    /// itself when the resources have no such entry.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return string.Empty;
            }

            return AppResources.ResourceManager.GetString(Text, AppResources.Culture) ?? Text;
        }
    }
}
