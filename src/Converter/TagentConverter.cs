/*
 * Converts a fact id into a bool that tells whether the main window's AnketaViewModel links the
 * currently selected Tagent to that id through an entry in Anketa.TagentEmitent. It reads the
 * application's main window and the tab's DataContext directly, so it only works once that window
 * exists. Binding back is not supported.
 */
using System;
using System.Windows.Data;
using Valdeto.Anketa.ViewModel;
using System.Windows;

namespace Valdeto.Anketa.Converter
{
    public class TagentConverter : IValueConverter
    {
        public TagentConverter()
        {
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return false;
            }

            int tragid = 0;
            // An id of 0 or below, or a missing tab DataContext, gives false. For example, value 5
            // with selected Tagent id 3 is true only if some entry has trag_id 3 and fact_id 5.
            if (((int)value) > 0 && ((Application.Current).MainWindow as MainWindow).tabMain.DataContext != null)
            {
                MainWindow Window = ((Application.Current).MainWindow as MainWindow);

                AnketaViewModel viewModel = Window.tabMain.DataContext as AnketaViewModel;

                if (viewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem != null)
                {
                    tragid = (viewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem as Valdeto.Anketa.Model.Tagent).id;
                    for (int i = 0; i < viewModel.AnketaModel.Anketa.TagentEmitent.Count; i++)
                    {
                        if (viewModel.AnketaModel.Anketa.TagentEmitent[i].trag_id == tragid && viewModel.AnketaModel.Anketa.TagentEmitent[i].fact_id == (int)value){ return true; }
                   }
                }
            }
            return false;
        }


        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
