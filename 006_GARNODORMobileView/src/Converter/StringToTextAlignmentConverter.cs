using System;
using System.Globalization;
using Xamarin.Forms;

namespace GARNODOR.Mobile.View.Converter
{
    /// <summary>
    /// "Start", "Center" or "End" to the text alignment of that name; anything else gives Start.
    /// </summary>
    public class StringToTextAlignmentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Enum.TryParse(value as string, true, out TextAlignment alignment) ? alignment : TextAlignment.Start;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
