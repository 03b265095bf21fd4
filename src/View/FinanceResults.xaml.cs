/*
 * Works on the finance-result rows of the main window's _Anketa and on the grid
 * _gridFinanceResult: it fills the rows from a loaded report file on request and labels the two
 * value columns with the reporting period. All shared state lives on the main window. _MainXTDD
 * supplies the candidate files, _Anketa.FinanceResults.FinanceResult holds the rows,
 * _Anketa.Period gives quarter and year, _AnketaModel holds the data context whose current
 * position is reset, and labStatus receives the status text. On import,
 * XTDDHelper.TestMainXTDD(false) runs first. Then, for one version of the first matching file,
 * XTDDHelper.ReadXML parses it and its Графа4 and Графа5 values are copied onto rows by code,
 * after which the view is moved to its first row and refreshed. On Loaded, SetDates writes the
 * period strings into _Anketa.FinanceResults and titles the two columns by index, so it relies on
 * the grid already being built.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Utilites;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// FinanceResults.xaml
    /// </summary>
    public partial class FinanceResults : UserControl
    {
        public FinanceResults()
        {
            // Creates the named elements declared in the XAML, including _gridFinanceResult; that
            // field is null before this call, so any code that reads its Columns or ItemsSource
            // must run after it.
            InitializeComponent();
        }

        /// <summary>
        /// Fills Current and Previous of the finance-result rows from the first loaded ОКУД0420411
        /// file, then refreshes the grid. The completion message is shown even when no file matched
        /// or no value was copied.
        /// </summary>
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
            // TestMainXTDD(false) runs before _MainXTDD is enumerated, so the loop sees the list
            // as that call leaves it.
            XTDDHelper.TestMainXTDD(false);
            // Here and below, every access goes through a hard cast of
            // Application.Current.MainWindow to MainWindow, which throws InvalidCastException if
            // the main window is of another type, and a null _MainXTDD throws
            // NullReferenceException when the foreach starts. When _MainXTDD holds no file of type
            // ОКУД0420411, the loop ends without touching any row, and the first-row move, the
            // refresh and the status message below still run.
            foreach (XTDD current_xtdd in ((MainWindow)Application.Current.MainWindow)._MainXTDD)
            {
                // Only files of type ОКУД0420411 are looked at; files of any other type are passed
                // over and the search goes on.
                if (current_xtdd.Type == typeXTDD.ОКУД0420411)
                {
                    // There is no default section, so a version named in no case matches nothing:
                    // the switch is left with no values read, and the break after it still ends
                    // the file search, so a later file of the same type with a readable version is
                    // not tried either.
                    switch (current_xtdd.Version)
                    {
                        // No values are copied for this version or the next one, but the break
                        // further down still ends the file search.
                        case versionXTDD.v_2015_07_07__1_2_90_8:
                            // For this version ReadXML is never called, so the file is not parsed
                            // at all and every row keeps the Current and Previous values it had
                            // before the click.
                            break;
                        case versionXTDD.v_2015_09_02__1_2_91_2:
                            break;
                        // This is the only version whose values are read into the rows.
                        case versionXTDD.v_2015_05_06__1_2_89_0:
                            // The cast below uses as, so if ReadXML returns null or an object of
                            // another type, currentBalanceXML becomes null. The row loop then
                            // throws NullReferenceException at the first row whose code has a
                            // case, and it runs without error if no row code matches. An exception
                            // here leaves the status label unchanged.
                            Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420411 currentBalanceXML = new Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420411();
                            // The instance created above is replaced by whatever ReadXML returns,
                            // cast to the same version's ОКУД0420411 type.
                            currentBalanceXML = XTDDHelper.ReadXML(current_xtdd.File, currentBalanceXML) as Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.ОКУД0420411;
                            //ПоказателиФинРез
                            for (int i = 0; i < ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult.Count; i++)
                            {
                                // Rows are matched by their exact Code string. A row whose code
                                // has no case below keeps the Current and Previous values it
                                // already had. Графа4 is written to Current and Графа5 to
                                // Previous, matching the current-period and year-earlier columns.
                                switch (((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Code)
                                {
                                    // Each case walks the same chain from Отчетность through
                                    // ПоказателиФинРез and Таблица_ПоказателиФинРез to one Строка_
                                    // object. A null link anywhere throws partway through the row
                                    // loop: rows handled earlier keep their new values, while
                                    // later rows, the first-row move, the refresh and the status
                                    // message are skipped. Example: a row coded "2110" gets
                                    // Стр2110Графа4 as Current and Стр2110Графа5 as Previous,
                                    // while a row coded " 2110" with a leading space matches no
                                    // case.
                                    case "2110":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2110.Стр2110Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2110.Стр2110Графа5;
                                        // This ends only this code's section. Control returns to
                                        // the for loop, which moves on to the next row index. A
                                        // code is not used up once matched, so two rows that both
                                        // carry "2110" each receive the same pair of values.
                                        break;
                                    // Cases are independent exact string comparisons, so their
                                    // order in the switch has no effect; "2120" is listed before
                                    // "2100" here and both are matched in the same way.
                                    case "2120":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2120.Стр2120Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2120.Стр2120Графа5;
                                        break;
                                    // Every case reads the file line whose number equals the code
                                    // it matches; for example, "2100" reads Строка_2100. The case
                                    // label, the Строка_ member and both Стр…Графа members of a
                                    // section must carry the same number, or values land on the
                                    // wrong row.
                                    case "2100":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2100.Стр2100Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2100.Стр2100Графа5;
                                        break;
                                    // Together with the sections around it, the switch handles 32
                                    // codes in all, and a row coded with any other string, such as
                                    // "2500", is left exactly as it was.
                                    case "2210":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2210.Стр2210Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2210.Стр2210Графа5;
                                        break;
                                    case "2220":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2220.Стр2220Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2220.Стр2220Графа5;
                                        break;
                                    // Values are only copied, never computed: the rows coded
                                    // "2221" to "2225" and the row coded "2220" each take their
                                    // own file columns, and no value in this switch is derived
                                    // from another row.
                                    case "2221":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2221.Стр2221Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2221.Стр2221Графа5;
                                        break;
                                    case "2222":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2222.Стр2222Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2222.Стр2222Графа5;
                                        break;
                                    case "2223":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2223.Стр2223Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2223.Стр2223Графа5;
                                        break;
                                    case "2224":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2224.Стр2224Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2224.Стр2224Графа5;
                                        break;
                                    case "2225":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2225.Стр2225Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2225.Стр2225Графа5;
                                        break;
                                    case "2200":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2200.Стр2200Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2200.Стр2200Графа5;
                                        break;
                                    case "2310":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2310.Стр2310Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2310.Стр2310Графа5;
                                        break;
                                    case "2311":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2311.Стр2311Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2311.Стр2311Графа5;
                                        break;
                                    case "2312":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2312.Стр2312Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2312.Стр2312Графа5;
                                        break;
                                    case "2320":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2320.Стр2320Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2320.Стр2320Графа5;
                                        break;
                                    case "2321":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2321.Стр2321Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2321.Стр2321Графа5;
                                        break;
                                    case "2322":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2322.Стр2322Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2322.Стр2322Графа5;
                                        break;
                                    case "2323":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2323.Стр2323Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2323.Стр2323Графа5;
                                        break;
                                    // The for loop re-reads FinanceResult.Count on each pass and
                                    // indexes the list directly; rows are only assigned, never
                                    // added or removed, so each index from 0 to Count - 1 is
                                    // visited once.
                                    case "2330":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2330.Стр2330Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2330.Стр2330Графа5;
                                        break;
                                    case "2331":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2331.Стр2331Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2331.Стр2331Графа5;
                                        break;
                                    case "2332":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2332.Стр2332Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2332.Стр2332Графа5;
                                        break;
                                    case "2340":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2340.Стр2340Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2340.Стр2340Графа5;
                                        break;
                                    case "2341":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2341.Стр2341Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2341.Стр2341Графа5;
                                        break;
                                    case "2350":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2350.Стр2350Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2350.Стр2350Графа5;
                                        break;
                                    case "2351":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2351.Стр2351Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2351.Стр2351Графа5;
                                        break;
                                    case "2300":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2300.Стр2300Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2300.Стр2300Графа5;
                                        break;
                                    case "2410":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2410.Стр2410Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2410.Стр2410Графа5;
                                        break;
                                    case "2421":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2421.Стр2421Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2421.Стр2421Графа5;
                                        break;
                                    case "2430":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2430.Стр2430Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2430.Стр2430Графа5;
                                        break;
                                    case "2450":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2450.Стр2450Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2450.Стр2450Графа5;
                                        break;

                                    case "2460":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2460.Стр2460Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2460.Стр2460Графа5;
                                        break;
                                    case "2400":
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Current = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2400.Стр2400Графа4;
                                        ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult[i].Previous = currentBalanceXML.Отчетность.ПоказателиФинРез.Таблица_ПоказателиФинРез.Строка_2400.Стр2400Графа5;
                                        // After the last section the for loop goes on to the next
                                        // index. Once all rows have been checked, control reaches
                                        // the break that leaves the version switch.
                                        break;

                                }
                            }
                            // This break only leaves the version switch; the break after it ends
                            // the file loop.
                            break;
                    }
                    // This break leaves the foreach after the first file of type ОКУД0420411,
                    // whatever its version, so later files of that type are never read.
                    break;
                }
            }
            // MoveCurrentToFirst is skipped when there are no rows, so the current position is
            // left as it was.
            if (((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.FinanceResult.Count > 0)
            {
                ((MainWindow)Application.Current.MainWindow)._AnketaModel.DataContextFinanceResult.ItemsSource.MoveCurrentToFirst();
            }
            // The refresh runs only when the grid's source is an ICollectionView. It rebuilds the
            // view so the grid reads again the values assigned directly to the row objects above.
            ICollectionView view = _gridFinanceResult.ItemsSource as ICollectionView;
            // The as cast gives null both when ItemsSource is unset and when it is a collection
            // that is not an ICollectionView, and in either case no refresh happens. The source
            // read here is the grid's own, while the MoveCurrentToFirst call above goes through
            // _AnketaModel.DataContextFinanceResult.ItemsSource, a separate path.
            if (view != null)
            {
                view.Refresh();
            }
            ((MainWindow)System.Windows.Application.Current.MainWindow).labStatus.Content = "Импорт завершен ...";
        }

        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {
        }


        private void IntegerUpDown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {

        }

        /// <summary>
        /// Loading does nothing but SetDates; the rows and the grid's source are not touched here.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Dates and titles are worked out only when the control loads, so a later change of
            // _Anketa.Period is not shown until Loaded fires again. WPF raises Loaded each time
            // the control re-enters the visual tree.
            SetDates();
        }
        /// <summary>
        /// Stores DateStart and DateEnd on _Anketa.FinanceResults as "dd.MM." prefixes joined with
        /// Period.year, for example "01.01.2016" and "31.12.2016" for quarter 4, and titles the two
        /// value columns. Only the current year's range is stored; the year-earlier range exists
        /// only in the column title.
        /// </summary>
        private void SetDates()
        {
            //дата
            string dateBegin = "01.01.";
            // This stays "31.03." when quarter is outside 1 to 4, so an unset or unknown quarter
            // is shown as the first quarter.
            string dateEnd = "31.03.";
            // Without a MainWindow or a loaded _Anketa, nothing is written. The Current and
            // Previous columns then get no Title from here, because the XAML gives them none.
            if (Application.Current.MainWindow is MainWindow
                && ((MainWindow)Application.Current.MainWindow)._Anketa != null)
            {
                // The quarter is read once into a local and only chooses dateEnd. The year is read
                // again for each string built below, so all four strings use one year as long as
                // Period does not change during the call. Example: quarter 3 and year 2016 give
                // DateStart "01.01.2016" and DateEnd "30.09.2016".
                int quarter = ((MainWindow)Application.Current.MainWindow)._Anketa.Period.quarter;
                #region квартал
                // Each quarter sets only the end date, the last day of its final month. The start
                // stays 1 January for every quarter.
                switch (quarter)
                {
                    // This case gives the same result as the starting value. For year 2016,
                    // quarter 1 and quarter 0 both give DateEnd "31.03.2016" and the titles
                    // "01.01.2016 - 31.03.2016" and "01.01.2015 - 31.03.2015".
                    case 1:
                        dateEnd = "31.03.";
                        break;
                    case 2:
                        // June has 30 days, so quarter 2 ends on "30.06."; for year 2017, DateEnd
                        // becomes "30.06.2017".
                        dateEnd = "30.06.";
                        break;
                    case 3:
                        // September also has 30 days; quarter 3 of year 2017 stores DateEnd
                        // "30.09.2017".
                        dateEnd = "30.09.";
                        break;
                    case 4:
                        // Quarter 4 ends with the year, so its range covers the whole year. The
                        // fixed day strings need no leap-year handling, because no quarter ends in
                        // February.
                        dateEnd = "31.12.";
                        break;
                }
                #endregion
                ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.DateStart = dateBegin + ((MainWindow)Application.Current.MainWindow)._Anketa.Period.year;
                ((MainWindow)Application.Current.MainWindow)._Anketa.FinanceResults.DateEnd = dateEnd + ((MainWindow)Application.Current.MainWindow)._Anketa.Period.year;

                // Columns are addressed by position: index 2 is the Current column and index 3 is
                // the Previous column in the XAML, so reordering or inserting columns there puts
                // the titles on the wrong field. Both ranges start on 1 January, so they run from
                // the start of the year: quarter 3 of 2016 gives "01.01.2016 - 30.09.2016".
                this._gridFinanceResult.Columns[2].Title = dateBegin + ((MainWindow)Application.Current.MainWindow)._Anketa.Period.year + " - " + dateEnd + ((MainWindow)Application.Current.MainWindow)._Anketa.Period.year;
                // The parentheses make year - 1 an integer subtraction before concatenation;
                // without them the expression would try to subtract from a string. For year 2016
                // and quarter 2 this column reads "01.01.2015 - 30.06.2015".
                this._gridFinanceResult.Columns[3].Title = dateBegin + (((MainWindow)Application.Current.MainWindow)._Anketa.Period.year - 1) + " - " + dateEnd + (((MainWindow)Application.Current.MainWindow)._Anketa.Period.year - 1);
            }
        }
    }
}
