/*
 * Fills the ReestrPif list of the current Anketa from two sources. The XTDD import walks the main
 * window's _MainXTDD entries, parses the first ОКУД0420420 entry and turns each
 * Строка_Разд1Таб2_ВладИнвестПаев row into a Reestr. The clipboard import turns each pasted row
 * into a Reestr. It fills a property from the cell under the grid column whose FieldName equals
 * that property's display name, using the column's VisiblePosition as the cell index. Both imports
 * append to the records already there and then position the list view on its first record.
 */
using Valdeto.Anketa.Common;
using Valdeto.Anketa.Utilites;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Serialization;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// Interaction logic for ReestrPif.xaml
    /// </summary>
    public partial class ReestrPif : UserControl
    {
        public ReestrPif()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Imports register rows from the loaded XTDD files. Records are appended, so running the
        /// import twice adds the same rows twice.
        /// </summary>
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
            XTDDHelper.TestMainXTDD(false);
            // Walks the main window's list of XTDD entries. The type and version checks below
            // decide which file gets parsed.
            foreach ( var item in (System.Windows.Application.Current.MainWindow as MainWindow )._MainXTDD )
            {
                if ( item.Type == typeXTDD.ОКУД0420420 )
                {
                    switch ( item.Version )
                    {
                        // This is the only schema version handled. A ОКУД0420420 entry of another
                        // version matches no case, yet the break below still ends the search, so
                        // nothing is imported.
                        case versionXTDD.v_2015_05_06__1_2_89_0:
                        {
                            var xtdd = new Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420( );
                            // ReadXML fills the fresh instance from the entry's file, and the
                            // result is cast back to the schema class before its sections are
                            // read.
                            xtdd = XTDDHelper.ReadXML( item.File, xtdd ) as Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420;
                            // An empty row list leaves ReestrPif unchanged.
                            if ( xtdd.Отчетность.Раздел1_ИнфОРеестрах.Таблица_ИнфОРеестрах.Строка_Разд1Таб2_ВладИнвестПаев.Count > 0 )
                            {
                                foreach ( Строка_Разд1Таб2_ВладИнвестПаев stroka in xtdd.Отчетность.Раздел1_ИнфОРеестрах.Таблица_ИнфОРеестрах.Строка_Разд1Таб2_ВладИнвестПаев )
                                {
                                    // Each row becomes one Reestr. The Кол2, Кол3 and Кол6 values
                                    // are copied as they are, while Кол5 and Кол9 to Кол13 go
                                    // through ToInt64.
                                    Model.Reestr reestrPif = new Model.Reestr( );
                                    reestrPif.region = stroka.Кол2_Разд1Таб2МестоНахождФил;
                                    reestrPif.filial = stroka.Кол3_Разд1Таб2НаименОрганиз;
                                    reestrPif.numregface = stroka.Кол6_Разд1Таб2КолЗарегЛиц;
                                    reestrPif.numfact =  stroka.Кол5_Разд1Таб2ОбщКолРеестров.ToInt64( );
                                    reestrPif.fact50 = stroka.Кол9_Разд1Таб2КолЛицМенее50.ToInt64( );
                                    reestrPif.fact50500 = stroka.Кол10_Разд1Таб2КолЛиц50_500.ToInt64( );
                                    reestrPif.fact500 = stroka.Кол11_Разд1Таб2КолЛицСвыше500.ToInt64( );
                                    reestrPif.numfed = stroka.Кол12_Разд1Таб2РеестрСФедДолейВсего.ToInt64( );
                                    reestrPif.numfed25 = stroka.Кол13_Разд1Таб2РеестрСФедДолейБол25.ToInt64( );
                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.ReestrPif.Add(reestrPif);
                                }
                            }
                            break;
                        }
                    }
                    // Stops at the first ОКУД0420420 entry, so later entries of that type are
                    // never read, even when this one had no rows.
                    break;
                }
            }
            // Moves the view to the first record only when the list has records, so an empty list
            // is left alone.
            if ( (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.ReestrPif.Count( ) > 0 )
                (System.Windows.Application.Current.MainWindow as MainWindow)._AnketaModel.DataContextReestrPif.ItemsSource.MoveCurrentToFirst( );
            // Refresh makes the grid re-read its rows. It is skipped when ItemsSource is not an
            // ICollectionView.
            ICollectionView view = this._gridReestrPif.ItemsSource as ICollectionView;
            if ( view != null )
                view.Refresh( );
            ( System.Windows.Application.Current.MainWindow as MainWindow ).labStatus.Content = "Импорт завершен ...";
        }

        /// <summary>
        /// Appends one Reestr per parsed clipboard row and then reports completion in a message
        /// box.
        /// </summary>
        private void ImportExcel_Click( object sender, RoutedEventArgs e )
        {
            // With no DataContext on tabMain, nothing is imported and no message is shown.
            // Otherwise the DataContext is used as an AnketaViewModel.
            if ( ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext != null )
            {
                Valdeto.Anketa.ViewModel.AnketaViewModel AnketaViewModel = ( System.Windows.Application.Current.MainWindow as MainWindow ).tabMain.DataContext as Valdeto.Anketa.ViewModel.AnketaViewModel;
                // A null result skips the row loop, but the view is still moved to its first
                // record and the message still appears.
                List<string[]> res = ClipboardHelper.ParseClipboardData( );
                if ( res != null )
                {
                    foreach ( var item in res )
                    {
                        Valdeto.Anketa.Model.Reestr reestrPif = new Valdeto.Anketa.Model.Reestr( );
                        // A row with no cells still adds a Reestr with default values, because the
                        // Add below sits outside this check.
                        if ( item.Length > 0 )
                        {
                            // VisiblePosition is the on-screen order of a column. A column shown
                            // third reads item[2], so reordering the grid's columns changes which
                            // pasted cell lands in which property.
                            foreach ( PropertyDescriptor prop in TypeDescriptor.GetProperties( reestrPif ) )
                            {
                                // An exception while converting or setting one property is
                                // swallowed. That property keeps its default and the rest of the
                                // row is still filled.
                                try
                                {
                                    foreach ( Xceed.Wpf.DataGrid.Column col in this._gridReestrPif.Columns )
                                    {
                                        if ( prop.DisplayName == col.FieldName )
                                        {
                                            // Short rows skip the property. For example, with 2
                                            // cells a column at VisiblePosition 2 gives 2 <= 2, so
                                            // nothing is read.
                                            if ( item.Length <= col.VisiblePosition )
                                                break;
                                            // Every branch sets a value and breaks, so only the
                                            // first column with a matching FieldName is used.
                                            if ( prop.PropertyType == typeof( string ) )
                                            {
                                                prop.SetValue( reestrPif, item[ col.VisiblePosition ].Trim( ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( int ) )
                                            {
                                                // Convert.ToInt32 throws on text such as "" or "1
                                                // 000", and the catch then leaves the property at 0.
                                                prop.SetValue( reestrPif, Convert.ToInt32( item[ col.VisiblePosition ].Trim( ) ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( long ) )
                                            {
                                                prop.SetValue( reestrPif, Convert.ToInt64( item[ col.VisiblePosition ].Trim( ) ) );
                                                break;
                                            }
                                            if ( prop.PropertyType == typeof( decimal ) )
                                            {
                                                prop.SetValue( reestrPif, item[ col.VisiblePosition ].Trim( ).ToDecimal( ) );
                                                break;
                                            }
                                            // Property types not listed above, nullable numbers
                                            // included, get the trimmed string. If the setter
                                            // rejects it, the catch skips that property.
                                            prop.SetValue( reestrPif, item[ col.VisiblePosition ].Trim( ) );
                                            break;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        AnketaViewModel.AnketaModel.Anketa.ReestrPif.Add( reestrPif );
                    }
                }
                // Runs even when no row was added.
                AnketaViewModel.AnketaModel.DataContextReestrPif.ItemsSource.MoveCurrentToFirst( );
                MessageBox.Show( "Импорт завершен ..." );
            }
        }
    }
}
