/*
 * Converts a bound Emitent to its comp_id for WPF bindings; any other value, null included,
 * becomes 0.
 */
using System;
using Valdeto.Anketa.Model;
using System.Windows.Data;
using System.Globalization;

namespace Valdeto.Anketa.Converter
{
    public class EmitentConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is Emitent)
            {
                return (value as Emitent).comp_id;
            }
            else
            {
                // Null input ends up here too, since the is test fails for null.
                return 0;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A binding that writes back through this converter hits this exception.
            throw new NotImplementedException();
        }
        #endregion
    }
}
