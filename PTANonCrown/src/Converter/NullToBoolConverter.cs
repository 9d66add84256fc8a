/*
 * A binding converter that reports whether a value is null.
 */
using System.Globalization;
using Microsoft.Maui.Controls;

namespace PTANonCrown.Converter
{
    // Null gives true, anything else false; Invert flips the result.
    public class NullToBoolConverter : IValueConverter
    {
        public bool Invert { get; set; }

        public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Examples: null with Invert false gives true; a plot with Invert true gives (false !=
            // true), which is true.
            return (value == null) != Invert;
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
