using System;
using System.Globalization;
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Converter
{
    /// <summary>
    /// True when the value is set: not null and, for a string, not empty.
    /// </summary>
    public class ConverterIsNotNullAndNotEmpty : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string text ? !string.IsNullOrEmpty(text) : value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
