/*
 * Code-behind for the emitent tab: it fills the emitent list from two sources and derives linked
 * records from it. The first source is imported report files and the second is tabular text from
 * the clipboard. Every handler works on state held by the application's main window, reached by
 * casting Application.Current.MainWindow. That state includes the shared id counters _maxEmitentID
 * and _maxTagentID, the anketa collections and the status label. After each import the grid's
 * collection view is refreshed so that its filtering covers the new rows. A further handler copies
 * the selected emitent into a new Tagent and can link the two, and another toggles the visibility
 * of the grid's extra columns.
 */
namespace Valdeto.Anketa.View
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using Xceed.Wpf.DataGrid;
    using Microsoft.Win32;
    using Valdeto.Anketa.Utilites;
    using Valdeto.Anketa.Model;
    using Valdeto.Anketa.ViewModel;

    /// <summary>
    /// Логика взаимодействия для Emitent.xaml
    /// </summary>
    public partial class Emitent : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// InitializeComponent creates the named elements (_gridEmitent, chkTagent,
        /// _showAllColumns, _showAllColumnsButton) that every handler below uses.
        /// </summary>
        public Emitent()
        {
            // Этот вызов необходим для конструктора InitializeComponent.
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds one emitent per row of the issuers table in each loaded report of the handled
        /// type, then selects the first emitent and refreshes the grid.
        /// </summary>
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
            // Called with false before the loop reads the main window's _MainXTDD list.
            XTDDHelper.TestMainXTDD(false);
            Model.Emitent _Emitent;
            // The report list lives on the main window, so this handler depends on the files
            // loaded there.
            foreach (XTDD _xtdd in ((MainWindow)System.Windows.Application.Current.MainWindow)._MainXTDD )
            {
                // Only reports of type ОКУД0420420 are read, and every other type is passed over.
                if (_xtdd.Type == typeXTDD.ОКУД0420420)
                {
                    switch (_xtdd.Version)
                    {
                        // Reports of these two versions reach the break and add nothing.
                        case versionXTDD.v_2015_07_07__1_2_90_8:
                        case versionXTDD.v_2015_09_02__1_2_91_2:
                            break;
                        case versionXTDD.v_2015_05_06__1_2_89_0:
                            // The empty instance passed to ReadXML tells it the target type, and
                            // the result is cast back to that type with as.
                            Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420 _ОКУД0420420 = new Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420();
                            _ОКУД0420420 = XTDDHelper.ReadXML(_xtdd.File, _ОКУД0420420) as Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420;
                            // The path walks every nested level of the report with no null checks,
                            // so it relies on each level being present.
                            if (_ОКУД0420420.Отчетность.Раздел3_СписокЭмитентов.Разд3ВладельцыЭмисЦБ.Таблица_СписокЭмитентов1.Строка_Разд3Таб1_1СписокЭмитент.Count > 0)
                            {
                                foreach (Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.Строка_Разд3Таб1_1СписокЭмитент _row in _ОКУД0420420.Отчетность.Раздел3_СписокЭмитентов.Разд3ВладельцыЭмисЦБ.Таблица_СписокЭмитентов1.Строка_Разд3Таб1_1СписокЭмитент)
                                {
                                    // Эмитент
                                    _Emitent = new Model.Emitent();
                                    // The shared counter is incremented before use, so ids carry
                                    // on from the current maximum: with _maxEmitentID at 5, the
                                    // first imported row gets 6 and the next gets 7.
                                    _Emitent.id = ++((MainWindow)System.Windows.Application.Current.MainWindow)._maxEmitentID;
                                    _Emitent.pactdate = ConverterHelper.ToDateTime(_row.Кол2_Разд3Таб1_1ДатаЗаклДог);
                                    // The issuer name column feeds two fields: factory receives
                                    // the short form and fullname the full form.
                                    _Emitent.factory = ConverterHelper.FullNameToShortName(_row.Кол3_Разд3Таб1_1НаименЭмитента);
                                    _Emitent.fullname = ConverterHelper.FullNameToFullName(_row.Кол3_Разд3Таб1_1НаименЭмитента);
                                    _Emitent.inn = ConverterHelper.ToInn(_row.Кол4_Разд3Таб1_1ИННЭмит);
                                    _Emitent.ogrn = ConverterHelper.ToOgrn(_row.Кол5_Разд3Таб1_1ОГРНЭмит);
                                    // Only the name part of the name-and-position text is kept as
                                    // director.
                                    _Emitent.director = ConverterHelper.FioPositionToFio(_row.Кол8_Разд3Таб1_1ФИОЕдИспОрг);
                                    _Emitent.fedcb = ConverterHelper.ToDecimal(_row.Кол15_Разд3Таб1_1ДоляАкцийФед);
                                    // A new Contact is created here because only the phone column
                                    // is imported from the report.
                                    _Emitent.Contact = new Model.Contact();
                                    _Emitent.Contact.Phone = _row.Кол7_Разд3Таб1_1КонтактТел;
                                    // Адрес
                                    string _address = _row.Кол6_Разд3Таб1_1МестоНахождЭмит;

                                    // Регион
                                    _Emitent.AddressLegal = new AddressFull();
                                    // The region id, city, region name and remaining street
                                    // address are all parsed from the one free-text location
                                    // column.
                                    _Emitent.AddressLegal.RegionID = Regions.GetRegionIDFromAddress(_address);

                                    // Город
                                    string _city = Regions.GetCityFromAddress(_address);
                                    _Emitent.AddressLegal.City = _city;

                                    // Субъект федерации
                                    string _regionName = Regions.GetRegionNameFromAddress(_address);
                                    // When no region name is found directly but a city was
                                    // recognised, a second lookup uses the city to find the region
                                    // name.
                                    if (_regionName.Length == 0 && _city.Length > 0)
                                        _regionName = Regions.GetRegionNameFromAddressOnCity(_address, _city);

                                    // A region id of 0 gets a second lookup by city, just as the
                                    // region name does.
                                    if (_Emitent.AddressLegal.RegionID == 0 && _city.Length > 0)  // undefined
                                        _Emitent.AddressLegal.RegionID = Regions.GetRegionIDFromAddressOnCity(_address, _city);           

                                    // Адрес
                                    _Emitent.AddressLegal.Address = Regions.GetAddressWithoutRegion(_address, _regionName, _city);

                                    ((MainWindow)System.Windows.Application.Current.MainWindow)._Anketa.Emitent.Add(_Emitent);
                                }
                            }
                            break;
                    }
                }
            }

            // Moving to the first item only happens when the list has items, so the current item
            // is never moved on an empty collection.
            if (((MainWindow)System.Windows.Application.Current.MainWindow)._Anketa.Emitent.Count > 0)
                ((MainWindow)System.Windows.Application.Current.MainWindow)._AnketaModel.DataContextEmitent.ItemsSource.MoveCurrentToFirst();

            // Интерфейс фильтрации
            var iCollectionViewEmitent = _gridEmitent.ItemsSource as ICollectionView;
            // The grid may be bound to a source that is not an ICollectionView, and in that case
            // no refresh happens.
            if (iCollectionViewEmitent != null)
            {
                iCollectionViewEmitent.Refresh();
            }
            ((MainWindow)System.Windows.Application.Current.MainWindow).labStatus.Content = "Импорт завершен ...";
        }

        /// <summary>
        /// Pastes rows from the clipboard into new emitents, matching each cell to a grid column by
        /// that column's VisiblePosition.
        /// </summary>
        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {
            // The handler does nothing when the main tab has no DataContext.
            if (((MainWindow)System.Windows.Application.Current.MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel viewModel = ((MainWindow)System.Windows.Application.Current.MainWindow).tabMain.DataContext as AnketaViewModel;
                // Each element is one clipboard row split into cell strings, and a null result
                // skips the whole import.
                List<string[]> rowsClipboard = ClipboardHelper.ParseClipboardData();
                // Set by any conversion exception; it only changes the closing message and never
                // stops the import.
                bool _badNumber = false;
                if (rowsClipboard != null)
                {
                    Model.Emitent _Emitent = null;
                    string _fullname;
                    foreach (string[] _cols in rowsClipboard)
                    {
                        // A fresh emitent is built for every row, but it is kept only if it ends
                        // up with a full name.
                        _Emitent = new Model.Emitent();
                        _fullname = "";
                        if (_cols.Length > 0)
                        {
                            // The first pass covers the emitent's flat properties via reflection;
                            // the address and contact groups are left to the second pass.
                            foreach (PropertyDescriptor _prop in TypeDescriptor.GetProperties(_Emitent))
                            {
                                if (!_prop.DisplayName.Contains("AddressFact") && !_prop.DisplayName.Contains("AddressPost") &&
                                    !_prop.DisplayName.Contains("AddressLegal") && !_prop.DisplayName.Contains("Contact"))
                                {
                                    // The try wraps the column search for one property, so a
                                    // failed conversion drops only that property's value and
                                    // processing moves on to the next property.
                                    try
                                    {
                                        foreach (Column _column in _gridEmitent.Columns)
                                        {
                                            // A property is filled only when a grid column's
                                            // FieldName equals its DisplayName.
                                            if (_prop.DisplayName == _column.FieldName)
                                            {
                                                // The cell index is the column's current
                                                // VisiblePosition, so pasted columns must follow the
                                                // grid's on-screen order; short rows simply leave
                                                // later properties unset.
                                                if (_cols.Length > _column.VisiblePosition)
                                                {
                                                    if (_prop.PropertyType == typeof(string))
                                                    {
                                                        if (_column.FieldName == "fullname")
                                                        {
                                                            // The trimmed full name is also kept in _fullname,
                                                            // because step 205 uses it to decide whether the row
                                                            // is kept.
                                                            _fullname = _cols[_column.VisiblePosition].Trim();
                                                            _prop.SetValue(_Emitent, _cols[_column.VisiblePosition].Trim());
                                                        }
                                                        else if (_column.FieldName == "inn")
                                                        {
                                                            // INN and OGRN text pass through their converters
                                                            // before being stored in the string properties.
                                                            _prop.SetValue(_Emitent, ConverterHelper.ToInn(_cols[_column.VisiblePosition].Trim()));
                                                        }
                                                        else if (_column.FieldName == "ogrn")
                                                        {
                                                            _prop.SetValue(_Emitent, ConverterHelper.ToOgrn(_cols[_column.VisiblePosition].Trim()));
                                                        }
                                                        else
                                                        {
                                                            _prop.SetValue(_Emitent, _cols[_column.VisiblePosition].Trim());
                                                        }
                                                    }
                                                    else if (_prop.PropertyType == typeof(int))
                                                        _prop.SetValue(_Emitent, Convert.ToInt32(_cols[_column.VisiblePosition].Trim()));
                                                    else if (_prop.PropertyType == typeof(long))
                                                        _prop.SetValue(_Emitent, Convert.ToInt64(_cols[_column.VisiblePosition].Trim()));
                                                    else if (_prop.PropertyType == typeof(decimal))
                                                        _prop.SetValue(_Emitent, ConverterHelper.ToDecimal(_cols[_column.VisiblePosition].Trim()));
                                                    else
                                                        _prop.SetValue(_Emitent, _cols[_column.VisiblePosition].Trim());
                                                }
                                                // Stops at the first matching column, so any later
                                                // column with the same FieldName is ignored.
                                                break;
                                            }
                                        }
                                    }
                                    catch { _badNumber = true; }
                                }
                            }
                            // The second pass fills nested address and contact fields by their
                            // dotted FieldName; a bare group name such as "AddressFact" sets that
                            // address's RegionID from the region text.
                            foreach (Column _column in _gridEmitent.Columns)
                            {
                                if (_cols.Length > _column.VisiblePosition)
                                {
                                    if (_column.FieldName == "AddressFact")
                                        _Emitent.AddressFact.RegionID = Regions.GetRegionID(_cols[_column.VisiblePosition].Trim());
                                    else if (_column.FieldName == "AddressFact.Index")
                                        _Emitent.AddressFact.Index = ConverterHelper.ToIndex(_cols[_column.VisiblePosition].Trim());
                                    else if (_column.FieldName == "AddressFact.City")
                                        _Emitent.AddressFact.City = _cols[_column.VisiblePosition].Trim();
                                    else if (_column.FieldName == "AddressFact.Address")
                                        _Emitent.AddressFact.Address = _cols[_column.VisiblePosition].Trim();
                                    // Each address group starts a new if chain, so a column is
                                    // tested against every group, though at most one name can
                                    // match.
                                    if (_column.FieldName == "AddressPost")
                                        _Emitent.AddressPost.RegionID = Regions.GetRegionID(_cols[_column.VisiblePosition].Trim());
                                    else if (_column.FieldName == "AddressPost.Index")
                                        _Emitent.AddressPost.Index = ConverterHelper.ToIndex(_cols[_column.VisiblePosition].Trim());
                                    else if (_column.FieldName == "AddressPost.City")
                                        _Emitent.AddressPost.City = _cols[_column.VisiblePosition].Trim();
                                    else if (_column.FieldName == "AddressPost.Address")
                                        _Emitent.AddressPost.Address = _cols[_column.VisiblePosition].Trim();
                                    if (_column.FieldName == "AddressLegal")
                                        _Emitent.AddressLegal.RegionID = Regions.GetRegionID(_cols[_column.VisiblePosition].Trim());
                                    else if (_column.FieldName == "AddressLegal.Index")
                                        _Emitent.AddressLegal.Index = ConverterHelper.ToIndex(_cols[_column.VisiblePosition].Trim());
                                    else if (_column.FieldName == "AddressLegal.City")
                                        _Emitent.AddressLegal.City = _cols[_column.VisiblePosition].Trim();
                                    else if (_column.FieldName == "AddressLegal.Address")
                                        _Emitent.AddressLegal.Address = _cols[_column.VisiblePosition].Trim();
                                    else if (_column.FieldName == "Contact.Phone")
                                        _Emitent.Contact.Phone = _cols[_column.VisiblePosition].Trim();
                                    else if (_column.FieldName == "Contact.Fax")
                                        _Emitent.Contact.Fax = _cols[_column.VisiblePosition].Trim();
                                    else if (_column.FieldName == "Contact.Email")
                                        _Emitent.Contact.Email = _cols[_column.VisiblePosition].Trim();
                                    else if (_column.FieldName == "Contact.Internet")
                                        _Emitent.Contact.Internet = _cols[_column.VisiblePosition].Trim();
                                }
                            }
                        }
                        // Rows with no full name are dropped and take no id, so blank or
                        // header-less rows do not advance _maxEmitentID.
                        if (_fullname.Length > 0)
                        {
                            _Emitent.id = ++((MainWindow)System.Windows.Application.Current.MainWindow)._maxEmitentID;
                            viewModel.AnketaModel.Anketa.Emitent.Add(_Emitent);
                        }
                    }
                }
                // Unlike the report import, this moves to the first item without first checking
                // whether the list has any items.
                viewModel.AnketaModel.DataContextEmitent.ItemsSource.MoveCurrentToFirst();
                // Интерфейс фильтрации
                var iCollectionViewEmitent = _gridEmitent.ItemsSource as ICollectionView;
                if (iCollectionViewEmitent != null)
                    iCollectionViewEmitent.Refresh();

                // The wording of the message depends on whether any property conversion failed
                // during the paste.
                MessageBox.Show(_badNumber ? "Импорт завершен. Не все числа распознаны, вместо них записан 0 ..." : "Импорт завершен ...");
            }
        }

        /// <summary>
        /// Creates a Tagent from the emitent currently selected in the grid, optionally linking the
        /// two.
        /// </summary>
        private void CreateTagent_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens without a DataContext on the main tab or without a current emitent.
            if (((MainWindow)System.Windows.Application.Current.MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel viewModel = ((MainWindow)System.Windows.Application.Current.MainWindow).tabMain.DataContext as AnketaViewModel;
                if (viewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem != null)
                {
                    Model.Emitent _Emitent = viewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem as Model.Emitent;
                    // The Tagent gets its own address and contact objects, so the copies below are
                    // value by value and later edits to one record do not affect the other.
                    Model.Tagent _Tagent = new Model.Tagent() { AddressFact = new AddressFull(), AddressPost = new AddressFull(), AddressLegal = new AddressFull(), Contact = new Model.Contact() };
                    // Tagent ids come from a separate counter, _maxTagentID, incremented before
                    // use in the same way as the emitent ids.
                    _Tagent.id = ++((MainWindow)System.Windows.Application.Current.MainWindow)._maxTagentID;
                    // The emitent's factory value becomes the Tagent's name, while fullname and
                    // shortname are copied as they are.
                    _Tagent.name = _Emitent.factory;
                    _Tagent.fullname = _Emitent.fullname;
                    _Tagent.shortname = _Emitent.shortname;
                    _Tagent.inn = _Emitent.inn;
                    _Tagent.ogrn = _Emitent.ogrn;
                    _Tagent.director = _Emitent.director;
                    _Tagent.position = _Emitent.position;
                    _Tagent.AddressFact.Index = _Emitent.AddressFact.Index;
                    _Tagent.AddressFact.RegionID = _Emitent.AddressFact.RegionID;
                    _Tagent.AddressFact.City = _Emitent.AddressFact.City;
                    _Tagent.AddressFact.Address = _Emitent.AddressFact.Address;
                    _Tagent.AddressPost.Index = _Emitent.AddressPost.Index;
                    _Tagent.AddressPost.RegionID = _Emitent.AddressPost.RegionID;
                    _Tagent.AddressPost.City = _Emitent.AddressPost.City;
                    _Tagent.AddressPost.Address = _Emitent.AddressPost.Address;
                    _Tagent.AddressLegal.Index = _Emitent.AddressLegal.Index;
                    _Tagent.AddressLegal.RegionID = _Emitent.AddressLegal.RegionID;
                    _Tagent.AddressLegal.City = _Emitent.AddressLegal.City;
                    _Tagent.AddressLegal.Address = _Emitent.AddressLegal.Address;
                    _Tagent.Contact.Phone = _Emitent.Contact.Phone;
                    _Tagent.Contact.Fax = _Emitent.Contact.Fax;
                    _Tagent.Contact.Email = _Emitent.Contact.Email;
                    _Tagent.Contact.Internet = _Emitent.Contact.Internet;

                    // The Tagent is added before the link is made, so the link refers to a record
                    // already in the collection.
                    viewModel.AnketaModel.Anketa.Tagent.Add(_Tagent);

                    // Создать Связку
                    if (chkTagent.IsChecked == true)
                    {
                        Model.TagentEmitent _TagentEmitent = new Model.TagentEmitent();
                        _TagentEmitent.trag_id = _Tagent.id;
                        _TagentEmitent.fact_id = _Emitent.id;
                        viewModel.AnketaModel.Anketa.TagentEmitent.Add(_TagentEmitent);
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides every grid column from index 2 onward; the first two columns are never
        /// changed.
        /// </summary>
        private void ShowAllColumns_Click(object sender, RoutedEventArgs e)
        {
            // The current state is read from the button image: a path containing forward.png means
            // the columns are hidden now, so they are shown and the image switches to back.png.
            if (this._showAllColumns.Source.ToString().Contains("forward.png"))
            {
                this._showAllColumnsButton.ToolTip = "Скрыть колонки";
                this._showAllColumns.Source = CommonHelper.GetImageFromPath("pack://application:,,,/AnketaVALDETO;component/Images/back.png");
                // With a grid of 10 columns, this loop sets indices 2 through 9 to visible.
                for(int i=2; i<this._gridEmitent.Columns.Count; i++)
                {
                    this._gridEmitent.Columns[i].Visible = true;
                }
            }
            else
            {
                // This is the reverse of the branch above: the tooltip and image go back to
                // forward.png, and the same columns are hidden again.
                this._showAllColumnsButton.ToolTip = "Показать все колонки";
                this._showAllColumns.Source = CommonHelper.GetImageFromPath("pack://application:,,,/AnketaVALDETO;component/Images/forward.png");
                for (int i = 2; i < this._gridEmitent.Columns.Count; i++)
                {
                    this._gridEmitent.Columns[i].Visible = false;
                }
            }
        }
    }
}
