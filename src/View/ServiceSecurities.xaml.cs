/*
 * Code-behind for a WPF user control with four Xceed data grids, each tied to one of four
 * CbService lists on the main window's Anketa. The ImportExcelN handlers parse the clipboard into
 * rows of string cells with ClipboardHelper. They build one CbService per row by matching each
 * property's display name to a grid column's field name and reading the cell at that column's
 * visible position. Each row is appended to list N, then grid N is refreshed and a message reports
 * whether any cell failed. The button handlers sum cball, cbhran and costpaket over the lists,
 * skipping total rows, and write the sums into Depo: per list into fields ending 1 to 4, or across
 * all four lists into cball, cbhran and valuecb.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Valdeto.Anketa.ViewModel;
using Valdeto.Anketa.Utilites;
using Valdeto.Anketa.Model;
using System.Collections.Generic;
using System.ComponentModel;
using Xceed.Wpf.DataGrid;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// Interaction logic for ServiceSecurities.xaml
    /// </summary>
    public partial class ServiceSecurities : UserControl
    {
        public ServiceSecurities()
        {
            // InitializeComponent builds the XAML tree and assigns _gridCbService1 to
            // _gridCbService4, whose Columns the import handlers use as their layout map; those
            // fields are null before this call.
            this.InitializeComponent();
        }

        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Appends clipboard rows to CbService1, using _gridCbService1's columns to decide which
        /// cell feeds which property. ImportExcel2 to ImportExcel4 repeat this exact sequence for
        /// lists and grids 2 to 4, so a change made here usually has to be made in all four.
        /// </summary>
        private void ImportExcel1_Click(object sender, RoutedEventArgs e)
        {
            // While the main tab has no data context the handler does nothing at all, not even the
            // message at the end.
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                var cont = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                // When rows is null no CbService is added, but the cursor move, the refresh and
                // the completion message below still run.
                List<string[]> rows = ClipboardHelper.ParseClipboardData();
                // Set by any exception caught for any cell of any row, not only failed number
                // parsing; it chooses between the two messages at the end.
                bool badNumber = false;
                if (rows != null)
                {
                    CbService item;
                    foreach (string[] cells in rows)
                    {
                        item = new CbService();
                        // A row with no cells skips the property loop but is still added, as a
                        // CbService with every property at its default.
                        if (cells.Length > 0)
                        {
                            // Properties are enumerated through TypeDescriptor so each has a
                            // DisplayName to compare with a column FieldName. A property with no
                            // matching column keeps its default value.
                            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                            foreach (PropertyDescriptor prop in properties)
                            {
                                // The try is per property. A cell that fails to convert or set
                                // leaves only that property at its default, and the row is still
                                // added. For example, "abc" in an Int32 column leaves that field
                                // at 0, and the message at the end says so.
                                try
                                {
                                    // The cell index is the column's VisiblePosition, not its
                                    // place in Columns, so pasted cells are read in on-screen
                                    // column order. A column at visible position 2 takes cells[2]
                                    // wherever it sits in the collection.
                                    foreach (var col in this._gridCbService1.Columns)
                                    {
                                        if (prop.DisplayName == col.FieldName)
                                        {
                                            // A row shorter than the column's position leaves the
                                            // property at its default without setting badNumber.
                                            // For example, a 3-cell row gives nothing to any
                                            // column at position 3 or higher.
                                            if (cells.Length <= col.VisiblePosition) break;
                                            // Each branch trims the cell and converts it for the
                                            // property's type. The break ends the column scan once
                                            // the matching column has been handled.
                                            if (prop.PropertyType == typeof(string)) { prop.SetValue(item, cells[col.VisiblePosition].Trim()); break; }
                                            if (prop.PropertyType == typeof(Int32)) { prop.SetValue(item, Convert.ToInt32(cells[col.VisiblePosition].Trim())); break; }
                                            if (prop.PropertyType == typeof(Int64)) { prop.SetValue(item, ConverterHelper.ToInt64(cells[col.VisiblePosition].Trim())); break; }
                                            if (prop.PropertyType == typeof(decimal)) { prop.SetValue(item, ConverterHelper.ToDecimal(cells[col.VisiblePosition].Trim())); break; }
                                            // Any other property type receives the trimmed string
                                            // as is. If the setter throws for it, the catch below
                                            // handles it the same way as a failed number.
                                            prop.SetValue(item, cells[col.VisiblePosition].Trim());
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    badNumber = true;
                                }
                            }
                        }
                        // The item is added after the property loop whether or not any cell
                        // failed, so a bad cell never drops a row.
                        cont.AnketaModel.Anketa.CbService1.Add(item);
                    }
                }
                // The count and the view are read through the main window's _Anketa and
                // _AnketaModel, not through cont. When the list has items, its view's current item
                // is moved to the first row.
                if ((Application.Current.MainWindow as MainWindow)._Anketa.CbService1.Count > 0)
                    (Application.Current.MainWindow as MainWindow)._AnketaModel.DataContextCbService1.ItemsSource.MoveCurrentToFirst();
                // Refresh makes the grid re-read its view after the additions, reapplying any sort
                // or filter it has.
                if (this._gridCbService1.ItemsSource is ICollectionView) (this._gridCbService1.ItemsSource as ICollectionView).Refresh();
                // The longer message tells the user that not all numbers were recognized and 0 was
                // written in their place.
                MessageBox.Show(badNumber ? "Импорт завершен. Не все числа распознаны, вместо них записан 0 ..." : "Импорт завершен ...");
            }
        }

        /// <summary>
        /// Same steps as ImportExcel1_Click, with _gridCbService2 giving the column layout and the
        /// rows going to CbService2.
        /// </summary>
        private void ImportExcel2_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                var cont = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                List<string[]> rows = ClipboardHelper.ParseClipboardData();
                bool badNumber = false;
                if (rows != null)
                {
                    CbService item;
                    foreach (string[] cells in rows)
                    {
                        item = new CbService();
                        if (cells.Length > 0)
                        {
                            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                            foreach (PropertyDescriptor prop in properties)
                            {
                                try
                                {
                                    foreach (var col in this._gridCbService2.Columns)
                                    {
                                        if (prop.DisplayName == col.FieldName)
                                        {
                                            // As in the first import, a short row leaves this
                                            // property at its default and is not reported.
                                            if (cells.Length <= col.VisiblePosition) break;
                                            if (prop.PropertyType == typeof(string)) { prop.SetValue(item, cells[col.VisiblePosition].Trim()); break; }
                                            if (prop.PropertyType == typeof(Int32)) { prop.SetValue(item, Convert.ToInt32(cells[col.VisiblePosition].Trim())); break; }
                                            if (prop.PropertyType == typeof(Int64)) { prop.SetValue(item, ConverterHelper.ToInt64(cells[col.VisiblePosition].Trim())); break; }
                                            if (prop.PropertyType == typeof(decimal)) { prop.SetValue(item, ConverterHelper.ToDecimal(cells[col.VisiblePosition].Trim())); break; }
                                            prop.SetValue(item, cells[col.VisiblePosition].Trim());
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    badNumber = true;
                                }
                            }
                        }
                        // Every parsed row lands here, including rows whose cells all failed.
                        cont.AnketaModel.Anketa.CbService2.Add(item);
                    }
                }
                if ((Application.Current.MainWindow as MainWindow)._Anketa.CbService2.Count > 0)
                    (Application.Current.MainWindow as MainWindow)._AnketaModel.DataContextCbService2.ItemsSource.MoveCurrentToFirst();
                if (this._gridCbService2.ItemsSource is ICollectionView) (this._gridCbService2.ItemsSource as ICollectionView).Refresh();
                MessageBox.Show(badNumber ? "Импорт завершен. Не все числа распознаны, вместо них записан 0 ..." : "Импорт завершен ...");
            }
        }

        /// <summary>
        /// Same steps as ImportExcel1_Click, with _gridCbService3 giving the column layout and the
        /// rows going to CbService3.
        /// </summary>
        private void ImportExcel3_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                var cont = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                List<string[]> rows = ClipboardHelper.ParseClipboardData();
                bool badNumber = false;
                if (rows != null)
                {
                    CbService item;
                    foreach (string[] cells in rows)
                    {
                        item = new CbService();
                        if (cells.Length > 0)
                        {
                            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                            foreach (PropertyDescriptor prop in properties)
                            {
                                try
                                {
                                    foreach (var col in this._gridCbService3.Columns)
                                    {
                                        if (prop.DisplayName == col.FieldName)
                                        {
                                            if (cells.Length <= col.VisiblePosition) break;
                                            if (prop.PropertyType == typeof(string)) { prop.SetValue(item, cells[col.VisiblePosition].Trim()); break; }
                                            if (prop.PropertyType == typeof(Int32)) { prop.SetValue(item, Convert.ToInt32(cells[col.VisiblePosition].Trim())); break; }
                                            if (prop.PropertyType == typeof(Int64)) { prop.SetValue(item, ConverterHelper.ToInt64(cells[col.VisiblePosition].Trim())); break; }
                                            if (prop.PropertyType == typeof(decimal)) { prop.SetValue(item, ConverterHelper.ToDecimal(cells[col.VisiblePosition].Trim())); break; }
                                            prop.SetValue(item, cells[col.VisiblePosition].Trim());
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    badNumber = true;
                                }
                            } 
                        }
                        // Rows are appended after any existing items. Importing the same clipboard
                        // twice adds each row twice.
                        cont.AnketaModel.Anketa.CbService3.Add(item);
                    }
                }
                if ((Application.Current.MainWindow as MainWindow)._Anketa.CbService3.Count > 0)
                    (Application.Current.MainWindow as MainWindow)._AnketaModel.DataContextCbService3.ItemsSource.MoveCurrentToFirst();
                if (this._gridCbService3.ItemsSource is ICollectionView) (this._gridCbService3.ItemsSource as ICollectionView).Refresh();
                MessageBox.Show(badNumber ? "Импорт завершен. Не все числа распознаны, вместо них записан 0 ..." : "Импорт завершен ...");
            }
        }

        /// <summary>
        /// Same steps as ImportExcel1_Click, with _gridCbService4 giving the column layout and the
        /// rows going to CbService4.
        /// </summary>
        private void ImportExcel4_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                var cont = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                List<string[]> rows = ClipboardHelper.ParseClipboardData();
                bool badNumber = false;
                if (rows != null)
                {
                    CbService item;
                    foreach (string[] cells in rows)
                    {
                        item = new CbService();
                        if (cells.Length > 0)
                        { 
                            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                            foreach (PropertyDescriptor prop in properties)
                            {
                                try
                                {
                                    foreach (var col in this._gridCbService4.Columns)
                                    {
                                        if (prop.DisplayName == col.FieldName)
                                        {
                                            if (cells.Length <= col.VisiblePosition) break;
                                            if (prop.PropertyType == typeof(string)) { prop.SetValue(item, cells[col.VisiblePosition].Trim()); break; }
                                            if (prop.PropertyType == typeof(Int32)) { prop.SetValue(item, Convert.ToInt32(cells[col.VisiblePosition].Trim())); break; }
                                            if (prop.PropertyType == typeof(Int64)) { prop.SetValue(item, ConverterHelper.ToInt64(cells[col.VisiblePosition].Trim())); break; }
                                            if (prop.PropertyType == typeof(decimal)) { prop.SetValue(item, ConverterHelper.ToDecimal(cells[col.VisiblePosition].Trim())); break; }
                                            prop.SetValue(item, cells[col.VisiblePosition].Trim());
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    badNumber = true;
                                }
                            } 
                        }
                        // Rows are appended in clipboard order, so the first pasted row follows
                        // the last existing item.
                        cont.AnketaModel.Anketa.CbService4.Add(item);
                    }
                }
                if ((Application.Current.MainWindow as MainWindow)._Anketa.CbService4.Count > 0)
                    (Application.Current.MainWindow as MainWindow)._AnketaModel.DataContextCbService4.ItemsSource.MoveCurrentToFirst();
                if (this._gridCbService4.ItemsSource is ICollectionView) (this._gridCbService4.ItemsSource as ICollectionView).Refresh();
                MessageBox.Show(badNumber ? "Импорт завершен. Не все числа распознаны, вместо них записан 0 ..." : "Импорт завершен ...");
            }
        }

        /// <summary>
        /// Sums cball, cbhran and costpaket over CbService1 into Depo's fields ending 1. The sums
        /// replace the Depo values rather than adding to them, so pressing the button twice gives
        /// the same result.
        /// </summary>
        private void _btnAkcii_Click(object sender, RoutedEventArgs e)
        {
            decimal cb = 0;
            decimal cbh = 0;
            decimal value = 0;
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService1)
            {
                // Rows whose lower-cased name contains a total word followed by a space or a colon
                // are skipped, so total lines pasted with the data are not counted twice. 'Итого
                // по акциям' and 'ВСЕГО:' are skipped, but a name that is exactly 'Итого' is
                // counted.
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    // Example: rows with cball 10 and 5, plus a row named 'Итого: ' holding 15,
                    // give cb = 15, not 30.
                    cb += x.cball;
                    cbh += x.cbhran;
                    value += x.costpaket;
                }
            }
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cball1 = cb;
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cbhran1 = cbh;
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.valuecb1 = value;
        }

        /// <summary>
        /// Same sum as _btnAkcii_Click over CbService2, writing Depo's fields ending 2.
        /// </summary>
        private void _btnOblig_Click(object sender, RoutedEventArgs e)
        {
            decimal cb = 0;
            decimal cbh = 0;
            decimal value = 0;
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService2)
            {
                // Same total-row filter as the first list. A name such as 'всего:' in any letter
                // case is skipped.
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    cb += x.cball;
                    cbh += x.cbhran;
                    value += x.costpaket;
                }
            }
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cball2 = cb;
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cbhran2 = cbh;
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.valuecb2 = value;
        }

        /// <summary>
        /// Same sum as _btnAkcii_Click over CbService3, writing Depo's fields ending 3.
        /// </summary>
        private void _btnPay_Click(object sender, RoutedEventArgs e)
        {
            decimal cb = 0;
            decimal cbh = 0;
            decimal value = 0;
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService3)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    cb += x.cball;
                    cbh += x.cbhran;
                    value += x.costpaket;
                }
            }
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cball3 = cb;
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cbhran3 = cbh;
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.valuecb3 = value;
        }

        /// <summary>
        /// Same sum as _btnAkcii_Click over CbService4, writing Depo's fields ending 4.
        /// </summary>
        private void _btnDr_Click(object sender, RoutedEventArgs e)
        {
            decimal cb = 0;
            decimal cbh = 0;
            decimal value = 0;
            // An empty list gives zero for all three sums, and those zeros overwrite whatever Depo
            // held before.
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService4)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    cb += x.cball;
                    cbh += x.cbhran;
                    value += x.costpaket;
                }
            }
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cball4 = cb;
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cbhran4 = cbh;
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.valuecb4 = value;
        }

        /// <summary>
        /// Computes Depo.cball straight from the four lists with the same total-row filter. It does
        /// not read Depo.cball1 to cball4, so it gives the right total even if the per-list buttons
        /// were never pressed.
        /// </summary>
        private void _btnCbAll_Click(object sender, RoutedEventArgs e)
        {
            decimal cball1 = 0;
            decimal cball2 = 0;
            decimal cball3 = 0;
            decimal cball4 = 0;
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService1)
            {
                // An empty list adds 0, so a section with no rows leaves the grand total
                // unchanged.
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    cball1 += x.cball;
                }
            }
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService2)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    cball2 += x.cball;
                }
            }
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService3)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    cball3 += x.cball;
                }
            }
            // The four partial sums are kept apart only to be added in the single assignment after
            // this loop. For example, 10, 0, 5 and 2 give 17.
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService4)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    cball4 += x.cball;
                }
            }
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cball = cball1 + cball2 + cball3 + cball4;
            
        }

        /// <summary>
        /// Same as _btnCbAll_Click but for cbhran, writing the total over all four lists to
        /// Depo.cbhran.
        /// </summary>
        private void _btnCbHran_Click(object sender, RoutedEventArgs e)
        {
            decimal cbhran1 = 0;
            decimal cbhran2 = 0;
            decimal cbhran3 = 0;
            decimal cbhran4 = 0;
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService1)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    cbhran1 += x.cbhran;
                }
            }
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService2)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    cbhran2 += x.cbhran;
                }
            }
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService3)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    cbhran3 += x.cbhran;
                }
            }
            // The fourth list uses the same filter, so total rows in any section are excluded from
            // the grand total.
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService4)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    cbhran4 += x.cbhran;
                }
            }
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cbhran = cbhran1 + cbhran2 + cbhran3 + cbhran4;
        }

        /// <summary>
        /// Same pattern for costpaket, writing the sum over all four lists to Depo.valuecb. For
        /// example, list sums 100, 0, 50 and 25 give 175.
        /// </summary>
        private void _btnCbValue_Click(object sender, RoutedEventArgs e)
        {
            decimal value1 = 0;
            decimal value2 = 0;
            decimal value3 = 0;
            decimal value4 = 0;
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService1)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    value1 += x.costpaket;
                }
            }
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService2)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    value2 += x.costpaket;
                }
            }
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService3)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    value3 += x.costpaket;
                }
            }
            // The last list is summed like the others before the four values are added together.
            foreach (var x in (Application.Current.MainWindow as MainWindow)._Anketa.CbService4)
            {
                if (!x.name.ToLower().Contains("итого ") && !x.name.ToLower().Contains("всего ") && !x.name.ToLower().Contains("итого:") && !x.name.ToLower().Contains("всего:"))
                {
                    value4 += x.costpaket;
                }
            }
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.valuecb = value1 + value2 + value3 + value4;
        }
    }
}
