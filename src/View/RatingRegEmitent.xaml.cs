/*
 * Fills summary fields of RatingReg from the questionnaire's Emitent list, reached through
 * tabMain's AnketaViewModel. Each Init handler scans the emitents for one flag equal to 1, joins
 * the matching full names with Environment.NewLine and overwrites the target fields. Nothing
 * happens while tabMain has no data context.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents.Serialization;
using System.IO.Packaging;
using System.Windows.Markup;
using System.Windows.Xps;
using System.Windows.Controls.Primitives;

using Microsoft.Win32;
using System.Printing;

using Xceed.Wpf.Toolkit;
using Xceed.Wpf.DataGrid;


using Valdeto.Anketa.ViewModel;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Utilites;
using Valdeto.Anketa.Model.XTDD_2_16_3;
using Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0;

namespace Valdeto.Anketa.View
{
  public partial class RatingRegEmitent : UserControl
  {
    public RatingRegEmitent()
    {
      InitializeComponent();
    }

    private void ImportXTDD_Click(object sender, RoutedEventArgs e)
    {

    }

    private void ImportExcel_Click(object sender, RoutedEventArgs e)
    {

    }

    /// <summary>
    /// Collects emitents with istorg equal to 1, in list order. Two flagged emitents named A and B
    /// give torgnum 2 and torg "A", a newline, "B". With none flagged, torgnum becomes 0 and torg
    /// an empty string.
    /// </summary>
    private void InitTorg_Click(object sender, RoutedEventArgs e)
    {
      if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
      {
        AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
        string strEmitents = "";
        int cnt = 0;
        foreach (Model.Emitent _emitent in anketaViewModel.AnketaModel.Anketa.Emitent)
        {
          if (_emitent.istorg == 1)
          {
            cnt++;
            if (strEmitents.Length > 0)
            {
              strEmitents += Environment.NewLine;
            }
            strEmitents += _emitent.fullname;
          }
        }
        anketaViewModel.AnketaModel.Anketa.RatingReg.torgnum = cnt;
        anketaViewModel.AnketaModel.Anketa.RatingReg.torg = strEmitents;
      }
    }

    /// <summary>
    /// The count check sits at the top of the loop, so at most ten flagged names are kept. With
    /// twelve emitents flagged by isbig, the first ten in list order go into bigfact. No count is
    /// stored.
    /// </summary>
    private void InitBigFact_Click(object sender, RoutedEventArgs e)
    {
      if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
      {
        AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
        string strEmitents = "";
        int cnt = 0;
        foreach (Model.Emitent _emitent in anketaViewModel.AnketaModel.Anketa.Emitent)
        {
          if (cnt >= 10) 
          { 
            break; 
          }
          if (_emitent.isbig == 1)
          {
            cnt++;
            if (strEmitents.Length > 0)
            {
              strEmitents += Environment.NewLine;
            }
            strEmitents += _emitent.fullname;
          }
        }
        anketaViewModel.AnketaModel.Anketa.RatingReg.bigfact = strEmitents;
      }
    }

    /// <summary>
    /// Same scan on isadr, writing the count to adrnum and the joined names to adr; both are
    /// overwritten on every click.
    /// </summary>
    private void InitAdr_Click(object sender, RoutedEventArgs e)
    {
      if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
      {
        AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
        string strEmitents = "";
        int cnt = 0;
        foreach (Model.Emitent _emitent in anketaViewModel.AnketaModel.Anketa.Emitent)
        {
          if (_emitent.isadr == 1)
          {
            cnt++;
            if (strEmitents.Length > 0)
            {
              strEmitents += Environment.NewLine;
            }
            strEmitents += _emitent.fullname;
          }
        }
        anketaViewModel.AnketaModel.Anketa.RatingReg.adrnum = cnt;
        anketaViewModel.AnketaModel.Anketa.RatingReg.adr = strEmitents;
      }
    }

  }
}
