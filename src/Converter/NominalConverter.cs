/*
 * Turns an integer id into a bool by checking it against the Nominal that is current in the main
 * window's tab DataContext. It returns true only when an AnketaViewModel there has a
 * NominalEmitent entry linking that Nominal's id to the given id. The result comes from
 * application-wide UI state, so it depends on which Nominal is current when the binding is
 * evaluated.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows;
using Valdeto.Anketa.ViewModel;
using Valdeto.Anketa.Model;

namespace Valdeto.Anketa.Converter
{
    public class NominalConverter : IValueConverter
    {
        public NominalConverter()
        {
            
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            
            if (value == null)
                return false;

            // Stays 0 until a current Nominal is found; a value of 0 or less skips the search and
            // returns false.
            int nd_id = 0;
            
            //получаем выбранный элемент
            if((int)value > 0)
                if (((System.Windows.Application.Current.MainWindow as MainWindow).tabMain.DataContext != null))
                {
                    AnketaViewModel dc = ((System.Windows.Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel);
                    // For example, a current Nominal with id 7 and a value of 12 return true if
                    // any entry has nd_id 7 and fact_id 12.
                    if (dc.AnketaModel.DataContextNominal.ItemsSource.CurrentItem != null)
                    {
                        //получаем его id
                        nd_id = (dc.AnketaModel.DataContextNominal.ItemsSource.CurrentItem as Nominal).id;
                        //выбираем для выбранного элемента его сделки
                        for (int i = 0; i < dc.AnketaModel.Anketa.NominalEmitent.Count; i++)
                        {
                            //если выбранный элемент содержит выбранного агента, возвращаем true
                            if (dc.AnketaModel.Anketa.NominalEmitent[i].nd_id == nd_id && dc.AnketaModel.Anketa.NominalEmitent[i].fact_id == (int)value)
                                return true;
                        }
                        
                    }
                }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: binding back throws.
            throw new NotImplementedException();
        }




    }
}
