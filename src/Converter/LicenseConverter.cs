/*
 * Turns a LicenseRCB flag set into a bool telling whether the parameter's flags are present, and
 * turns it back by toggling them.
 */
using System;
using System.Windows.Data;
using Valdeto.Anketa.Model;

namespace Valdeto.Anketa.Converter
{
    [ValueConversion(typeof(LicenseRCB), typeof(Boolean))]
    public class LicenseConverter : IValueConverter
    {
        private LicenseRCB target;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || parameter == null) return false;
            target = (LicenseRCB)value;
            return !(((LicenseRCB)parameter & target) == 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || parameter == null) return LicenseRCB.None;
            // Toggles rather than reading the incoming bool, and works on the value cached by the
            // last Convert call.
            target = target ^ ((LicenseRCB)parameter);
            return target;
        }
    }
}
