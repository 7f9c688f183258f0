using System;
using System.Globalization;
using GARNODOR.Mobile.View.Resx;
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Converter
{
    /// <summary>
    /// Resource key to its text; a key with no entry is shown as it is.
    /// </summary>
    public class ConverterStringKeyToValue : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string key) || key.Length == 0)
            {
                return value;
            }

            return AppResources.ResourceManager.GetString(key, AppResources.Culture) ?? key;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
