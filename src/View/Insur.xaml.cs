/*
 * Fills the insurance list of the shared questionnaire data and adapts the tab to the main
 * window's TypeRCB. ImportXTDD_Click turns rows of a loaded ОКУД0420407 report into Model.Insur
 * records in _Anketa.Insur. ImportExcel_Click hands the grid and the list of tabMain's
 * AnketaViewModel to ClipboardHelper.ImportRows. Both then make the first record current in the
 * bound view, and UserControl_Loaded shows or hides the detail controls by TypeRCB.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents.Serialization;
using System.IO.Packaging;
using System.Windows.Markup;
using System.Windows.Xps;
using System.IO;
using System.ComponentModel;
using System.Windows.Controls.Primitives;

using Valdeto.Anketa.ViewModel;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Utilites;
using Microsoft.Win32;
using System.Printing;
using System.Windows.Xps.Serialization;

using Xceed.Wpf.Toolkit;
using Xceed.Wpf.DataGrid;
using Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0;

namespace Valdeto.Anketa.View
{
  /// <summary>
  /// Interaction logic for Insur.xaml
  /// </summary>
  public partial class Insur : UserControl
  {
    public Insur()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Only the first _MainXTDD entry of type ОКУД0420407 is read, and the loop stops after it even
    /// when its version maps nothing; only v_2015_05_06__1_2_89_0 produces rows. Rows are appended
    /// without clearing _Anketa.Insur, so a second run adds them again.
    /// </summary>
    private void ImportXTDD_Click(object sender, RoutedEventArgs e)
    {
      XTDDHelper.TestMainXTDD(false);

      foreach (XTDD _xtdd in (Application.Current.MainWindow as MainWindow)._MainXTDD)
      {
        if (_xtdd.Type == typeXTDD.ОКУД0420407)
        {
          switch (_xtdd.Version)
          {
            case versionXTDD.v_2015_05_06__1_2_89_0:
              ОКУД0420407 _420407_2_16_3 = new ОКУД0420407();
              _420407_2_16_3 = XTDDHelper.ReadXML(_xtdd.File, _420407_2_16_3) as ОКУД0420407;
              if (_420407_2_16_3.Отчетность.Таблица_СведенияОДоговоряхСтрахования.Строка.Count > 0)
              {
                foreach (СтрокаДоговораСтрахования item in
                  _420407_2_16_3.Отчетность.Таблица_СведенияОДоговоряхСтрахования.Строка)
                {
                  Valdeto.Anketa.Model.Insur insur = new Valdeto.Anketa.Model.Insur();
                  insur.name = item.Кол2_НаимСтраховой;
                  insur.risks = item.Кол10_Риски;
                  // The coverage is scaled by 1000, so a value that ToDecimal turns into 2.5 is
                  // stored as 2500.
                  insur.value = item.Кол11_РазмерПокрытия.ToDecimal() * 1000;

                  insur.CurrencyID = "RUR";

                  // Срок страхования
                  string[] strDate;
                  string period = item.Кол9_ПериодСтрахования;
                  // Each Replace pass shortens runs of spaces, so runs of up to four become one. A
                  // run of five is left as two, which the Trim and RemoveEmptyEntries calls below
                  // still absorb.
                  period = period.Replace("  ", " ").Replace("  ", " ").Trim();

                  // The period is split on "-", then on a space, then on ":", and the first split
                  // that gives exactly two parts sets both dates. If none does, the dates keep the
                  // values the new Insur starts with. With a spaced hyphen the first split wins,
                  // and the spaces around the parts are trimmed.
                  strDate = period.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                  if (strDate.Length == 2)
                  {
                    insur.datestart = strDate[0].Trim().ToDateTime2();
                    insur.dateend = strDate[1].Trim().ToDateTime2();
                  }
                  else
                  {
                    // Parts of this split contain no spaces, so no Trim is needed. Hyphens inside
                    // the dates land here: "a-b-c d-e-f" gives five parts on "-" but two on the
                    // space.
                    strDate = period.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    if (strDate.Length == 2)
                    {
                      insur.datestart = strDate[0].ToDateTime2();
                      insur.dateend = strDate[1].ToDateTime2();
                    }
                    else
                    {
                      // A spaced colon such as "a : b" reaches this branch, since the space split
                      // gives three parts; Trim then removes the spaces around each part.
                      strDate = period.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                      if (strDate.Length == 2)
                      {
                        insur.datestart = strDate[0].Trim().ToDateTime2();
                        insur.dateend = strDate[1].Trim().ToDateTime2();
                      }
                    }
                  }

                  (Application.Current.MainWindow as MainWindow)._Anketa.Insur.Add(insur);
                }
              }
              break;
            case versionXTDD.v_2015_07_07__1_2_90_8:
              break;
            case versionXTDD.v_2015_09_02__1_2_91_2:
              break;
            default:
              break;
          }
          break;
        }
      }
      // Skipped on an empty list; otherwise the first record becomes current in the view behind
      // DataContextInsur.
      if ((Application.Current.MainWindow as MainWindow)._Anketa.Insur.Count > 0)
      {
        (Application.Current.MainWindow as MainWindow)._AnketaModel.DataContextInsur.ItemsSource.MoveCurrentToFirst();
      }

      // Refreshing the grid's view makes the rows added above appear; a source that is not an
      // ICollectionView is left alone.
      var view = this._gridInsur.ItemsSource as ICollectionView;
      if (view != null)
      {
        view.Refresh();
      }
      (Application.Current.MainWindow as MainWindow).labStatus.Content = "Импорт завершен ...";
    }

    /// <summary>
    /// Unlike the XTDD import, the list is reached through tabMain's AnketaViewModel,
    /// MoveCurrentToFirst runs without a row-count check, and completion is shown in a message box
    /// instead of labStatus.
    /// </summary>
    private void ImportExcel_Click(object sender, RoutedEventArgs e)
    {
      // As in Reestr's import, nothing is read while the tab has no data context.
      if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
      {
        AnketaViewModel _avm = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
        ClipboardHelper.ImportRows(_gridInsur, _avm.AnketaModel.Anketa.Insur);
        _avm.AnketaModel.DataContextInsur.ItemsSource.MoveCurrentToFirst();
        MessageBox.Show("Импорт завершен ...");
      }
    }

    /// <summary>
    /// For TypeRCB.Registrator, _txtKindInsur, _cbKindInsur and the three panels are collapsed and
    /// _chkInsurSD keeps its state. For any other type they are shown, and _chkInsurSD is enabled
    /// only for Specdep. Nothing changes while there is no main window.
    /// </summary>
    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
      if (Application.Current.MainWindow != null)
      {
        // Регистратор
        if ((Application.Current.MainWindow as MainWindow)._MainTypeRCB == TypeRCB.Registrator)
        {
          this._txtKindInsur.Visibility = Visibility.Collapsed;
          this._cbKindInsur.Visibility = Visibility.Collapsed;
          this._spRisk.Visibility = Visibility.Collapsed;
          this._spBorderDocumInsur.Visibility = Visibility.Collapsed;
          this._spDocumInsur.Visibility = Visibility.Collapsed;
        }
        else 
        {
          this._txtKindInsur.Visibility = Visibility.Visible;
          this._cbKindInsur.Visibility = Visibility.Visible;
          this._spRisk.Visibility = Visibility.Visible;
          this._spBorderDocumInsur.Visibility = Visibility.Visible;
          this._spDocumInsur.Visibility = Visibility.Visible;
          
          if ((Application.Current.MainWindow as MainWindow)._MainTypeRCB == TypeRCB.Specdep)
          {
            this._chkInsurSD.IsEnabled = true;
          }
          else 
          {
            this._chkInsurSD.IsEnabled = false;
          }
        }
      }
    }
  }
}
