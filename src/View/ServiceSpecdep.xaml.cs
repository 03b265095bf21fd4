/*
 * Imports pasted clipboard rows into five fund lists. Each ImportExcelN handler builds one Fond
 * per parsed row and appends it to the matching FondN list of the Anketa held by tabMain's
 * DataContext. A property is filled from the cell under the _gridFondN column whose FieldName
 * equals the property's display name, at that column's VisiblePosition. Values are converted by
 * property type, and a failure for one property is swallowed. Each handler then moves its list's
 * view to the first record when the list has any, refreshes the grid's view and shows a completion
 * message. The XTDD import handler has an empty body.
 */
using Valdeto.Anketa.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.DataGrid;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Utilites;
namespace Valdeto.Anketa.View
{
    public partial class ServiceSpecdep : UserControl
    {
        public ServiceSpecdep()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The body is empty, so clicking this button changes no data.
        /// </summary>
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Fills Fond1 from the clipboard using the columns of _gridFond1. Rows are appended, so
        /// pasting the same data twice duplicates it.
        /// </summary>
        private void ImportExcel1_Click( object sender, RoutedEventArgs e )
        {
            // Without a DataContext on tabMain the handler does nothing, not even show the
            // message.
            if ( ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext != null )
            {
                // The view model comes from tabMain's DataContext and is used as an
                // AnketaViewModel. Its Anketa is the one that receives the rows.
                Valdeto.Anketa.ViewModel.AnketaViewModel AnketaViewModel = ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext as Valdeto.Anketa.ViewModel.AnketaViewModel;
                // Each string array is one pasted row. A null result skips straight to the view
                // update and the message.
                List<string[]> res = ClipboardHelper.ParseClipboardData( );
                if ( res != null )
                {
                    foreach ( var item in res )
                    {
                        Valdeto.Anketa.Model.Fond fond = new Valdeto.Anketa.Model.Fond( );
                        // An empty row is not mapped but still appends a default Fond, because the
                        // Add below is outside this check.
                        if ( item.Length > 0 )
                        {
                            // Every Fond property is tried against every column of _gridFond1. A
                            // property with no column of the same FieldName keeps its default.
                            foreach ( PropertyDescriptor prop in TypeDescriptor.GetProperties( fond ) )
                            {
                                // The try wraps a single property, so a bad cell loses only that
                                // value and the other properties of the row are still set.
                                try
                                {
                                    foreach ( Column col in this._gridFond1.Columns )
                                    {
                                        if ( prop.DisplayName == col.FieldName )
                                        {
                                            // Guards the index: a row of 4 cells cannot feed a
                                            // column at VisiblePosition 4 or higher, and that
                                            // property stays unset.
                                            if ( item.Length <= col.VisiblePosition )
                                                break;
                                            if ( prop.PropertyType == typeof( string ) )
                                            {
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( int ) )
                                            {
                                                prop.SetValue( fond, Convert.ToInt32( item[ col.VisiblePosition ].Trim( ) ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( long ) )
                                            {
                                                // Long values go through the ToInt64 extension on
                                                // the trimmed text, while int values above use
                                                // Convert.ToInt32.
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ).ToInt64( ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( decimal ) )
                                            {
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ).ToDecimal( ) );
                                                break;
                                            }
                                            prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ) );
                                            break;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        // The Fond is added even when some or all of its properties failed to
                        // convert.
                        AnketaViewModel.AnketaModel.Anketa.Fond1.Add( fond );
                    }
                }
                // The count is read through the main window's _Anketa, and the rows were added
                // through the view model. The view is moved to the first record only when that
                // Fond1 list has records.
                if ( ( System.Windows.Application.Current.MainWindow as MainWindow )._Anketa.Fond1.Count( ) > 0 )
                    ( System.Windows.Application.Current.MainWindow as MainWindow )._AnketaModel.DataContextFond1.ItemsSource.MoveCurrentToFirst( );
                // Refresh makes the grid re-read its rows. It is skipped when ItemsSource is not
                // an ICollectionView.
                ICollectionView view = this._gridFond1.ItemsSource as ICollectionView;
                if ( view != null )
                    view.Refresh( );
                // Shown whenever a DataContext exists, even if the clipboard gave no rows.
                MessageBox.Show( "Импорт завершен ..." );
            }
        }
        /// <summary>
        /// Same clipboard mapping as ImportExcel1_Click, but the columns come from _gridFond2 and
        /// the records go to Fond2.
        /// </summary>
        private void ImportExcel2_Click(object sender, RoutedEventArgs e)
        {
            if ( ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext != null )
            {
                Valdeto.Anketa.ViewModel.AnketaViewModel AnketaViewModel = ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext as Valdeto.Anketa.ViewModel.AnketaViewModel;
                // Parsed before any row is built. A null result still leads to the refresh and the
                // message below.
                List<string[]> res = ClipboardHelper.ParseClipboardData( );
                if ( res != null )
                {
                    foreach ( var item in res )
                    {
                        Valdeto.Anketa.Model.Fond fond = new Valdeto.Anketa.Model.Fond( );
                        if ( item.Length > 0 )
                        {
                            // TypeDescriptor gives the property name as DisplayName unless a
                            // DisplayName attribute overrides it, so the grid's FieldName values
                            // must equal those display names.
                            foreach ( PropertyDescriptor prop in TypeDescriptor.GetProperties( fond ) )
                            {
                                try
                                {
                                    foreach ( Column col in this._gridFond2.Columns )
                                    {
                                        // The first column whose FieldName matches wins, because
                                        // every branch below ends with break.
                                        if ( prop.DisplayName == col.FieldName )
                                        {
                                            if ( item.Length <= col.VisiblePosition )
                                                break;
                                            if ( prop.PropertyType == typeof( string ) )
                                            {
                                                // Strings are stored trimmed, so a cell "  Fund A "
                                                // becomes "Fund A".
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( int ) )
                                            {
                                                // Convert.ToInt32 throws for text such as "" or
                                                // "12,5", and the catch leaves the property at 0.
                                                prop.SetValue( fond, Convert.ToInt32( item[ col.VisiblePosition ].Trim( ) ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( long ) )
                                            {
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ).ToInt64( ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( decimal ) )
                                            {
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ).ToDecimal( ) );
                                                break;
                                            }
                                            prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ) );
                                            break;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        // Appended to Fond2 of the view model's Anketa. Records already in the
                        // list stay.
                        AnketaViewModel.AnketaModel.Anketa.Fond2.Add( fond );
                    }
                }
                // Skips positioning when Fond2 is empty.
                if ( ( System.Windows.Application.Current.MainWindow as MainWindow )._Anketa.Fond2.Count( ) > 0 )
                    ( System.Windows.Application.Current.MainWindow as MainWindow )._AnketaModel.DataContextFond2.ItemsSource.MoveCurrentToFirst( );
                ICollectionView view = this._gridFond2.ItemsSource as ICollectionView;
                if ( view != null )
                    view.Refresh( );
                MessageBox.Show( "Импорт завершен ..." );
            }
        }
        /// <summary>
        /// Clipboard import that reads the columns of _gridFond3 and appends to Fond3.
        /// </summary>
        private void ImportExcel3_Click(object sender, RoutedEventArgs e)
        {
            if ( ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext != null )
            {
                Valdeto.Anketa.ViewModel.AnketaViewModel AnketaViewModel = ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext as Valdeto.Anketa.ViewModel.AnketaViewModel;
                List<string[]> res = ClipboardHelper.ParseClipboardData( );
                if ( res != null )
                {
                    foreach ( var item in res )
                    {
                        Valdeto.Anketa.Model.Fond fond = new Valdeto.Anketa.Model.Fond( );
                        // A zero-length row goes straight to the Add, giving a Fond with all
                        // defaults.
                        if ( item.Length > 0 )
                        {
                            foreach ( PropertyDescriptor prop in TypeDescriptor.GetProperties( fond ) )
                            {
                                try
                                {
                                    // Column order on screen drives the mapping. If the user drags
                                    // a column from third place to first, it reads item[0] instead
                                    // of item[2].
                                    foreach ( Column col in this._gridFond3.Columns )
                                    {
                                        if ( prop.DisplayName == col.FieldName )
                                        {
                                            // Example: for the row ["A", "10"], a column at
                                            // VisiblePosition 2 gives 2 <= 2. The property is
                                            // skipped instead of indexing past the array.
                                            if ( item.Length <= col.VisiblePosition )
                                                break;
                                            if ( prop.PropertyType == typeof( string ) )
                                            {
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( int ) )
                                            {
                                                prop.SetValue( fond, Convert.ToInt32( item[ col.VisiblePosition ].Trim( ) ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( long ) )
                                            {
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ).ToInt64( ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( decimal ) )
                                            {
                                                // Decimals go through the ToDecimal extension on the
                                                // trimmed text, and any exception it raises is
                                                // caught below.
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ).ToDecimal( ) );
                                                break;
                                            }
                                            // Property types not listed above get the trimmed
                                            // string. Nullable numbers land here, since
                                            // typeof(int?) differs from typeof(int), and a setter
                                            // that rejects the string makes the catch skip the
                                            // property.
                                            prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ) );
                                            break;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        // Added whether or not any cell matched a column.
                        AnketaViewModel.AnketaModel.Anketa.Fond3.Add( fond );
                    }
                }
                // Positions the view on the first Fond3 record only when that list has records.
                if ( ( System.Windows.Application.Current.MainWindow as MainWindow )._Anketa.Fond3.Count( ) > 0 )
                    ( System.Windows.Application.Current.MainWindow as MainWindow )._AnketaModel.DataContextFond3.ItemsSource.MoveCurrentToFirst( );
                // Refreshes only when the grid's ItemsSource is an ICollectionView.
                ICollectionView view = this._gridFond3.ItemsSource as ICollectionView;
                if ( view != null )
                    view.Refresh( );
                MessageBox.Show( "Импорт завершен ..." );
            }
        }

        /// <summary>
        /// Clipboard import that reads the columns of _gridFond4 and appends to Fond4.
        /// </summary>
        private void ImportExcel4_Click(object sender, RoutedEventArgs e)
        {
            if ( ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext != null )
            {
                // When rows are pasted, the code needs tabMain's DataContext to be an
                // AnketaViewModel, because the Add below goes through this variable.
                Valdeto.Anketa.ViewModel.AnketaViewModel AnketaViewModel = ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext as Valdeto.Anketa.ViewModel.AnketaViewModel;
                List<string[]> res = ClipboardHelper.ParseClipboardData( );
                if ( res != null )
                {
                    foreach ( var item in res )
                    {
                        Valdeto.Anketa.Model.Fond fond = new Valdeto.Anketa.Model.Fond( );
                        // Rows of length 0 bypass the property loop.
                        if ( item.Length > 0 )
                        {
                            foreach ( PropertyDescriptor prop in TypeDescriptor.GetProperties( fond ) )
                            {
                                try
                                {
                                    // A Fond property whose display name matches no _gridFond4
                                    // column never enters a branch below.
                                    foreach ( Column col in this._gridFond4.Columns )
                                    {
                                        if ( prop.DisplayName == col.FieldName )
                                        {
                                            // A cell beyond the row's end is not read. The
                                            // property keeps its default, and no exception reaches
                                            // the catch.
                                            if ( item.Length <= col.VisiblePosition )
                                                break;
                                            if ( prop.PropertyType == typeof( string ) )
                                            {
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( int ) )
                                            {
                                                prop.SetValue( fond, Convert.ToInt32( item[ col.VisiblePosition ].Trim( ) ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( long ) )
                                            {
                                                // Example: " 1500 " is trimmed to "1500" before
                                                // ToInt64 converts it.
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ).ToInt64( ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( decimal ) )
                                            {
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ).ToDecimal( ) );
                                                break;
                                            }
                                            // This fallback assigns the raw trimmed text, so it
                                            // relies on the property accepting a string.
                                            prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ) );
                                            break;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        // Fond4 of the view model's Anketa grows by one entry per pasted row,
                        // empty rows included.
                        AnketaViewModel.AnketaModel.Anketa.Fond4.Add( fond );
                    }
                }
                // MoveCurrentToFirst is called only when Fond4 has records.
                if ( ( System.Windows.Application.Current.MainWindow as MainWindow )._Anketa.Fond4.Count( ) > 0 )
                    ( System.Windows.Application.Current.MainWindow as MainWindow )._AnketaModel.DataContextFond4.ItemsSource.MoveCurrentToFirst( );
                // The grid's ItemsSource is refreshed only when it is an ICollectionView.
                ICollectionView view = this._gridFond4.ItemsSource as ICollectionView;
                if ( view != null )
                    view.Refresh( );
                MessageBox.Show( "Импорт завершен ..." );
            }
        }

        /// <summary>
        /// Clipboard import that reads the columns of _gridFond5 and appends to Fond5. It differs
        /// from the other handlers only in this grid and this list.
        /// </summary>
        private void ImportExcel5_Click(object sender, RoutedEventArgs e)
        {
            if ( ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext != null )
            {
                Valdeto.Anketa.ViewModel.AnketaViewModel AnketaViewModel = ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext as Valdeto.Anketa.ViewModel.AnketaViewModel;
                // The rows feeding Fond5. A null result leaves Fond5 unchanged.
                List<string[]> res = ClipboardHelper.ParseClipboardData( );
                if ( res != null )
                {
                    foreach ( var item in res )
                    {
                        Valdeto.Anketa.Model.Fond fond = new Valdeto.Anketa.Model.Fond( );
                        if ( item.Length > 0 )
                        {
                            foreach ( PropertyDescriptor prop in TypeDescriptor.GetProperties( fond ) )
                            {
                                try
                                {
                                    // For each property, the cell index comes from the matching
                                    // _gridFond5 column's VisiblePosition, so the pasted cells
                                    // must follow the grid's current column order.
                                    foreach ( Column col in this._gridFond5.Columns )
                                    {
                                        if ( prop.DisplayName == col.FieldName )
                                        {
                                            // Stops the column search when the row is too short
                                            // for this column, for example a 3-cell row and a
                                            // column at position 5.
                                            if ( item.Length <= col.VisiblePosition )
                                                break;
                                            if ( prop.PropertyType == typeof( string ) )
                                            {
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( int ) )
                                            {
                                                prop.SetValue( fond, Convert.ToInt32( item[ col.VisiblePosition ].Trim( ) ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( long ) )
                                            {
                                                // Conversion errors from ToInt64 are caught per
                                                // property, so one bad number does not stop the row.
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ).ToInt64( ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( decimal ) )
                                            {
                                                // Cells meant for decimal properties are converted
                                                // from the trimmed text by ToDecimal.
                                                prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ).ToDecimal( ) );
                                                break;
                                            }
                                            prop.SetValue( fond, item[ col.VisiblePosition ].Trim( ) );
                                            break;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        // The new Fond is appended to Fond5 after every property has been tried.
                        AnketaViewModel.AnketaModel.Anketa.Fond5.Add( fond );
                    }
                }
                // An empty Fond5 leaves the view's current position unchanged.
                if ( ( System.Windows.Application.Current.MainWindow as MainWindow )._Anketa.Fond5.Count( ) > 0 )
                    ( System.Windows.Application.Current.MainWindow as MainWindow )._AnketaModel.DataContextFond5.ItemsSource.MoveCurrentToFirst( );
                ICollectionView view = this._gridFond5.ItemsSource as ICollectionView;
                if ( view != null )
                    view.Refresh( );
                // Confirms the import once the loop has run or been skipped for a null clipboard
                // result.
                MessageBox.Show( "Импорт завершен ..." );
            }
        }
    }
}
