/*
 * Fills three lists of CbUchet records (CbUchet1, CbUchet2 and CbUchet3 of the Anketa) from
 * tabular data read off the clipboard, and totals them into Depo. Each import handler parses the
 * clipboard with ClipboardHelper. It builds one CbUchet per row and matches each property's
 * DisplayName to a grid column's FieldName, then reads the cell at that column's VisiblePosition.
 * Each handler appends to its own list and then refreshes its own grid. _btnItogo_Click adds up
 * number and value over all three lists and writes the sums to Depo.cbuchet1 and Depo.cbuchet2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using System.Windows.Controls.Primitives;

using System.Xml.XPath;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.Toolkit;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Printing;
using System.Windows.Xps;
using System.Windows.Xps.Serialization;
using System.Windows.Xps.Packaging;
using System.Windows.Markup;
using System.Reflection;

using Valdeto.Anketa.Model;
using Valdeto.Anketa.ViewModel;
using Valdeto.Anketa.Utilites;

namespace Valdeto.Anketa.View
{
    public partial class ServiceQuantity : UserControl
    {
        public ServiceQuantity()
        {
            InitializeComponent();
        }

        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {

        }

        private void ImportExcel1_Click(object sender, RoutedEventArgs e)
        {
            // The records go to the view model in tabMain's DataContext. With none set, nothing is
            // imported and no message is shown.
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                // A null result skips the import, but the grid refresh and the message below still
                // run.
                List<string[]> rowsList = ClipboardHelper.ParseClipboardData();
                if (rowsList != null)
                {
                    CbUchet cbUchet;
                    foreach (string[] items in rowsList)
                    {
                        // Every parsed row adds one record. A row with no cells still adds a
                        // CbUchet with default values.
                        cbUchet = new CbUchet();
                        if (items.Length > 0)
                        {
                            // Properties are found by TypeDescriptor, so each one is matched by
                            // its DisplayName and not by its member name.
                            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(cbUchet))
                            {
                                // The try wraps the whole column scan for one property. A
                                // conversion or assignment that throws leaves that property at its
                                // default and moves on to the next property.
                                try
                                {
                                    foreach (Column column in _gridCbUchet1.Columns)
                                    {
                                        // The first column whose FieldName equals the DisplayName
                                        // wins. The cell is picked by the column's
                                        // VisiblePosition, so reordering grid columns changes
                                        // which pasted cell feeds which property.
                                        if (prop.DisplayName == column.FieldName)
                                        {
                                            // A row shorter than the matched column's position
                                            // leaves the property unset instead of reading past
                                            // the array.
                                            if (items.Length <= column.VisiblePosition)
                                                break;

                                            // For example, if column "name" sits at position 0 and
                                            // an int column "number" at position 2, the row ["Bond
                                            // X", "", " 15 "] sets name to "Bond X" and number to
                                            // 15.
                                            if (prop.PropertyType == typeof(string))
                                            {
                                                prop.SetValue(cbUchet, items[column.VisiblePosition].Trim());
                                            }
                                            else if (prop.PropertyType == typeof(int))
                                            {
                                                // Convert.ToInt32 throws on blank or non-numeric
                                                // text, and the catch above absorbs it.
                                                prop.SetValue(cbUchet, Convert.ToInt32(items[column.VisiblePosition].Trim()));
                                            }
                                            else if (prop.PropertyType == typeof(Int64))
                                            {
                                                prop.SetValue(cbUchet, ConverterHelper.ToInt64(items[column.VisiblePosition].Trim()));
                                            }
                                            else if (prop.PropertyType == typeof(decimal))
                                            {
                                                prop.SetValue(cbUchet, ConverterHelper.ToDecimal(items[column.VisiblePosition].Trim()));
                                            }
                                            else
                                            {
                                                // Any other property type gets the trimmed text as
                                                // it is. If the property cannot take a string, the
                                                // throw is absorbed by the catch.
                                                prop.SetValue(cbUchet, items[column.VisiblePosition].Trim());
                                            }
                                            break;
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                        anketaViewModel.AnketaModel.Anketa.CbUchet1.Add(cbUchet);
                    }
                }

                // The if covers only the MoveCurrentToFirst line. The braced block after it runs
                // on every pass, whatever the count. The count is read from the main window's
                // _Anketa, not from the view model used above.
                if ((Application.Current.MainWindow as MainWindow)._Anketa.CbUchet1.Count > 0)
                    (Application.Current.MainWindow as MainWindow)._AnketaModel.DataContextCbUchet1.ItemsSource.MoveCurrentToFirst();
                {
                    // Refresh makes the grid show the records added to the underlying list.
                    ICollectionView collectionView = _gridCbUchet1.ItemsSource as ICollectionView;
                    if (collectionView != null) collectionView.Refresh();
                    System.Windows.MessageBox.Show("Импорт завершен ...");
                }
            }
        }

        /// <summary>
        /// Same import as ImportExcel1_Click. Here the columns come from _gridCbUchet2 and the rows
        /// go to CbUchet2.
        /// </summary>
        private void ImportExcel2_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                List<string[]> rowsList = ClipboardHelper.ParseClipboardData();
                if (rowsList != null)
                {
                    CbUchet cbUchet;
                    foreach (string[] items in rowsList)
                    {
                        cbUchet = new CbUchet();
                        if (items.Length > 0)
                        {
                            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(cbUchet))
                            {
                                try
                                {
                                    foreach (Column column in _gridCbUchet2.Columns)
                                    {
                                        if (prop.DisplayName == column.FieldName)
                                        {
                                            // A row too short for this column's position leaves
                                            // the property at its default.
                                            if (items.Length <= column.VisiblePosition)
                                                break;

                                            if (prop.PropertyType == typeof(string))
                                            {
                                                prop.SetValue(cbUchet, items[column.VisiblePosition].Trim());
                                            }
                                            else if (prop.PropertyType == typeof(int))
                                            {
                                                prop.SetValue(cbUchet, Convert.ToInt32(items[column.VisiblePosition].Trim()));
                                            }
                                            else if (prop.PropertyType == typeof(Int64))
                                            {
                                                prop.SetValue(cbUchet, ConverterHelper.ToInt64(items[column.VisiblePosition].Trim()));
                                            }
                                            else if (prop.PropertyType == typeof(decimal))
                                            {
                                                prop.SetValue(cbUchet, ConverterHelper.ToDecimal(items[column.VisiblePosition].Trim()));
                                            }
                                            else
                                            {
                                                prop.SetValue(cbUchet, items[column.VisiblePosition].Trim());
                                            }
                                            break;
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                        // Records are appended, so importing twice keeps both sets of rows.
                        anketaViewModel.AnketaModel.Anketa.CbUchet2.Add(cbUchet);
                    }
                }

                // As in the first import, the braced block below runs whether or not the count is
                // above zero.
                if ((Application.Current.MainWindow as MainWindow)._Anketa.CbUchet2.Count > 0)
                    (Application.Current.MainWindow as MainWindow)._AnketaModel.DataContextCbUchet2.ItemsSource.MoveCurrentToFirst();
                {
                    ICollectionView collectionView = _gridCbUchet2.ItemsSource as ICollectionView;
                    if (collectionView != null) collectionView.Refresh();
                    System.Windows.MessageBox.Show("Импорт завершен ...");
                }
            }
        }

        /// <summary>
        /// Same import as ImportExcel1_Click. Here the columns come from _gridCbUchet3 and the rows
        /// go to CbUchet3.
        /// </summary>
        private void ImportExcel3_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                List<string[]> rowsList = ClipboardHelper.ParseClipboardData();
                if (rowsList != null)
                {
                    CbUchet cbUchet;
                    foreach (string[] items in rowsList)
                    {
                        cbUchet = new CbUchet();
                        if (items.Length > 0)
                        {
                            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(cbUchet))
                            {
                                try
                                {
                                    foreach (Column column in _gridCbUchet3.Columns)
                                    {
                                        if (prop.DisplayName == column.FieldName)
                                        {
                                            // A row too short for this column's position leaves
                                            // the property at its default.
                                            if (items.Length <= column.VisiblePosition)
                                                break;

                                            if (prop.PropertyType == typeof(string))
                                            {
                                                prop.SetValue(cbUchet, items[column.VisiblePosition].Trim());
                                            }
                                            else if (prop.PropertyType == typeof(int))
                                            {
                                                prop.SetValue(cbUchet, Convert.ToInt32(items[column.VisiblePosition].Trim()));
                                            }
                                            else if (prop.PropertyType == typeof(Int64))
                                            {
                                                prop.SetValue(cbUchet, ConverterHelper.ToInt64(items[column.VisiblePosition].Trim()));
                                            }
                                            else if (prop.PropertyType == typeof(decimal))
                                            {
                                                prop.SetValue(cbUchet, ConverterHelper.ToDecimal(items[column.VisiblePosition].Trim()));
                                            }
                                            else
                                            {
                                                prop.SetValue(cbUchet, items[column.VisiblePosition].Trim());
                                            }
                                            break;
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                        // Records are appended after any rows already in CbUchet3.
                        anketaViewModel.AnketaModel.Anketa.CbUchet3.Add(cbUchet);
                    }
                }

                // The braced block below runs whether or not the count is above zero.
                if ((Application.Current.MainWindow as MainWindow)._Anketa.CbUchet3.Count > 0)
                    (Application.Current.MainWindow as MainWindow)._AnketaModel.DataContextCbUchet3.ItemsSource.MoveCurrentToFirst();
                {
                    ICollectionView collectionView = _gridCbUchet3.ItemsSource as ICollectionView;
                    if (collectionView != null) collectionView.Refresh();
                    System.Windows.MessageBox.Show("Импорт завершен ...");
                }
            }
        }

        /// <summary>
        /// Sums over all three lists of the main window's _Anketa. Both Depo fields are
        /// overwritten, not increased.
        /// </summary>
        private void _btnItogo_Click(object sender, RoutedEventArgs e)
        {
            decimal _cbuchet1 = 0;
            decimal _cbuchet2 = 0;
            foreach (CbUchet item in (Application.Current.MainWindow as MainWindow)._Anketa.CbUchet1)
            {
                // A row is left out when its lower-cased name contains either listed word followed
                // by a space or a colon. A name that ends in the bare word with nothing after it
                // is still counted.
                if (!item.name.ToLower().Contains("итого ") && !item.name.ToLower().Contains("всего ") &&
                    !item.name.ToLower().Contains("итого:") && !item.name.ToLower().Contains("всего:"))
                {
                    // number and value are summed as decimals. For example, rows with number 10
                    // and 5 and value 2.5 and 1.5 give 15 and 4.0.
                    _cbuchet1 += item.number;
                    _cbuchet2 += item.value;
                }
            }
            // Same filter and sums for CbUchet2, added to the running totals.
            foreach (CbUchet item in (Application.Current.MainWindow as MainWindow)._Anketa.CbUchet2)
            {
                if (!item.name.ToLower().Contains("итого ") && !item.name.ToLower().Contains("всего ") &&
                    !item.name.ToLower().Contains("итого:") && !item.name.ToLower().Contains("всего:"))
                {
                    _cbuchet1 += item.number;
                    _cbuchet2 += item.value;
                }
            }
            // Same filter and sums for CbUchet3, added to the running totals.
            foreach (CbUchet item in (Application.Current.MainWindow as MainWindow)._Anketa.CbUchet3)
            {
                if (!item.name.ToLower().Contains("итого ") && !item.name.ToLower().Contains("всего ") &&
                    !item.name.ToLower().Contains("итого:") && !item.name.ToLower().Contains("всего:"))
                {
                    _cbuchet1 += item.number;
                    _cbuchet2 += item.value;
                }
            }
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cbuchet1 = _cbuchet1;
            (Application.Current.MainWindow as MainWindow)._Anketa.Depo.cbuchet2 = _cbuchet2;
        }
    }
}
