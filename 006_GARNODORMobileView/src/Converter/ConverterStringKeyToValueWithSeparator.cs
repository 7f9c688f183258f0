using System;
using System.Globalization;
using System.Linq;
using GARNODOR.Mobile.View.Resx;
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Converter
{
    /// <summary>
    /// Comma-separated resource keys ("A,B") to their texts joined with ", "; a key with no entry
    /// is shown as it is.
    /// </summary>
    public class ConverterStringKeyToValueWithSeparator : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string keys) || keys.Length == 0)
            {
                return value;
            }

            return string.Join(", ", keys.Split(',').Select(key => AppResources.ResourceManager.GetString(key.Trim(), AppResources.Culture) ?? key.Trim()));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
