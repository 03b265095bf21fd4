/*
 * Copies data from the XTDD reports held by the main window into its shared questionnaire, and
 * keeps the specdep/depository choice in step with a check box. The import first looks in
 * MainWindow._MainXTDD for an ОКУД0420401 report, which supplies names, identifiers, the signer
 * and the Таблица_СРО memberships. Only when the list has no such report does it fall back to the
 * first ОКУД0420404, 0420405, 0420407 or 0420420 report, which gives names and identifiers only.
 * Only the ..._1_2_89_0 version of any report is read. Loading the control reads
 * MainWindow._MainTypeRCB, and clicking the box writes it and then updates _treeMain.
 */
namespace Valdeto.Anketa.View
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using Valdeto.Anketa.Model;
    using Valdeto.Anketa.Utilites;
    using System.IO;
    using Xceed.Wpf.DataGrid;
    using Valdeto.Anketa.Properties;
    using Microsoft.Win32;

    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Windows.Threading;
    using System.Windows.Forms;
    using MessageBox = System.Windows.MessageBox;
    using Application = System.Windows.Application;
    using CheckBox = System.Windows.Controls.CheckBox;
    using Control = System.Windows.Controls.Control;
    using FileDialog = Microsoft.Win32.FileDialog;
    using MessageBoxButton = System.Windows.MessageBoxButton;
    using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
    using TextBox = System.Windows.Controls.TextBox;


    /// <summary>
    /// Interaction logic for Info.xaml
    /// </summary>
    public partial class Info : System.Windows.Controls.UserControl
    {
        private Valdeto.Anketa.Model.Tree _tree = new Valdeto.Anketa.Model.Tree();

        public Info()
        {
            InitializeComponent();
        }

        // Выбороки из XTDD
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
            // Called with false before _MainXTDD is walked, so both scans below run on the list as
            // it stands once this call returns.
            XTDDHelper.TestMainXTDD(false);// исходник
            // flag records that an ОКУД0420401 entry was met, and it is set before the version is
            // looked at. A report of version 1_2_90_8 or 1_2_91_2 therefore still ends the first
            // scan and blocks the fallback scan, and nothing is copied.
            bool flag= false;

            // Walks the reports in list order. Entries of other types fall through a switch that
            // has no default, and the loop goes on to the next entry.
            foreach (XTDD xtdd in (System.Windows.Application.Current.MainWindow as MainWindow)._MainXTDD)
            {
                switch (xtdd.Type)
                {
                    // Any ОКУД0420401 entry counts as found, whatever its version.
                    case typeXTDD.ОКУД0420401:
                            flag = true;
                            switch (xtdd.Version)
                            {
                                // Only the ..._1_2_89_0 layout is mapped. The 1_2_90_8 and
                                // 1_2_91_2 cases break out with no field copied.
                                case (versionXTDD.v_2015_07_07__1_2_90_8):
                                    break;

                                case (versionXTDD.v_2015_09_02__1_2_91_2):
                                    break;

                                case (versionXTDD.v_2015_05_06__1_2_89_0):
                                    // получаем указаетль
                                    Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420401  new_2015_05_06__1_2_89_0 = new Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420401();
                                    // A fresh instance goes into ReadXML with the file path, and
                                    // the variable is then replaced by ReadXML's result cast back
                                    // to this report type with as. The lines below copy the
                                    // СопроводительноеПисьмо names, inn and ogrn (through
                                    // ConverterHelper.ToInn and ToOgrn), and position. director is
                                    // built from surname, first name and patronymic joined by
                                    // single spaces, so parts A, B and C give "A B C".
                                    new_2015_05_06__1_2_89_0 = XTDDHelper.ReadXML(xtdd.File, new_2015_05_06__1_2_89_0) as Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420401;

                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.fullname = new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ПолноеНаименование;
                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.shortname = new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.КраткоеНаименование;
                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.inn = ConverterHelper.ToInn(new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ИНН);
                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.ogrn = ConverterHelper.ToOgrn(new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ОГРН);
                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.director = new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ФамилияПодписанта + " " + new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ИмяПодписанта + " " + new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ОтчествоПодписанта;
                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.position = new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ПодписьЕдиноличногоИсполнительногоОргана.ДолжностьПодписанта;

                                    // Each row of Таблица_СРО may set one Depo field. When the
                                    // table has no rows, every Depo field keeps the value it
                                    // already had.
                                    if (new_2015_05_06__1_2_89_0.Отчетность.СведОЛиценз.Таблица_СРО.СтрокаСРО.Count > 0)
                                    {
                                        foreach (Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.СтрокаСРО rec in new_2015_05_06__1_2_89_0.Отчетность.СведОЛиценз.Таблица_СРО.СтрокаСРО)
                                        {
                                            // Names are trimmed and then compared exactly, with
                                            // case counting, so " НФА " matches but a lower-case
                                            // spelling or any unlisted name is ignored. A match
                                            // sets its Depo field to 1, and nothing in this loop
                                            // sets a field back to 0, so repeated names are
                                            // harmless.
                                            switch (rec.Кол16_Наименование.Trim())
                                            {
                                                // ПАРТАД is stored in the field named valdeto. Each
                                                // of the other names goes to the field with its own
                                                // transliterated spelling, such as МЦФБ to mcfb.
                                                case "ПАРТАД":
                                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.Depo.valdeto = 1;
                                                    break;
                                                case "НАУФОР":
                                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.Depo.naufor = 1;
                                                    break;
                                                case "НФА":
                                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.Depo.nfa = 1;
                                                    break;
                                                case "НВА":
                                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.Depo.nva = 1;
                                                    break;
                                                case "РТС":
                                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.Depo.rts = 1;
                                                    break;
                                                case "АУВЕР":
                                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.Depo.auver = 1;
                                                    break;
                                                case "ПАРД":
                                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.Depo.pard = 1;
                                                    break;
                                                case "МФБ":
                                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.Depo.mfb = 1;
                                                    break;
                                                case "МЦФБ":
                                                    (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.Depo.mcfb = 1;
                                                    break;
                                            }
                                        }
                                    }

                                    break;
                            }
                            // Leaves the type switch with flag already true, whether or not the
                            // version case copied anything.
                            break;
                    }

                    // Stops at the first ОКУД0420401 entry, so any later entry of that type is
                    // never read.
                    if (flag)
                        break;
                }

                // This fallback runs only when the first scan met no ОКУД0420401 entry. It copies
                // fullname, shortname, inn and ogrn alone, and leaves director, position and all
                // Depo fields untouched.
                if (flag == false)
                {
                    // Walks _MainXTDD again from its first entry. Whichever of the four types
                    // comes first in the list is used, not the first case written below.
                    foreach (XTDD xtdd in (System.Windows.Application.Current.MainWindow as MainWindow)._MainXTDD)
                    {
                        switch (xtdd.Type)
                        {
            
                            case typeXTDD.ОКУД0420404:

                                // As in the first scan, only the ..._1_2_89_0 version copies
                                // fields, and the other two versions leave the questionnaire as it
                                // was.
                                switch (xtdd.Version)
                                {
                                    case (versionXTDD.v_2015_07_07__1_2_90_8):
                                        break;
                                    case (versionXTDD.v_2015_09_02__1_2_91_2):
                                        break;
                                    case (versionXTDD.v_2015_05_06__1_2_89_0):
                                        // получаем указаетль
                                        Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420404 new_2015_05_06__1_2_89_0_0420404 = new Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420404();
                                        // Read the same way as the ОКУД0420401 report: a fresh
                                        // instance, then ReadXML's result cast back with as,
                                        // followed by the four СопроводительноеПисьмо fields.
                                        new_2015_05_06__1_2_89_0_0420404 = XTDDHelper.ReadXML(xtdd.File, new_2015_05_06__1_2_89_0_0420404) as Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420404;

                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.fullname = new_2015_05_06__1_2_89_0_0420404.СопроводительноеПисьмо.ПолноеНаименование;
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.shortname = new_2015_05_06__1_2_89_0_0420404.СопроводительноеПисьмо.КраткоеНаименование;
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.inn = ConverterHelper.ToInn(new_2015_05_06__1_2_89_0_0420404.СопроводительноеПисьмо.ИНН);
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.ogrn = ConverterHelper.ToOgrn(new_2015_05_06__1_2_89_0_0420404.СопроводительноеПисьмо.ОГРН);

                                        break;
                                }
                                break;
                                
                            case typeXTDD.ОКУД0420405:

                                // The same version rule applies to ОКУД0420405: only ..._1_2_89_0
                                // is read.
                                switch (xtdd.Version)
                                {
                                    case (versionXTDD.v_2015_07_07__1_2_90_8):
                                        break;
                                    case (versionXTDD.v_2015_09_02__1_2_91_2):
                                        break;
                                    case (versionXTDD.v_2015_05_06__1_2_89_0):
                                        // получаем указаетль
                                        Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420405 new_2015_05_06__1_2_89_0_0420405 = new Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420405();
                                        new_2015_05_06__1_2_89_0_0420405 = XTDDHelper.ReadXML(xtdd.File, new_2015_05_06__1_2_89_0_0420405) as Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420405;

                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.fullname = new_2015_05_06__1_2_89_0_0420405.СопроводительноеПисьмо.ПолноеНаименование;
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.shortname = new_2015_05_06__1_2_89_0_0420405.СопроводительноеПисьмо.КраткоеНаименование;
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.inn = ConverterHelper.ToInn(new_2015_05_06__1_2_89_0_0420405.СопроводительноеПисьмо.ИНН);
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.ogrn = ConverterHelper.ToOgrn(new_2015_05_06__1_2_89_0_0420405.СопроводительноеПисьмо.ОГРН);

                                        break;
                                }
                                break;

                            case typeXTDD.ОКУД0420407:

                                // The same version rule applies to ОКУД0420407. Its variable
                                // reuses the first scan's name, which is allowed because each
                                // switch block has its own scope.
                                switch (xtdd.Version)
                                {
                                    case (versionXTDD.v_2015_07_07__1_2_90_8):
                                        break;
                                    case (versionXTDD.v_2015_09_02__1_2_91_2):
                                        break;
                                    case (versionXTDD.v_2015_05_06__1_2_89_0):
                                        // получаем указаетль
                                        Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420407 new_2015_05_06__1_2_89_0 = new Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420407();
                                        new_2015_05_06__1_2_89_0 = XTDDHelper.ReadXML(xtdd.File, new_2015_05_06__1_2_89_0) as Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420407;

                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.fullname = new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ПолноеНаименование;
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.shortname = new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.КраткоеНаименование;
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.inn = ConverterHelper.ToInn(new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ИНН);
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.ogrn = ConverterHelper.ToOgrn(new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ОГРН);

                                        break;
                                }
                                break;

                            case typeXTDD.ОКУД0420420:

                                // The same version rule applies to ОКУД0420420, the last of the
                                // four fallback types.
                                switch (xtdd.Version)
                                {

                                    case (versionXTDD.v_2015_07_07__1_2_90_8):
                                        break;
                                    case (versionXTDD.v_2015_09_02__1_2_91_2):
                                        break;
                                    case (versionXTDD.v_2015_05_06__1_2_89_0):
                                        // получаем указаетль
                                        Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420 new_2015_05_06__1_2_89_0 = new Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420();
                                        new_2015_05_06__1_2_89_0 = XTDDHelper.ReadXML(xtdd.File, new_2015_05_06__1_2_89_0) as Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420420;

                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.fullname = new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ПолноеНаименование;
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.shortname = new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.КраткоеНаименование;
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.inn = ConverterHelper.ToInn(new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ИНН);
                                        (System.Windows.Application.Current.MainWindow as MainWindow)._Anketa.GeneralInfo.ogrn = ConverterHelper.ToOgrn(new_2015_05_06__1_2_89_0.СопроводительноеПисьмо.ОГРН);
                                        break;
                                }
                                break;
                            // Other report types are passed over; the first of the four above ends
                            // the search.
                            default:
                                continue;
                        }

                        // Control reaches this break only after one of the four typed cases, even
                        // one whose version copied nothing.
                        break;
                    }
                }

            (System.Windows.Application.Current.MainWindow as MainWindow).labStatus.Content = "Импорт завершен ...";
        }

        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// The check box shows the questionnaire's type, and only a depository can change it.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on each Loaded event, so the box is set again from _MainTypeRCB whenever the
            // control is loaded.
            TypeRCB _type = (Application.Current.MainWindow as MainWindow)._MainTypeRCB;
            // For example, Registrator hides the box, Specdep shows it ticked, and any other type,
            // such as Depozitory, shows it unticked.
            chkSpecdep.Visibility = (_type == TypeRCB.Registrator) ? Visibility.Collapsed : Visibility.Visible;
            chkSpecdep.IsChecked = (_type == TypeRCB.Specdep);
        }

        private void chkSpecdep_Click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // IsChecked is a nullable bool. Comparing it with true sends both false and an
            // indeterminate null to Depozitory.
            if (chk.IsChecked == true)
            {
                (System.Windows.Application.Current.MainWindow as MainWindow)._MainTypeRCB = TypeRCB.Specdep;
            }
            else
            {
                (System.Windows.Application.Current.MainWindow as MainWindow)._MainTypeRCB = TypeRCB.Depozitory;
            }

            // Runs on every click, after _MainTypeRCB has been written, on the items of the main
            // window's _treeMain.
            TreeHelper.SetTreeItemEnabled((System.Windows.Application.Current.MainWindow as MainWindow)._treeMain.Items);
        }
    }

}
