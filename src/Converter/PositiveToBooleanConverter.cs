using System;
using System.Windows.Data;
using Valdeto.Anketa.ViewModel;
using System.Windows;

namespace Valdeto.Anketa.Converter
{
    /// <summary>
    /// Turns an int flag into a bool: values above 0 are true, 0 and negatives false. A checked
    /// box writes 1 back, a cleared one 0.
    /// </summary>
    public class PositiveToBooleanConverter : IValueConverter
    {
        public PositiveToBooleanConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Throws when value is null or not a boxed int.
            if (((int)value) > 0)
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return (value is bool && (bool)value) ? 1 : 0;
        }

    }
}
