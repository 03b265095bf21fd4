/*
 * Fills the issuer list of the anketa from two sources and toggles the grid's extra columns. One
 * source is the loaded XTDD report of type ОКУД0420420; the other is Excel rows pasted on the
 * clipboard. Both import handlers build new Emitent objects and take ids by pre-incrementing the
 * main window's _maxEmitentID counter. They then add the issuers to the anketa's EmitentPif
 * collection, move the bound view's current item to the first, and refresh the grid's
 * ICollectionView so new rows show. The XTDD import maps fixed report columns through
 * ConverterHelper and splits one legal address string with Regions lookups. The Excel import
 * matches each clipboard cell to a grid column by that column's VisiblePosition and FieldName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Valdeto.Anketa.Utilites;
using Valdeto.Anketa.ViewModel;
using Valdeto.Anketa.Model;
using System.Windows.Markup;
using System.ComponentModel;
using System.Reflection;
using Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// Interaction logic for EmitentPif.xaml
    /// </summary>
    public partial class EmitentPif : UserControl
    {
        public EmitentPif()
        {
            // Loads the XAML, which creates _gridEmitentPif, _showAllColumns and
            // _showAllColumnsButton used by the handlers below.
            InitializeComponent();
        }

        #region Events
        /// <summary>
        /// Получение данных из ХТДД ОКУД0420420
        /// </summary>
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
            // Called before the main window's _MainXTDD list is scanned, with false as its
            // argument.
            XTDDHelper.TestMainXTDD(false);
            Model.Emitent emitent;
            // Only the first entry of type ОКУД0420420 is used: the break after the switch leaves
            // this loop, even when that entry's version matches no case.
            foreach (var item in ((MainWindow)Application.Current.MainWindow)._MainXTDD)
            {
                if (item.Type == typeXTDD.ОКУД0420420)
                {
                    // Only version v_2015_05_06__1_2_89_0 is handled; a report of any other
                    // version adds no issuers.
                    switch (item.Version)
                    {
                        #region	2016
                        case versionXTDD.v_2015_05_06__1_2_89_0:
                            {
                                ОКУД0420420 XTDD20150506 = new ОКУД0420420();
                                // ReadXML is given the file and an empty instance, and its result,
                                // cast with as, replaces that instance.
                                XTDD20150506 = XTDDHelper.ReadXML(item.File, XTDD20150506) as ОКУД0420420;
                                if (XTDD20150506.Отчетность.Раздел3_СписокЭмитентов.Разд3ВладельцыИнвестПаев.Таблица_СписокЭмитентов2.Строка_Разд3Таб1_2СписокЭмитент.Count > 0)
                                {
                                    // Each row of section 3, table 1.2 becomes one new issuer
                                    // appended to the anketa.
                                    foreach (Строка_Разд3Таб1_2СписокЭмитент item_emit in XTDD20150506.Отчетность.Раздел3_СписокЭмитентов.Разд3ВладельцыИнвестПаев.Таблица_СписокЭмитентов2.Строка_Разд3Таб1_2СписокЭмитент)
                                    {
                                        emitent = new Model.Emitent();
                                        // Pre-increment: if _maxEmitentID is 7, this issuer gets
                                        // id 8 and the counter is left at 8 for the next one.
                                        emitent.id = ++((MainWindow)Application.Current.MainWindow)._maxEmitentID;
                                        emitent.pactdate = ConverterHelper.ToDateTime(item_emit.Кол2_Разд3Таб1_2ДатаЗаклДог);
                                        // Column 3 holds the issuer's name, from which two
                                        // converters derive both the short name (factory) and the
                                        // full name.
                                        emitent.factory = ConverterHelper.FullNameToShortName(item_emit.Кол3_Разд3Таб1_2НаименЭмитента);
                                        emitent.fullname = ConverterHelper.FullNameToFullName(item_emit.Кол3_Разд3Таб1_2НаименЭмитента);
                                        emitent.inn = ConverterHelper.ToInn(item_emit.Кол4_Разд3Таб1_2ИННЭмит);
                                        emitent.ogrn = ConverterHelper.ToOgrn(item_emit.Кол5_Разд3Таб1_2ОГРНЭмит);
                                        // Column 8 is passed through FioPositionToFio before being
                                        // stored as the director.
                                        emitent.director = ConverterHelper.FioPositionToFio(item_emit.Кол8_Разд3Таб1_2ФИОЕдИспОрг);
                                        emitent.fedcb = ConverterHelper.ToDecimal(item_emit.Кол15_Разд3Таб1_2ДоляАкцийФед);
                                        // Only the phone is taken from the report; AddressFact and
                                        // AddressPost are not set by this import.
                                        emitent.Contact = new Model.Contact();
                                        emitent.Contact.Phone = item_emit.Кол7_Разд3Таб1_2КонтактТел;
                                        // The single address text of column 6 is split into a
                                        // region id, a city, a region name and the remaining
                                        // address.
                                        string addressLegal = item_emit.Кол6_Разд3Таб1_2МестоНахождЭмит;
                                        emitent.AddressLegal = new AddressFull();
                                        emitent.AddressLegal.RegionID = Regions.GetRegionIDFromAddress(addressLegal);
                                        string cityLegal = Regions.GetCityFromAddress(addressLegal);
                                        emitent.AddressLegal.City = cityLegal;
                                        string regionLegal = Regions.GetRegionNameFromAddress(addressLegal);
                                        // Fallback: when no region name is found directly but a
                                        // city is, the region name is looked up through the city.
                                        if (regionLegal.Length == 0 && cityLegal.Length > 0) regionLegal = Regions.GetRegionNameFromAddressOnCity(addressLegal, cityLegal);
                                        // Same fallback for the region id, where 0 is treated as
                                        // not found.
                                        if (emitent.AddressLegal.RegionID == 0 && cityLegal.Length > 0) emitent.AddressLegal.RegionID = Regions.GetRegionIDFromAddressOnCity(addressLegal, cityLegal);
                                        // The stored address is computed from the full text
                                        // together with the region name and city found above.
                                        emitent.AddressLegal.Address = Regions.GetAddressWithoutRegion(addressLegal, regionLegal, cityLegal);
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.EmitentPif.Add(emitent);
                                    }
                                }
                            }
                            break;
                        #endregion
                    }
                    break;
                }
            }
            // MoveCurrentToFirst is called only when the list has items.
            if (((MainWindow)Application.Current.MainWindow)._Anketa.EmitentPif.Count > 0) 
                ((MainWindow)Application.Current.MainWindow)._AnketaModel.DataContextEmitentPif.ItemsSource.MoveCurrentToFirst();
            // The view is refreshed so the grid shows rows added straight to the underlying
            // collection.
            ICollectionView dataView = _gridEmitentPif.ItemsSource as ICollectionView;
            if (dataView != null) dataView.Refresh();
            ((MainWindow)Application.Current.MainWindow).labStatus.Content = "Импорт завершен ...";
        }
        /// <summary>
        /// Получение данных из буфера обмена таблицы Excel
        /// </summary>
        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {
            // The import runs only when the main tab has a DataContext, which is taken as the
            // AnketaViewModel.
            if (((MainWindow)Application.Current.MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = ((MainWindow)Application.Current.MainWindow).tabMain.DataContext as AnketaViewModel;
                // Each element is one clipboard row split into cell strings. When the result is
                // null nothing is added, but the view reset, refresh and message below still run.
                List<string[]> array = ClipboardHelper.ParseClipboardData();
                if (array != null)
                {
                    Model.Emitent emitent;
                    string fullname;
                    foreach (string[] items in array)
                    {
                        // Each row gets a fresh issuer, kept only if a non-empty full name is read
                        // from it.
                        emitent = new Model.Emitent();
                        fullname = "";
                        if (items.Length > 0)
                        {
                            // First pass: simple properties are set by reflection. Address and
                            // contact properties are skipped here and filled by the second pass.
                            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(emitent))
                            {
                                if (!property.DisplayName.Contains("AddressFact") && !property.DisplayName.Contains("AddressPost") && !property.DisplayName.Contains("AddressLegal") && !property.DisplayName.Contains("Contact"))
                                {
                                    try
                                    {
                                        // The cell is picked by the column's visible position: if
                                        // the "inn" column has VisiblePosition 3, items[3] is read
                                        // for it.
                                        foreach (Xceed.Wpf.DataGrid.Column col in _gridEmitentPif.Columns)
                                        {
                                            if (property.DisplayName == col.FieldName)
                                            {
                                                // A row shorter than the column's position leaves
                                                // that property at its default.
                                                if (items.Length <= col.VisiblePosition) break;
                                                // String cells are trimmed; fullname is also
                                                // remembered for the keep check, and inn and ogrn go
                                                // through their converters.
                                                if (property.PropertyType == typeof(System.String))
                                                {
                                                    if (col.FieldName == "fullname") { 
                                                        fullname = items[col.VisiblePosition].Trim();
                                                        property.SetValue(emitent, items[col.VisiblePosition].Trim()); break; }
                                                    else if (col.FieldName == "inn") { property.SetValue(emitent, ConverterHelper.ToInn(items[col.VisiblePosition].Trim())); break; }
                                                    else if (col.FieldName == "ogrn") { property.SetValue(emitent, ConverterHelper.ToOgrn(items[col.VisiblePosition].Trim())); break; }
                                                    else { property.SetValue(emitent, items[col.VisiblePosition].Trim()); break; }
                                                }
                                                else if (property.PropertyType == typeof(System.Int32)) { property.SetValue(emitent, Convert.ToInt32(items[col.VisiblePosition].Trim())); break; }
                                                else if (property.PropertyType == typeof(System.Int64)) { property.SetValue(emitent, Convert.ToInt64(items[col.VisiblePosition].Trim())); break; }
                                                else if (property.PropertyType == typeof(System.Decimal)) { property.SetValue(emitent, ConverterHelper.ToDecimal(items[col.VisiblePosition].Trim())); break; }
                                                else { property.SetValue(emitent, items[col.VisiblePosition].Trim()); break; }
                                            }
                                        }
                                    }
                                    catch { }
                                }
                            }
                            // Second pass: nested address and contact fields are matched by dotted
                            // field names. A bare "AddressFact", "AddressPost" or "AddressLegal"
                            // column holds a region name that Regions.GetRegionID turns into
                            // RegionID.
                            foreach (Xceed.Wpf.DataGrid.Column col in _gridEmitentPif.Columns)
                            {
                                if (items.Length > col.VisiblePosition)
                                {
                                    if (col.FieldName == "AddressFact") emitent.AddressFact.RegionID = Regions.GetRegionID(items[col.VisiblePosition].Trim());
                                    else if (col.FieldName == "AddressFact.Index") emitent.AddressFact.Index = ConverterHelper.ToIndex(items[col.VisiblePosition].Trim());
                                    else if (col.FieldName == "AddressFact.City") emitent.AddressFact.City = items[col.VisiblePosition].Trim();
                                    else if (col.FieldName == "AddressFact.Address") emitent.AddressFact.Address = items[col.VisiblePosition].Trim();

                                    // The three address groups are separate if-chains, so every
                                    // column is tested against each group. The Contact branches
                                    // hang off the AddressLegal chain and are reached when no
                                    // legal-address name matches.
                                    if (col.FieldName == "AddressPost") emitent.AddressPost.RegionID = Regions.GetRegionID(items[col.VisiblePosition].Trim());
                                    else if (col.FieldName == "AddressPost.Index") emitent.AddressPost.Index = ConverterHelper.ToIndex(items[col.VisiblePosition].Trim());
                                    else if (col.FieldName == "AddressPost.City") emitent.AddressPost.City = items[col.VisiblePosition].Trim();
                                    else if (col.FieldName == "AddressPost.Address") emitent.AddressPost.Address = items[col.VisiblePosition].Trim();

                                    if (col.FieldName == "AddressLegal") emitent.AddressLegal.RegionID = Regions.GetRegionID(items[col.VisiblePosition].Trim());
                                    else if (col.FieldName == "AddressLegal.Index") emitent.AddressLegal.Index = ConverterHelper.ToIndex(items[col.VisiblePosition].Trim());
                                    else if (col.FieldName == "AddressLegal.City") emitent.AddressLegal.City = items[col.VisiblePosition].Trim();
                                    else if (col.FieldName == "AddressLegal.Address") emitent.AddressLegal.Address = items[col.VisiblePosition].Trim();

                                    else if (col.FieldName == "Contact.Phone") emitent.Contact.Phone = items[col.VisiblePosition].Trim();
                                    else if (col.FieldName == "Contact.Fax") emitent.Contact.Fax = items[col.VisiblePosition].Trim();
                                    else if (col.FieldName == "Contact.Email") emitent.Contact.Email = items[col.VisiblePosition].Trim();
                                    else if (col.FieldName == "Contact.Internet") emitent.Contact.Internet = items[col.VisiblePosition].Trim();
                                }
                            }
                        }
                        // Rows without a full name are dropped and do not use up an id.
                        if (fullname.Length > 0)
                        {
                            emitent.id = ++((MainWindow)Application.Current.MainWindow)._maxEmitentID;
                            anketaViewModel.AnketaModel.Anketa.EmitentPif.Add(emitent);
                        }
                    }
                }
                // Runs even when nothing was added.
                anketaViewModel.AnketaModel.DataContextEmitentPif.ItemsSource.MoveCurrentToFirst();
                ICollectionView dataView = _gridEmitentPif.ItemsSource as ICollectionView;
                if (dataView != null) dataView.Refresh();
                MessageBox.Show("Импорт завершен ...");
            }
        }

        private void ShowAllColumns_Click(object sender, RoutedEventArgs e)
        {
            // The toggle state is read from the image source: forward.png means the extra columns
            // are currently hidden, so this click shows them.
            if(_showAllColumns.Source.ToString().Contains("forward.png"))
            {
                _showAllColumnsButton.ToolTip = "Скрыть колонки";
                _showAllColumns.Source = CommonHelper.GetImageFromPath("pack://application:,,,/AnketaVALDETO;component/Images/back.png");
                // Columns 0 and 1 are never changed; only columns from index 2 on are shown or
                // hidden.
                for(int i = 2; i < _gridEmitentPif.Columns.Count; i++)
                {
                    _gridEmitentPif.Columns[i].Visible = true;
                }
            }
            else
            {
                // Hiding restores the forward image, so the next click takes the show branch
                // again.
                _showAllColumnsButton.ToolTip = "Показать все колонки";
                _showAllColumns.Source = CommonHelper.GetImageFromPath("pack://application:,,,/AnketaVALDETO;component/Images/forward.png");
                for(int i = 2; i < _gridEmitentPif.Columns.Count; i++)
                {
                    _gridEmitentPif.Columns[i].Visible = false;
                }
            }
        }
        #endregion
    }
}
