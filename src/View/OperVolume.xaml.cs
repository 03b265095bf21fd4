/*
 * Fills the OperVolume list of the shared questionnaire data from a loaded ОКУД0420420 report or
 * through ClipboardHelper.ImportRows, along the same path as the insurance tab. The XTDD import
 * writes into _Anketa.OperVolume on the main window, and the Excel import writes into the list of
 * tabMain's AnketaViewModel. Both then make the first row current in the view behind
 * DataContextOperVolume.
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

using Xceed.Wpf.Toolkit;
using Xceed.Wpf.DataGrid;
using Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0;

namespace Valdeto.Anketa.View
{
  /// <summary>
  /// Interaction logic for OperVolume.xaml
  /// </summary>
  public partial class OperVolume : UserControl
  {
    public OperVolume()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Reads only the first _MainXTDD entry of type ОКУД0420420. The break after the switch ends
    /// the search even for versions that map nothing, and only v_2015_05_06__1_2_89_0 produces
    /// rows. Each run appends to _Anketa.OperVolume without clearing it.
    /// </summary>
    private void ImportXTDD_Click(object sender, RoutedEventArgs e)
    {
      XTDDHelper.TestMainXTDD(false);

      foreach (XTDD _xtdd in (Application.Current.MainWindow as MainWindow)._MainXTDD)
      {
        if (_xtdd.Type == typeXTDD.ОКУД0420420)
        {
          switch (_xtdd.Version)
          {
            case versionXTDD.v_2015_05_06__1_2_89_0:
              ОКУД0420420 _420420_2_16_3 = new ОКУД0420420();
              _420420_2_16_3 = XTDDHelper.ReadXML(_xtdd.File, _420420_2_16_3) as ОКУД0420420;
              if (_420420_2_16_3.Отчетность.Раздел2_КолОпераций.Таблица_КолОпераций.
                Строка_Разд2Таб2_КолОпераций.Count > 0)
              {
                foreach (Строка_Разд2Таб2_КолОпераций item in 
                  _420420_2_16_3.Отчетность.Раздел2_КолОпераций.Таблица_КолОпераций.Строка_Разд2Таб2_КолОпераций)
                {
                  // Columns Кол2 to Кол12 of each Раздел2 row are assigned directly to the model
                  // properties of matching names, one column per property.
                  Valdeto.Anketa.Model.OperVolume oper = new Valdeto.Anketa.Model.OperVolume();
                  oper.РеестрВладельцев = item.Кол2_Разд2РеестрВладельцев;
                  oper.КолРеестров = item.Кол3_Разд2КолРеестров;
                  oper.ОперОткрСчета = item.Кол4_Разд2ОперОткрСчета;
                  oper.ОперПредостИнф = item.Кол5_Разд2ОперПредостИнф;
                  oper.ОперВРезСвершСделки = item.Кол6_Разд2ОперВРезСвершСделки;
                  oper.ОперВРезНаслед = item.Кол7_Разд2ОперВРезНаслед;
                  oper.ОперПоРешСуда = item.Кол8_Разд2ОперПоРешСуда;
                  oper.ОперПогашИнвестПаев = item.Кол9_Разд2ОперПогашИнвестПаев;
                  oper.ОперОбменИнвестПаев = item.Кол10_Разд2ОперОбменИнвестПаев;
                  oper.ОперВыдачИпотСерт = item.Кол11_Разд2ОперВыдачИпотСерт;
                  oper.ОперПогашИпотСерт = item.Кол12_Разд2ОперПогашИпотСерт;
                  (Application.Current.MainWindow as MainWindow)._Anketa.OperVolume.Add(oper);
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
      // Only a non-empty list is moved to its first row. The refresh below then redraws the grid
      // when its ItemsSource is an ICollectionView.
      if ((Application.Current.MainWindow as MainWindow)._Anketa.OperVolume.Count > 0)
      {
        (Application.Current.MainWindow as MainWindow)._AnketaModel.DataContextOperVolume.ItemsSource.MoveCurrentToFirst();
      }

      var view = this._gridOperVolume.ItemsSource as ICollectionView;
      if (view != null)
      {
        view.Refresh();
      }
      (Application.Current.MainWindow as MainWindow).labStatus.Content = "Импорт завершен ...";
    }

    /// <summary>
    /// ImportRows receives both the grid and the target list. Afterwards MoveCurrentToFirst runs
    /// with no row-count check, unlike the XTDD path.
    /// </summary>
    private void ImportExcel_Click(object sender, RoutedEventArgs e)
    {
      // As in Reestr's import, nothing is read while the tab has no data context.
      if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
      {
        AnketaViewModel _avm = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
        ClipboardHelper.ImportRows(_gridOperVolume, _avm.AnketaModel.Anketa.OperVolume);
        _avm.AnketaModel.DataContextOperVolume.ItemsSource.MoveCurrentToFirst();
        MessageBox.Show("Импорт завершен ...");
      }
    }
  }
}
