using System;
using System.Globalization;
using GARNODOR.Mobile.View.Resx;
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Converter
{
    /// <summary>
    /// Enum value to the text of the resource key named like the value; a name with no entry is
    /// shown as it is.
    /// </summary>
    public class ConverterEnumToValue : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            string key = value.ToString();
            return AppResources.ResourceManager.GetString(key, AppResources.Culture) ?? key;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
