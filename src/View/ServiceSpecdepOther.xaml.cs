/*
 * Derives Depo summary fields from the five fund lists Fond1 to Fond5 of the main window's
 * _Anketa. _btnUK_Click builds one list of distinct uprav names across all five lists, and
 * _btnClient_Click counts distinct deponent names within each list. _btnCost_Click sums the
 * actives of each list and their total. Names are compared lowercased and trimmed, any name of
 * three characters or fewer after trimming is ignored, and each handler recomputes and overwrites
 * its fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Valdeto.Anketa.ViewModel;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Utilites;
using Xceed.Wpf.DataGrid;

namespace Valdeto.Anketa.View
{
  /// <summary>
  /// Interaction logic for ServiceSpecdepOther.xaml
  /// </summary>
  public partial class ServiceSpecdepOther : UserControl
  {
    public ServiceSpecdepOther()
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
    /// lastupravs is a "|"-separated record of names already seen, and searching for "|name|"
    /// matches whole entries only, so "abcd" is not taken for "abcde". One record spans all five
    /// lists, so a name found in Fond1 is skipped in Fond3. The first spelling met is listed,
    /// trimmed but in its own case: "Abcd Ef" then " abcd ef " give numuk 1 and listuprav "Abcd
    /// Ef".
    /// </summary>
    private void _btnUK_Click(object sender, RoutedEventArgs e)
    {
      int num = 0;
      string list = string.Empty;
      string lastupravs = "|";
      string strupr = string.Empty;
      // The same block runs for Fond1 to Fond5 in that order, which sets the order of names in
      // listuprav.
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond1)
      {
        strupr = _fond.uprav.ToLower().Trim();
        if (strupr.Length > 3 && !lastupravs.Contains("|" + strupr + "|"))
        {
          num++;
          if (list.Length > 0) 
          { 
            list += Environment.NewLine; 
          }
          list += _fond.uprav.Trim();
          lastupravs += strupr + "|";
        }
      }
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond2)
      {
        strupr = _fond.uprav.ToLower().Trim();
        if (strupr.Length > 3 && !lastupravs.Contains("|" + strupr + "|"))
        {
          num++;
          if (list.Length > 0) 
          {
            list += Environment.NewLine; 
          }
          list += _fond.uprav.Trim();
          lastupravs += strupr + "|";
        }
      }
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond3)
      {
        strupr = _fond.uprav.ToLower().Trim();
        if (strupr.Length > 3 && !lastupravs.Contains("|" + strupr + "|"))
        {
          num++;
          if (list.Length > 0) 
          { 
            list += Environment.NewLine; 
          }
          list += _fond.uprav.Trim();
          lastupravs += strupr + "|";
        }
      }
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond4)
      {
        strupr = _fond.uprav.ToLower().Trim();
        if (strupr.Length > 3 && !lastupravs.Contains("|" + strupr + "|"))
        {
          num++;
          if (list.Length > 0) 
          { 
            list += Environment.NewLine; 
          }
          list += _fond.uprav.Trim();
          lastupravs += strupr + "|";
        }
      }
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond5)
      {
        strupr = _fond.uprav.ToLower().Trim();
        if (strupr.Length > 3 && !lastupravs.Contains("|" + strupr + "|"))
        {
          num++;
          if (list.Length > 0) 
          { 
            list += Environment.NewLine; 
          }
          list += _fond.uprav.Trim();
          lastupravs += strupr + "|";
        }
      }
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.listuprav = list;
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.numuk = num;
    }

    /// <summary>
    /// lastif is reset before each list, so names are only deduplicated within one list, and a
    /// deponent in both Fond1 and Fond2 adds one to fondif and to fondpif. fondnpf stores the Fond3
    /// and Fond4 counts added together, so a deponent in both counts twice there. fondall adds all
    /// five counts.
    /// </summary>
    private void _btnClient_Click(object sender, RoutedEventArgs e)
    {
      int fondif = 0;
      string lastif = "|";
      string strif = string.Empty;
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond1)
      {
        // A short deponent such as "abc", or a blank one, is not counted.
        strif = _fond.deponent.ToLower().Trim();
        if (strif.Length > 3 && !lastif.Contains("|" + strif + "|"))
        {
          fondif++;
          lastif += strif + "|";
        }
      }
      int fondpif = 0;
      lastif = "|";
      strif = string.Empty;
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond2)
      {
        strif = _fond.deponent.ToLower().Trim();
        if (strif.Length > 3 && !lastif.Contains("|" + strif + "|"))
        {
          fondpif++;
          lastif += strif + "|";
        }
      }
      int fondnpf = 0;
      lastif = "|";
      strif = string.Empty;
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond3)
      {
        strif = _fond.deponent.ToLower().Trim();
        if (strif.Length > 3 && !lastif.Contains("|" + strif + "|"))
        {
          fondnpf++;
          lastif += strif + "|";
        }
      }
      int fondnpf2 = 0;
      lastif = "|";
      strif = string.Empty;
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond4)
      {
        strif = _fond.deponent.ToLower().Trim();
        if (strif.Length > 3 && !lastif.Contains("|" + strif + "|"))
        {
          fondnpf2++;
          lastif += strif + "|";
        }
      }
      int fondother = 0;
      lastif = "|";
      strif = string.Empty;
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond5)
      {
        strif = _fond.deponent.ToLower().Trim();
        if (strif.Length > 3 && !lastif.Contains("|" + strif + "|"))
        {
          fondother++;
          lastif += strif + "|";
        }
      }
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.fondif = fondif;
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.fondpif = fondpif;
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.fondnpf = fondnpf + fondnpf2;
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.fondother = fondother;
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.fondall = fondif + fondpif + fondnpf + fondnpf2 + fondother;
    }

    /// <summary>
    /// Each list's actives are summed into its own Depo field, activnpf2 included, unlike the
    /// merged fondnpf count. activcost is computed from the five Depo fields after they are
    /// assigned: totals 10, 20, 0, 5 and 1 give 36.
    /// </summary>
    private void _btnCost_Click(object sender, RoutedEventArgs e)
    {
      decimal decif = 0;
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond1)
      {
        decif += _fond.actives;
      }
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.activif = decif;

      // Reset before each list so a field holds only that list's total; an empty list stores 0.
      decif = 0;
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond2)
      {
        decif += _fond.actives;
      }
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.activpif = decif;

      decif = 0;
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond3)
      {
        decif += _fond.actives;
      }
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.activnpf = decif;

      decif = 0;
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond4)
      {
        decif += _fond.actives;
      }
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.activnpf2 = decif;

      decif = 0;
      foreach (Fond _fond in (Application.Current.MainWindow as MainWindow)._Anketa.Fond5)
      {
        decif += _fond.actives;
      }
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.activother = decif;

      // Стоимость активов
      (Application.Current.MainWindow as MainWindow)._Anketa.Depo.activcost =
          (Application.Current.MainWindow as MainWindow)._Anketa.Depo.activif +
          (Application.Current.MainWindow as MainWindow)._Anketa.Depo.activpif +
          (Application.Current.MainWindow as MainWindow)._Anketa.Depo.activnpf +
          (Application.Current.MainWindow as MainWindow)._Anketa.Depo.activnpf2 +
          (Application.Current.MainWindow as MainWindow)._Anketa.Depo.activother;
    }

  }
}
