/*
 * Converts a number into a Thickness whose top side is that number and whose other sides are zero;
 * conversion back is unsupported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Valdeto.Anketa.Converter
{
    public class MarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns null for any target type other than Thickness.
            if (targetType != typeof(Thickness)) return null;
            // For example, 12 gives a top margin of 12, and a null value gives 0.
            return new Thickness(0, System.Convert.ToDouble(value), 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
