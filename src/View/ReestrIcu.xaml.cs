/*
 * Two button handlers fill the ReestrIcu list of the main window's Anketa with Reestr records. One
 * handler reads them from a loaded XTDD report file and the other from tabular clipboard data.
 * Both append to the existing list, move the bound view's current item to the first record and
 * then report completion to the user. The XTDD path reaches its data through the MainWindow's
 * fields, while the clipboard path goes through the AnketaViewModel held in tabMain's DataContext.
 */
namespace Valdeto.Anketa.View
{
    using System.Windows;
    using System.Windows.Controls;
    using Utilites;
    using Model;
    using ViewModel;
    using System;
    using System.ComponentModel;
    using Xceed.Wpf.DataGrid;

    public partial class ReestrIcu : UserControl
    {
        public ReestrIcu()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Imports rows from the first ОКУД0420420 entry in the main window's XTDD list. Only
        /// version v_2015_05_06__1_2_89_0 is mapped to Reestr fields.
        /// </summary>
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
            // XTDDHelper.TestMainXTDD runs before the main window's _MainXTDD list is read.
            XTDDHelper.TestMainXTDD(false);
            foreach (var item in (App.Current.MainWindow as MainWindow)._MainXTDD)
            {
                if (item.Type == typeXTDD.ОКУД0420420)
                {
                    switch (item.Version)
                    {
                        // These two versions are recognised but import nothing. They reach the
                        // same break as unknown versions.
                        case versionXTDD.v_2015_07_07__1_2_90_8:
                        case versionXTDD.v_2015_09_02__1_2_91_2:
                            break;
                        case versionXTDD.v_2015_05_06__1_2_89_0:
                            Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420 XTDDCurrent = new Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420();
                            XTDDCurrent = XTDDHelper.ReadXML(item.File, XTDDCurrent) as Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420;

                            // Each table row becomes one new Reestr that is added after any
                            // records already in the list. Existing records are never cleared or
                            // merged.
                            if (XTDDCurrent.Отчетность.Раздел1_ИнфОРеестрах.Таблица_ИнфОРеестрах.Строка_Разд1Таб3_ВладИпотечСерт.Count > 0)
                            {
                                foreach (var row in XTDDCurrent.Отчетность.Раздел1_ИнфОРеестрах.Таблица_ИнфОРеестрах.Строка_Разд1Таб3_ВладИпотечСерт)
                                {
                                    var r = new Model.Reestr();

                                    r.region = row.Кол2_Разд1Таб3МестоНахождФил;
                                    r.filial = row.Кол3_Разд1Таб3НаименОрганиз;
                                    // numregface takes the column value as is, while the count
                                    // fields below go through ConverterHelper.ToInt64.
                                    r.numregface = row.Кол6_Разд1Таб3КолЗарегЛиц;
                                    r.numfact = ConverterHelper.ToInt64(row.Кол5_Разд1Таб3ОбщКолРеестров);
                                    r.fact50 = ConverterHelper.ToInt64(row.Кол9_Разд1Таб3КолЛицМенее50);
                                    r.fact50500 = ConverterHelper.ToInt64(row.Кол10_Разд1Таб3КолЛиц50_500);
                                    r.fact500 = ConverterHelper.ToInt64(row.Кол11_Разд1Таб3КолЛицСвыше500);
                                    r.numfed = ConverterHelper.ToInt64(row.Кол12_Разд1Таб3РеестрСФедДолейВсего);
                                    r.numfed25 = ConverterHelper.ToInt64(row.Кол13_Разд1Таб3РеестрСФедДолейБол25);

                                    (App.Current.MainWindow as MainWindow)._Anketa.ReestrIcu.Add(r);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    // Leaving the loop here means only the first ОКУД0420420 entry is handled,
                    // even if more are listed.
                    break;
                }
            }

            // The current item is moved only when the list has records, so an empty import leaves
            // the view's position alone.
            if ((App.Current.MainWindow as MainWindow)._Anketa.ReestrIcu.Count > 0)
            {
                (App.Current.MainWindow as MainWindow)._AnketaModel.DataContextReestrIcu.ItemsSource.MoveCurrentToFirst();
            }

            // The grid is refreshed only when its ItemsSource is an ICollectionView, so the added
            // rows show up.
            var cv = this._gridReestrIcu.ItemsSource as ICollectionView;
            if (cv != null)
            {
                cv.Refresh();
            }
            (App.Current.MainWindow as MainWindow).labStatus.Content = "Импорт завершен ...";
        }

        /// <summary>
        /// Builds one Reestr per clipboard row. A property is filled from the cell at the
        /// VisiblePosition of the grid column whose FieldName equals the property's DisplayName.
        /// The pasted columns must therefore follow the grid's visible column order.
        /// </summary>
        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens, not even the message, unless tabMain has a DataContext.
            if ((App.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                var _ViewModel = (App.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                var rows = ClipboardHelper.ParseClipboardData();
                if (rows != null)
                {
                    foreach (var str in rows)
                    {
                        var r = new Model.Reestr();

                        // A row with no cells skips mapping but still adds an all-default Reestr
                        // at the add below.
                        if (str.Length > 0)
                        {
                            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(r))
                            {
                                try
                                {
                                    foreach (var col in _gridReestrIcu.Columns)
                                    {
                                        // For example, a column at VisiblePosition 2 takes str[2].
                                        // If that row has only two cells, the check below leaves
                                        // the property at its default.
                                        if (prop.DisplayName == col.FieldName)
                                        {
                                            if (str.Length <= col.VisiblePosition)
                                            {
                                                break;
                                            }

                                            // The cell is converted by the property's type:
                                            // string, int, long and decimal. Any other type gets
                                            // the trimmed string directly.
                                            if (prop.PropertyType == typeof(string))
                                            {
                                                prop.SetValue(r, str[col.VisiblePosition].Trim());
                                                break;
                                            }

                                            if (prop.PropertyType == typeof(int))
                                            {
                                                prop.SetValue(r, Convert.ToInt32(str[col.VisiblePosition].Trim()));
                                                break;
                                            }

                                            if (prop.PropertyType == typeof(long))
                                            {
                                                prop.SetValue(r, Convert.ToInt64(str[col.VisiblePosition].Trim()));
                                                break;
                                            }

                                            if (prop.PropertyType == typeof(decimal))
                                            {
                                                prop.SetValue(r, ConverterHelper.ToDecimal(str[col.VisiblePosition].Trim()));
                                                break;
                                            }

                                            prop.SetValue(r, str[col.VisiblePosition].Trim());
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    // A conversion or SetValue failure skips only this property.
                                    // The rest of the row still imports.
                                    continue;
                                }
                            }
                        }

                        _ViewModel.AnketaModel.Anketa.ReestrIcu.Add(r);
                    }
                }

                // Unlike the XTDD import, this call is made even when the collection is empty.
                _ViewModel.AnketaModel.DataContextReestrIcu.ItemsSource.MoveCurrentToFirst();

                MessageBox.Show("Импорт завершен ...");
            }
        }
    }
}
