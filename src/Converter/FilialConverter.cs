/*
 * Turns a numeric id into a flag for binding. It is true only when the id is positive and equals
 * the id of the current item in the filial list of the view model behind the main window's tab.
 */
using Valdeto.Anketa.ViewModel;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Valdeto.Anketa.Converter
{
    public class FilialConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return false;

            // This stays 0 when the tab has no data context or the list has no current item. Only
            // positive ids can match, so the result is then false.
            int currentfilial = 0;
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel avm = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                if (avm.AnketaModel.DataContextFilial.ItemsSource.CurrentItem != null)
                    currentfilial = (avm.AnketaModel.DataContextFilial.ItemsSource.CurrentItem as Model.Filial).id;
            }

            if ((int)value > 0)
            {
                if ((int)value == currentfilial)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Supports one-way binding only.
            throw new NotSupportedException();
        }
    }
}
