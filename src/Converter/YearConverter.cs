/*
 * Turns a bound integer year into a label, shifted back by the converter parameter when one is
 * given; conversion is one-way.
 */
using System.Globalization;
using System.Windows.Data;

namespace Valdeto.Anketa.Converter
{
#pragma warning disable 1591

    public class YearConverter : IValueConverter
    {
        public YearConverter()
        {
        }

        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            int DeltaYear = 0;

            if (parameter != null) { DeltaYear = int.Parse(parameter.ToString()); }

            // For example, value 2024 with parameter "1" yields "За 2023г."; value must be a boxed
            // int, and a non-numeric parameter makes int.Parse throw.
            return "За " + ((int)value - DeltaYear).ToString() + "г.";
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }

#pragma warning restore 1591
}
