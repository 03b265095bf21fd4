/// <summary>
/// Класс View : Anketa3 / Valdeto.Anketa.View.Filial / Анкета - редактирование информации о филиалах 
/// 
/// Пример взаимодействий View : форма редактирования филиалов > Параметры приложения (коллекции контрола), CommonHelper 
///                                                             > Utilites : ClipboardHelper, ConverterHelper, Regions
///                                                             > Model : Filial, AddressFull, Contact
/// </summary>

#region использование
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Utilites;
using Valdeto.Anketa.ViewModel;
#endregion

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// Логика взаимодействия для Filial.xaml
    /// </summary>
    public partial class Filial : UserControl
    {
        #region constructor
        public Filial()
        {
            InitializeComponent();
        }
        #endregion

        #region События

        /// <summary>
        /// Событие импорта таблицы филиалов
        /// </summary>
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
            // читаем главную XTDD и разбираем в коллекции
            XTDDHelper.TestMainXTDD(false);

            // Walks the main window's _MainXTDD collection, which XTDDHelper.TestMainXTDD(false)
            // has just read and split. Only the first entry whose type is ОКУД0420405 is
            // processed: the break after the switch leaves this loop once that entry is handled,
            // whatever its version.
            foreach (XTDD xtdd in ((MainWindow)Application.Current.MainWindow)._MainXTDD)
            {
                if (xtdd.Type == typeXTDD.ОКУД0420405)
                {
                    // Branches are imported only for version v_2015_05_06__1_2_89_0. The two
                    // versions listed first, and any version not listed, reach a break and add
                    // nothing.
                    switch (xtdd.Version)
                    {
                        case versionXTDD.v_2015_07_07__1_2_90_8:
                        case versionXTDD.v_2015_09_02__1_2_91_2: //голосование пока не ясно по отчетности в ЦБ
                            break;
                        case versionXTDD.v_2015_05_06__1_2_89_0:
                            // An empty report of the expected class goes to ReadXML, and the
                            // result is cast back to that same class to reach the table of branch
                            // rows.
                            Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420405 report = new Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420405();
                            report = XTDDHelper.ReadXML(xtdd.File, report) as Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420405;

                            // Only the rows of Таблица_СведенияОФилиалах are turned into branches.
                            // Other tables in the report are not read here.
                            if (report.Отчетность.Таблица_СведенияОФилиалах.Строка.Count > 0)
                            {
                                foreach (Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.Строка st in report.Отчетность.Таблица_СведенияОФилиалах.Строка)
                                {
                                    Valdeto.Anketa.Model.Filial f = new Valdeto.Anketa.Model.Filial();
                                    // The shared counter _maxFilialID on the main window is
                                    // incremented before it is used, so every imported row uses up
                                    // one id. For example, a counter of 5 gives this branch id 6
                                    // and leaves the counter at 6.
                                    f.id = ++((MainWindow)Application.Current.MainWindow)._maxFilialID;
                                    // The branch name is copied in full from column 3, including
                                    // any numbering prefix it carries.
                                    f.name = st.Кол3_НаименованиеФилиала; // или можно обрезать "ФИЛИАЛ №...", но тогда далее нужно будет динамически менять в коллекциях связанный со строкой код филиала
                                    f.director = st.Кол7_ФИОРуководителя;
                                    // A new Contact object is created, and only its phone is
                                    // filled from column 8. Fax, email and internet stay unset.
                                    f.Contact = new Model.Contact();
                                    f.Contact.Phone = st.Кол8_Телефон;

                                    // адрес
                                    string sAdr = st.Кол6_Нахождение;
                                    // Only the legal address is built, from the location text in
                                    // column 6. The fact and post addresses are not touched by
                                    // this import.
                                    f.AddressLegal = new AddressFull();
                                    // The region id and the city are first taken from the whole
                                    // address text.
                                    f.AddressLegal.RegionID = Regions.GetRegionIDFromAddress(sAdr);
                                    string sCity = Regions.GetCityFromAddress(sAdr);
                                    f.AddressLegal.City = sCity;
                                    string sRegionName = Regions.GetRegionNameFromAddress(sAdr);
                                    // If no region name is found in the text but a city was found,
                                    // the name is looked up again with the city as a hint.
                                    if (sRegionName.Length == 0 && sCity.Length > 0)
                                        sRegionName = Regions.GetRegionNameFromAddressOnCity(sAdr, sCity);
                                    // In the same way, a region id of 0 means the first lookup
                                    // failed, and a second lookup uses the city.
                                    if (f.AddressLegal.RegionID == 0 && sCity.Length > 0)
                                        f.AddressLegal.RegionID = Regions.GetRegionIDFromAddressOnCity(sAdr, sCity);
                                    // The stored street part is the address text with the detected
                                    // region name and city removed. That is why the region name is
                                    // found first, including its city-based fallback.
                                    f.AddressLegal.Address = Regions.GetAddressWithoutRegion(sAdr, sRegionName, sCity);

                                    // закинуть объект в анкету
                                    ((MainWindow)Application.Current.MainWindow)._Anketa.Filial.Add(f);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    // This leaves the loop after the first ОКУД0420405 entry. The code after the
                    // loop sets isfilial to 1 and moves to the first row whenever the
                    // questionnaire holds any branch at all, counting ones that were there before
                    // the import.
                    break;
                }
            }

            // при импорте было добавлено несколько филиалов
            if (((MainWindow)Application.Current.MainWindow)._Anketa.Filial.Count > 0)
            {
                // меняем в общих данных признак наличия филиалов
                ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.isfilial = 1;

                // перемещаем курсор на первую строку грида импортируемого филиала
                ((MainWindow)Application.Current.MainWindow)._AnketaModel.DataContextFilial.ItemsSource.MoveCurrentToFirst();
            }

            // обновляем грид
            if ((_gridFilial.ItemsSource as ICollectionView) != null) (_gridFilial.ItemsSource as ICollectionView).Refresh();
            ((MainWindow)Application.Current.MainWindow).labStatus.Content = "Импорт завершен ...";
        }

        /// <summary>
        /// Событие импорта таблицы филиалов
        /// </summary>
        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {
            // The import runs only when the main tab has a DataContext. Otherwise nothing happens
            // and no message is shown.
            if (((MainWindow)Application.Current.MainWindow).tabMain.DataContext != null)
            {
                // New rows are added through this view model's AnketaModel.Anketa.Filial. The
                // count check further down reads the main window's _Anketa.Filial instead.
                AnketaViewModel avm = ((MainWindow)Application.Current.MainWindow).tabMain.DataContext as AnketaViewModel;

                // The clipboard text comes back as rows of cell strings. A null result skips the
                // row loop, but the refresh and the completion message still follow.
                List<string[]> filials = ClipboardHelper.ParseClipboardData();
                if (filials != null)
                {
                    foreach (string[] str in filials)
                    {
                        Valdeto.Anketa.Model.Filial f = new Valdeto.Anketa.Model.Filial();
                        // FilialName stays empty unless a column named name is found and its cell
                        // is not blank. Rows without a name are dropped before they reach the
                        // questionnaire.
                        string FilialName = "";
                        // по каждому полю (не включая вложенные - Адреса и  контакты)
                        if (str.Length > 0)
                        {
                            // Each property of the branch is visited through TypeDescriptor.
                            // Properties whose display name contains AddressFact, AddressPost,
                            // AddressLegal or Contact are skipped here; the second loop below
                            // fills them field by field.
                            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(f))
                            {
                                if (!p.DisplayName.Contains("AddressFact") &&
                                    !p.DisplayName.Contains("AddressPost") &&
                                    !p.DisplayName.Contains("AddressLegal") &&
                                    !p.DisplayName.Contains("Contact"))
                                {
                                    // The empty catch absorbs any failure while reading or
                                    // converting one property, such as Convert.ToInt32 on text
                                    // like "abc". That property keeps its default value, and the
                                    // row goes on with the next property.
                                    try
                                    {
                                        // A property is matched to the grid column whose FieldName
                                        // equals its display name. The cell is taken by that
                                        // column's VisiblePosition, so the pasted columns must
                                        // follow the grid's current visible order. For example, an
                                        // inn column at position 2 reads str[2].
                                        foreach (Xceed.Wpf.DataGrid.Column c in _gridFilial.Columns)
                                        {
                                            if (p.DisplayName == c.FieldName)
                                            {
                                                // If the row has fewer cells than the column's
                                                // position, the column search stops and the property
                                                // keeps its default value.
                                                if (str.Length <= c.VisiblePosition) break;

                                                // приведение к типам
                                                if (p.PropertyType == typeof(string))
                                                {
                                                    // The name is stored both in the branch and in
                                                    // FilialName, which later decides whether the row is
                                                    // kept.
                                                    if (c.FieldName == "name")
                                                    {
                                                        FilialName = str[c.VisiblePosition].Trim();
                                                        p.SetValue(f, str[c.VisiblePosition].Trim());
                                                    }
                                                    else if (c.FieldName == "inn")
                                                    {
                                                        // INN and OGRN text goes through ConverterHelper
                                                        // before it is stored. All other string fields are
                                                        // stored trimmed as they are.
                                                        p.SetValue(f, ConverterHelper.ToInn(str[c.VisiblePosition].Trim()));
                                                    }
                                                    else if (c.FieldName == "ogrn")
                                                    {
                                                        p.SetValue(f, ConverterHelper.ToOgrn(str[c.VisiblePosition].Trim()));
                                                    }
                                                    else
                                                    {
                                                        p.SetValue(f, str[c.VisiblePosition].Trim());
                                                    }
                                                }
                                                else if (p.PropertyType == typeof(int))
                                                {
                                                    // Blank or non-numeric text throws here. The catch
                                                    // above absorbs it, and the property keeps its
                                                    // default value.
                                                    p.SetValue(f, Convert.ToInt32(str[c.VisiblePosition].Trim()));
                                                }
                                                else if (p.PropertyType == typeof(long))
                                                {
                                                    p.SetValue(f, Convert.ToInt64(str[c.VisiblePosition].Trim()));
                                                }
                                                else if (p.PropertyType == typeof(decimal))
                                                {
                                                    // Decimal values are parsed by ConverterHelper
                                                    // rather than Convert.
                                                    p.SetValue(f, ConverterHelper.ToDecimal(str[c.VisiblePosition].Trim()));
                                                }
                                                else
                                                {
                                                    // Properties of any other type are given the raw
                                                    // string. If the property cannot take a string, the
                                                    // exception is absorbed by the same catch.
                                                    p.SetValue(f, str[c.VisiblePosition].Trim()); 
                                                }
                                                // Only the first column with a matching name is used
                                                // for each property.
                                                break;
                                            }
                                        }
                                    
                                    }
                                    catch { }
                                }
                            }

                            // по каждому вложенному полю
                            foreach (Xceed.Wpf.DataGrid.Column c in _gridFilial.Columns)
                            {
                                // Nested fields are filled from any column whose cell exists in
                                // this row. Unlike the first loop, this loop has no try/catch. A
                                // bare column name such as AddressFact holds region text, which
                                // Regions.GetRegionID turns into an id. Index columns go through
                                // ConverterHelper.ToIndex.
                                if (str.Length > c.VisiblePosition)
                                {
                                    //adr fact
                                    if (c.FieldName == "AddressFact")
                                        f.AddressFact.RegionID = Regions.GetRegionID(str[c.VisiblePosition].Trim());
                                    else if (c.FieldName == "AddressFact.Index")
                                        f.AddressFact.Index = ConverterHelper.ToIndex(str[c.VisiblePosition].Trim());
                                    else if (c.FieldName == "AddressFact.City")
                                        f.AddressFact.City = str[c.VisiblePosition].Trim();
                                    else if (c.FieldName == "AddressFact.Address")
                                        f.AddressFact.Address = str[c.VisiblePosition].Trim();

                                    //adr post
                                    if (c.FieldName == "AddressPost")
                                        f.AddressPost.RegionID = Regions.GetRegionID(str[c.VisiblePosition].Trim());
                                    else if (c.FieldName == "AddressPost.Index")
                                        f.AddressPost.Index = ConverterHelper.ToIndex(str[c.VisiblePosition].Trim());
                                    else if (c.FieldName == "AddressPost.City")
                                        f.AddressPost.City = str[c.VisiblePosition].Trim();
                                    else if (c.FieldName == "AddressPost.Address")
                                        f.AddressPost.Address = str[c.VisiblePosition].Trim();

                                    //adr legal
                                    if (c.FieldName == "AddressLegal")
                                        f.AddressLegal.RegionID = Regions.GetRegionID(str[c.VisiblePosition].Trim());
                                    else if (c.FieldName == "AddressLegal.Index")
                                        f.AddressLegal.Index = ConverterHelper.ToIndex(str[c.VisiblePosition].Trim());
                                    else if (c.FieldName == "AddressLegal.City")
                                        f.AddressLegal.City = str[c.VisiblePosition].Trim();
                                    else if (c.FieldName == "AddressLegal.Address")
                                        f.AddressLegal.Address = str[c.VisiblePosition].Trim();

                                    //contacts
                                    else if (c.FieldName == "Contact.Phone")
                                        f.Contact.Phone = str[c.VisiblePosition].Trim();
                                    else if (c.FieldName == "Contact.Fax")
                                        f.Contact.Fax = str[c.VisiblePosition].Trim();
                                    else if (c.FieldName == "Contact.Email")
                                        f.Contact.Email = str[c.VisiblePosition].Trim();
                                    else if (c.FieldName == "Contact.Internet")
                                        f.Contact.Internet = str[c.VisiblePosition].Trim();
                                }
                            }
                        }

                        // закинуть объект в анкету
                        if (FilialName.Length > 0)
                        {
                            // An id is taken from the shared counter only for rows that are kept.
                            // Rows dropped for having no name do not use up an id.
                            f.id = ++((MainWindow)Application.Current.MainWindow)._maxFilialID;
                            avm.AnketaModel.Anketa.Filial.Add(f);
                        }
                    }
                }

                // при импорте было добавлено несколько филиалов
                if (((MainWindow)Application.Current.MainWindow)._Anketa.Filial.Count > 0)
                {
                    // меняем в общих данных признак наличия филиалов
                    ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.isfilial = 1;

                    // перемещаем курсор на первую строку грида импортируемого филиала
                    ((MainWindow)Application.Current.MainWindow)._AnketaModel.DataContextFilial.ItemsSource.MoveCurrentToFirst();
                }

                // обновляем грид
                if ((_gridFilial.ItemsSource as ICollectionView) != null) (_gridFilial.ItemsSource as ICollectionView).Refresh();
                // This import reports completion in a message box, while the XTDD import writes to
                // the status label.
                MessageBox.Show("Импорт завершен ...");
            }
        }

        /// <summary>
        /// Событие нажатия на кнопку - Показать все колонки
        /// </summary>
        private void ShowAllColumns_Click(object sender, RoutedEventArgs e)
        {
            // The current button image serves as the toggle state. forward.png means the extra
            // columns are hidden now, so this click shows them.
            if (_showAllColumns.Source.ToString().Contains("forward.png"))
            {
                _showAllColumnsButton.ToolTip = "Скрыть колонки";
                // The image is switched to back.png, so the next click takes the other branch and
                // hides the columns again.
                _showAllColumns.Source = CommonHelper.GetImageFromPath(@"pack://application:,,,/AnketaVALDETO;component/Images/back.png");

                // все колонки, кроме первой
                for (int i = 1; i < _gridFilial.Columns.Count; i++)
                {
                    // The loop starts at index 1, so column 0 stays visible in both states.
                    _gridFilial.Columns[i].Visible = true;
                }
            }
            else
            {
                _showAllColumnsButton.ToolTip = "Показать все колонки";
                // Restoring forward.png sets the button back to its "show" state for the next
                // click.
                _showAllColumns.Source = CommonHelper.GetImageFromPath(@"pack://application:,,,/AnketaVALDETO;component/Images/forward.png");

                // все колонки, кроме первой
                for (int i = 1; i < _gridFilial.Columns.Count; i++)
                {
                    _gridFilial.Columns[i].Visible = false;
                }
            }
        }
        
        /// <summary>
        /// Событие загрузки компонента - если регистратор, то показать колонки ввода рег. номера, иначе скрыть
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The check is skipped when there is no main window, and then both re-registration
            // controls keep their XAML visibility.
            if (Application.Current.MainWindow != null)
            {
                // The re-registration number text and up-down controls are shown only when the
                // main window's type is TypeRCB.Registrator. For every other type they are
                // collapsed, so they take no layout space.
                if (((MainWindow)Application.Current.MainWindow)._MainTypeRCB == TypeRCB.Registrator)
                {
                    txtFilialRereg.Visibility = Visibility.Visible;
                    updownFilialRereg.Visibility = Visibility.Visible;
                }
                else
                {
                    txtFilialRereg.Visibility = Visibility.Collapsed;
                    updownFilialRereg.Visibility = Visibility.Collapsed;
                }
            }
        }

        #endregion

    }
}
