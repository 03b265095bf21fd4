/*
 * Fills the director, the director's position and the list of collegiate board members in the
 * questionnaire held by the main window. The first handler takes these from loaded XTDD reports
 * and writes straight into MainWindow._Anketa.GeneralInfo. It then makes the first member current
 * in _AnketaModel.DataContextColleg and refreshes _gridColleg's view so the grid shows the new
 * list. Only reports of version 1_2_89_0 are parsed; the other two versions named are passed over.
 * The second handler gives the grid and a Colleg list, reached through the AnketaViewModel set as
 * tabMain's data context, to ClipboardHelper.ImportRows.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Utilites;
using Valdeto.Anketa.ViewModel;
using Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0;
using Colleg = Valdeto.Anketa.Model.Colleg;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// Логика взаимодействия для Director.xaml
    /// </summary>
    public partial class Director : UserControl
    {
        public Director()
        {
            // Builds the controls declared in Director.xaml, including _gridColleg, which both
            // handlers use, so neither can run before this.
            InitializeComponent();
        }

        /// <summary>
        /// The handler works in two passes. It reads the detailed ОКУД0420404 report first. Only if
        /// none of a version it reads is loaded does it take the signature block of the other
        /// report types.
        /// </summary>
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
            // Called with false before _MainXTDD is walked, so both passes see the list as this
            // call leaves it.
            XTDDHelper.TestMainXTDD(false);

            // rez starts false on every click, so whether the second pass runs depends only on the
            // reports loaded now, not on earlier imports.
            Boolean rez = false;

            // Every report in _MainXTDD is checked in list order. With two readable ОКУД0420404
            // reports the second overwrites director and, if it has a row, position, so the last
            // one wins.
            foreach (XTDD item in ((MainWindow)Application.Current.MainWindow)._MainXTDD)
            {
                if (item.Type == typeXTDD.ОКУД0420404)
                {
                    // rez is set only by a report that is read, version 1_2_89_0, so a report of
                    // another version still leaves the signature-block pass below to run.
                    switch (item.Version)
                    {
                        // These two versions are recognised but nothing is read from them, so such
                        // a report leaves every field as it was.
                        case versionXTDD.v_2015_07_07__1_2_90_8:
                        case versionXTDD.v_2015_09_02__1_2_91_2:
                            break;
                        case versionXTDD.v_2015_05_06__1_2_89_0:
                            rez = true;
                            // ReadXML is given a new empty instance and its result is cast back
                            // with as; each branch of the second pass repeats this pattern with
                            // its own report class.
                            ОКУД0420404 _new = new ОКУД0420404();
                            _new = (XTDDHelper.ReadXML(item.File, _new)) as ОКУД0420404;
                            ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.director = _new.Отчетность.Раздел1.ЕдиноличныйИсполнительныйОрган.ФамилияИмяОтчествоИспОрг;
                            // Only the first position row is used. With no rows the position keeps
                            // whatever value it already held, possibly one from before this
                            // import.
                            if (_new.Отчетность.Раздел1.ЕдиноличныйИсполнительныйОрган.ДолжностьИспОрг.Строка_ДолжностьИспОрг.Count > 0)
                            {
                                ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.position = _new.Отчетность.Раздел1.ЕдиноличныйИсполнительныйОрган.ДолжностьИспОрг.Строка_ДолжностьИспОрг[0].Кол_ДолжностьИспОрг;
                            }
                            // The member list is cleared only when this report has at least one
                            // member, so a report with an empty board keeps the members from
                            // before the import.
                            if (_new.Отчетность.Раздел1.КоллекцияКоллегиальныйИсполнительныйОрган.КоллегиальныйИсполнительныйОрган.КоллегиальныйИсполнительныйОрган_1.Count > 0)
                            {
                                ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.Colleg.Clear();
                                foreach (КоллегиальныйИсполнительныйОрган_1 item1 in _new.Отчетность.Раздел1.КоллекцияКоллегиальныйИсполнительныйОрган.КоллегиальныйИсполнительныйОрган.КоллегиальныйИсполнительныйОрган_1)
                                {
                                    // The list was cleared above, so the members are those of the
                                    // last ОКУД0420404 report read, once each.
                                    var _newColleg = new Colleg();

                                    // Fio is taken as one ready field, unlike the second pass,
                                    // which joins three name parts.
                                    _newColleg.Fio = item1.ФамилияИмяОтчествоКолОрг;
                                    // Each link in the chain is checked because a member may come
                                    // without a position; such a member is still added, with
                                    // Position left as a new Colleg has it.
                                    if (item1.ДолжностьКолОрг != null && item1.ДолжностьКолОрг.Строка_ДолжностьКолОрг != null && item1.ДолжностьКолОрг.Строка_ДолжностьКолОрг.Count > 0)
                                    {
                                        // Only the first position row of a member is used.
                                        _newColleg.Position = item1.ДолжностьКолОрг.Строка_ДолжностьКолОрг[0].Кол_ДолжностьИспОрг;
                                    }
                                    ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.Colleg.Add(_newColleg);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!rez)
            {
                foreach (XTDD item in ((MainWindow)Application.Current.MainWindow)._MainXTDD)
                {
                    // This pass sets only director and position; the member list is not touched
                    // and keeps its earlier contents. When several of these report types are
                    // loaded, the last one in _MainXTDD order sets both fields.
                    switch (item.Type)
                    {
                        // A report of this type here is of a version that is not read, since a
                        // read one sets rez and skips this pass.
                        case typeXTDD.ОКУД0420404:
                            break;
                        case typeXTDD.ОКУД0420401:
                            switch (item.Version)
                            {
                                case versionXTDD.v_2015_07_07__1_2_90_8:
                                case versionXTDD.v_2015_09_02__1_2_91_2:
                                    break;
                                case versionXTDD.v_2015_05_06__1_2_89_0:
                                    // The name is joined from surname, first name and patronymic
                                    // with single spaces: parts "A", "B", "C" give "A B C". An
                                    // empty patronymic gives "A B " with a trailing space. A null
                                    // part counts as empty in C# concatenation, so a missing first
                                    // name gives "A  C".
                                    Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420401 _new = new Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420401();
                                    _new = (XTDDHelper.ReadXML(item.File, _new)) as Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420401;
                                    ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.director = _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ФамилияПодписанта + " " + _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ИмяПодписанта + " " + _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ОтчествоПодписанта;
                                    ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.position = _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ДолжностьПодписанта;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // ОКУД0420405, ОКУД0420407 and ОКУД0420420 below are read exactly as
                        // ОКУД0420401 above, from the same signature fields, each with its own
                        // report class.
                        case typeXTDD.ОКУД0420405:
                            switch (item.Version)
                            {
                                case versionXTDD.v_2015_07_07__1_2_90_8:
                                case versionXTDD.v_2015_09_02__1_2_91_2:
                                    break;
                                case versionXTDD.v_2015_05_06__1_2_89_0:
                                    Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420405 _new = new Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420405();
                                    _new = (XTDDHelper.ReadXML(item.File, _new)) as Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420405;
                                    ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.director = _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ФамилияПодписанта + " " + _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ИмяПодписанта + " " + _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ОтчествоПодписанта;
                                    ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.position = _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ДолжностьПодписанта;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case typeXTDD.ОКУД0420407:
                            switch (item.Version)
                            {
                                case versionXTDD.v_2015_07_07__1_2_90_8:
                                case versionXTDD.v_2015_09_02__1_2_91_2:
                                    break;
                                case versionXTDD.v_2015_05_06__1_2_89_0:
                                    Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420407 _new = new Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420407();
                                    _new = (XTDDHelper.ReadXML(item.File, _new)) as Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420407;
                                    ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.director = _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ФамилияПодписанта + " " + _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ИмяПодписанта + " " + _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ОтчествоПодписанта;
                                    ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.position = _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ДолжностьПодписанта;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case typeXTDD.ОКУД0420420:
                            switch (item.Version)
                            {
                                case versionXTDD.v_2015_07_07__1_2_90_8:
                                case versionXTDD.v_2015_09_02__1_2_91_2:
                                    break;
                                case versionXTDD.v_2015_05_06__1_2_89_0:
                                    Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420 _new = new Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420();
                                    _new = (XTDDHelper.ReadXML(item.File, _new)) as Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420;
                                    ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.director = _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ФамилияПодписанта + " " + _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ИмяПодписанта + " " + _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ОтчествоПодписанта;
                                    ((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.position = _new.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ДолжностьПодписанта;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Report types not listed here are ignored in this pass.
                        default:
                            break;
                    }

                }
            }

            // Makes the first member the current item after the import. With an empty list there
            // is nothing to move to, so the call is skipped.
            if (((MainWindow)Application.Current.MainWindow)._Anketa.GeneralInfo.Colleg.Count > 0)
            {
                ((MainWindow)Application.Current.MainWindow)._AnketaModel.DataContextColleg.ItemsSource.MoveCurrentToFirst();
            }

            // Refresh rebuilds the view over the grid's source so the rows match the list just
            // changed. If ItemsSource is not an ICollectionView the cast gives null and no refresh
            // happens.
            var colSource = _gridColleg.ItemsSource as ICollectionView;
            if (colSource != null)
            {
                colSource.Refresh();
            }

            ((MainWindow)Application.Current.MainWindow).labStatus.Content = "Импорт завершен ...";
        }

        /// <summary>
        /// Unlike the XTDD import, this reaches the questionnaire through the AnketaViewModel set
        /// as tabMain's DataContext. It reports completion with a message box rather than the
        /// status label.
        /// </summary>
        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {
            // As in Reestr's import, nothing is read while the tab has no data context.
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                // The as cast gives null if the data context is some other type; the check above
                // only rules out a missing one.
                AnketaViewModel _avm = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                // The grid and the member list are passed together. The current item is moved to
                // the first row only after ImportRows returns.
                ClipboardHelper.ImportRows(_gridColleg, _avm.AnketaModel.Anketa.GeneralInfo.Colleg);
                _avm.AnketaModel.DataContextColleg.ItemsSource.MoveCurrentToFirst();
                // The message is shown once ImportRows returns, whatever number of rows it added,
                // including none.
                MessageBox.Show("Импорт завершен ...");
            }
        }
    }
}
