/*
 * Backs a WPF user control whose two click handlers append registry rows to the main window's
 * Anketa data. One handler walks the XTDD report list held by the main window and takes the first
 * entry of type ОКУД0420420. Only the v_2015_05_06__1_2_89_0 version is read, and each row of its
 * section 1 table becomes a Model.Reestr. The other handler takes rows parsed from the clipboard
 * and fills each Reestr property from the cell at the position of the grid column whose field name
 * matches that property. Both handlers then move the registry view's current item to the first
 * row.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Utilites;
using Valdeto.Anketa.ViewModel;
using Xceed.Wpf.DataGrid;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// Логика взаимодействия для Reestr.xaml
    /// </summary>
    public partial class Reestr : UserControl
    {
        public Reestr()
        {
            InitializeComponent();
        }

        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
            XTDDHelper.TestMainXTDD(false);
            // TestMainXTDD(false) runs first, before this loop reads the main window's _MainXTDD
            // list.
            foreach (Model.XTDD _xtdd in (Application.Current.MainWindow as MainWindow)._MainXTDD)
            {
                // The break after the switch ends the loop at the first ОКУД0420420 entry,
                // whatever its version, so later entries of that type are never read.
                if (_xtdd.Type == typeXTDD.ОКУД0420420)
                {
                    switch (_xtdd.Version)
                    {
                        case versionXTDD.v_2015_07_07__1_2_90_8:
                            break;
                        case versionXTDD.v_2015_09_02__1_2_91_2:
                            break;
                        case versionXTDD.v_2015_05_06__1_2_89_0:
                            Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420 _ОКУД0420420 =
                                new Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420();
                            // ReadXML is given a fresh instance of the version-specific class, and
                            // its result is cast back to that same class.
                            _ОКУД0420420 =
                                XTDDHelper.ReadXML(_xtdd.File, _ОКУД0420420) as
                                    Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420;
                            if (_ОКУД0420420.Отчетность.Раздел1_ИнфОРеестрах.Таблица_ИнфОРеестрах.
                                Строка_Разд1Таб1_ВладельцыЭмисЦБ.Count > 0)
                            {
                                foreach (var row in
                                         _ОКУД0420420.Отчетность.Раздел1_ИнфОРеестрах.Таблица_ИнфОРеестрах.
                                             Строка_Разд1Таб1_ВладельцыЭмисЦБ)
                                {
                                    Model.Reestr _r = new Model.Reestr();
                                    _r.region = row.Кол2_Разд1Таб1МестоНахождФил;
                                    _r.filial = row.Кол3_Разд1Таб1НаименОрганиз;
                                    _r.numregface = row.Кол6_Разд1Таб1КолЗарегЛиц;
                                    // Only the count columns go through ConverterHelper.ToInt64.
                                    // Region, filial and numregface are copied from the report row
                                    // as they are.
                                    _r.numfact = ConverterHelper.ToInt64(row.Кол5_Разд1Таб1ОбщКолРеестров);
                                    _r.fact50 = ConverterHelper.ToInt64(row.Кол9_Разд1Таб1КолЛицМенее50);
                                    _r.fact50500 = ConverterHelper.ToInt64(row.Кол10_Разд1Таб1КолЛиц50_500);
                                    _r.fact500 = ConverterHelper.ToInt64(row.Кол11_Разд1Таб1КолЛицСвыше500);
                                    _r.numfed = ConverterHelper.ToInt64(row.Кол12_Разд1Таб1РеестрСФедДолейВсего);
                                    _r.numfed25 =
                                        ConverterHelper.ToInt64(row.Кол13_Разд1Таб1РеестрСФедДолейБол25);
                                    
                                    (Application.Current.MainWindow as MainWindow)._Anketa.Reestr.Add(_r);
                                }
                            }
                            break;
                    }
                    break;
                }
            }
            // This checks the whole Reestr collection, so rows left from earlier imports also make
            // the first row current, even if this import added nothing.
            if ((Application.Current.MainWindow as MainWindow)._Anketa.Reestr.Count > 0)
            {
                (Application.Current.MainWindow as MainWindow)._AnketaModel.DataContextReestr.ItemsSource.MoveCurrentToFirst();
            }
            // The refresh only runs when the grid's ItemsSource is an ICollectionView.
            var dataView = _gridReestr.ItemsSource as System.ComponentModel.ICollectionView;
            if (dataView != null)
                dataView.Refresh();

            (Application.Current.MainWindow as MainWindow).labStatus.Content = "Импорт завершен ...";
        }
        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is imported when the tab has no DataContext.
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel _avm = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                List<string[]> mdata = ClipboardHelper.ParseClipboardData();
                if (mdata != null)
                {
                    foreach (var arr in mdata)
                    {
                        Model.Reestr _r = new Model.Reestr();
                        if (arr.Length > 0)
                        {
                            // Each row fills one new Reestr. A property takes its value from the
                            // grid column whose FieldName equals the property's DisplayName, using
                            // the column's VisiblePosition as the cell index. For example, a
                            // column at visible position 2 reads arr[2], the third cell.
                            foreach (System.ComponentModel.PropertyDescriptor prop in System.ComponentModel.TypeDescriptor.GetProperties(_r))
                            {
                                // The empty catch skips any property whose conversion throws and
                                // moves on to the next property. The row is still added with that
                                // property left at its default.
                                try
                                {
                                    foreach (Column col in _gridReestr.Columns)
                                    {
                                        if (prop.DisplayName == col.FieldName)
                                        {
                                            // A row with fewer cells than the column's position
                                            // leaves that property unset.
                                            if (arr.Length <= col.VisiblePosition) break;
                                            // String properties and any type not listed here get
                                            // the trimmed text. Int32 and Int64 go through
                                            // Convert, and Decimal goes through ConverterHelper.
                                            if (prop.PropertyType == typeof (System.String))
                                                prop.SetValue(_r, arr[col.VisiblePosition].Trim());
                                            else if (prop.PropertyType == typeof (System.Int32))
                                                prop.SetValue(_r, Convert.ToInt32(arr[col.VisiblePosition].Trim()));
                                            else if (prop.PropertyType == typeof (System.Int64))
                                                prop.SetValue(_r, Convert.ToInt64(arr[col.VisiblePosition].Trim()));
                                            else if (prop.PropertyType == typeof (System.Decimal))
                                                prop.SetValue(_r,
                                                    ConverterHelper.ToDecimal(arr[col.VisiblePosition].Trim()));
                                            else
                                                prop.SetValue(_r, arr[col.VisiblePosition].Trim());
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        // The Reestr is added even for an empty row, so an empty row yields a
                        // record with only default values.
                        _avm.AnketaModel.Anketa.Reestr.Add(_r);
                    }
                }
                // This runs even when parsing returned null or no rows were added.
                _avm.AnketaModel.DataContextReestr.ItemsSource.MoveCurrentToFirst();
                MessageBox.Show("Импорт завершен ...");
            }
        }
    }
}
