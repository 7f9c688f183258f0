/*
 * Reads and sets the culture that ToastControl uses for resource lookup.
 */
using System.Globalization;

namespace GARNODOR.Mobile.View
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo ci);
    }
}
