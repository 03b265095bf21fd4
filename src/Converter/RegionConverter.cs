using System;
using System.Globalization;
using System.Windows.Data;
using Valdeto.Anketa.Utilites;

namespace Valdeto.Anketa.Converter
{
    /// <summary>
    /// Shows a region id as the region's name; a typed name is turned back into its id (0 when no
    /// region has that name).
    /// </summary>
    public class RegionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Regions.GetRegionOnID((int)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Regions.GetRegionID((value ?? "").ToString().Trim());
        }
    }
}
