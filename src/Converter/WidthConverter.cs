/*
 * Turns a double into a GridLength for a binding, optionally subtracting the number given as the
 * converter parameter.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows;

namespace Valdeto.Anketa.Converter
{
    public class WidthConverter : IValueConverter
    {
        public WidthConverter ()
        {
            
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any target type other than GridLength gives null.
            if (targetType != typeof(System.Windows.GridLength))
                return null;
            if (parameter != null)
            {
                // For example, value 300 with parameter "20" gives GridLength(280).
                double width = double.Parse(parameter.ToString());
                return new GridLength((Double)value - width);
            }
            return new GridLength((Double)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }




    }
}
