/*
 * Counts the lines of the RatingReg pif and oblig text fields and sums the numeric value in the
 * second bracket of each line, storing the count and the sum back on RatingReg. Both handlers read
 * the Anketa through the view model in the main window's tabMain DataContext. Each squeezes runs
 * of spaces and tidies the separators, splits the text into lines, and takes only the lines that
 * split into exactly two parts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Controls.Primitives;

using System.Xml.XPath;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.Toolkit;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Printing;
using System.Windows.Xps;
using System.Windows.Xps.Serialization;
using System.Windows.Xps.Packaging;
using System.Windows.Markup;

using Valdeto.Anketa.Model;
using Valdeto.Anketa.ViewModel;
using Valdeto.Anketa.Utilites;

namespace Valdeto.Anketa.View
{
    public partial class RatingRegEmitentOther : UserControl
    {
        public RatingRegEmitentOther()
        {
            InitializeComponent();
        }

        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {

        }

        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {

        }

        private void InitPif_Click(object sender, RoutedEventArgs e)
        {
            // With no DataContext on tabMain the handler does nothing.
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                int num = 0;
                long face = 0;
                string[] rows;
                string[] props;
                string text = anketaViewModel.AnketaModel.Anketa.RatingReg.pif;
                // Empty text leaves pifnum and pifface as they were. Otherwise both are replaced
                // by fresh totals, not added to the old ones.
                if (text.Length > 0)
                {
                    // Separator spellings are all rewritten to "][". For example "[Fund A] -
                    // [1500]" becomes "[Fund A]-[1500]" and then "[Fund A][1500]".
                    text = text.Replace("    ", " ").Replace("   ", " ").Replace("  ", " ").Replace("] -", "]-").Replace("- [", "-[").Replace("] [", "][").Replace("]-[", "][").Replace(" " + Environment.NewLine, Environment.NewLine);
                    rows = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string oneRow in rows)
                    {
                        // "[Fund A][1500]" splits into "[Fund A" and "1500]". A line with no
                        // separator or with more than one gives a part count other than two and is
                        // skipped.
                        props = oneRow.Split(new string[] { "][" }, StringSplitOptions.RemoveEmptyEntries);
                        if (props.Length == 2)
                        {
                            string face1 = props[1].Replace("]", "").Trim();
                            num++;
                            // A non-numeric second part makes Convert.ToInt64 throw. The totals
                            // are written only after the loop, so they then stay unchanged.
                            face += Convert.ToInt64(face1);
                        }
                    }
                    anketaViewModel.AnketaModel.Anketa.RatingReg.pifnum = num;
                    anketaViewModel.AnketaModel.Anketa.RatingReg.pifface = face;
                }
            }
        }

        private void InitOblig_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                int num = 0;
                long face = 0;
                string[] rows;
                string[] props;
                string text = anketaViewModel.AnketaModel.Anketa.RatingReg.oblig;
                if (text.Length > 0)
                {
                    // Unlike the pif handler, this one rewrites neither "] [" nor "]-[" to "][".
                    // The lines are split on "]-[", so a line written as "[A] [5]" is skipped.
                    text = text.Replace("    ", " ").Replace("   ", " ").Replace("  ", " ").Replace("] -", "]-").Replace("- [", "-[").Replace(" " + Environment.NewLine, Environment.NewLine);
                    rows = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string oneRow in rows)
                    {
                        props = oneRow.Split(new string[] { "]-[" }, StringSplitOptions.RemoveEmptyEntries);
                        if (props.Length == 2)
                        {
                            string face1 = props[1].Replace("]", "").Trim();
                            num++;
                            face += Convert.ToInt64(face1);
                        }
                    }
                    anketaViewModel.AnketaModel.Anketa.RatingReg.oblignum = num;
                    anketaViewModel.AnketaModel.Anketa.RatingReg.obligface = face;
                }
            }
        }
    }
}
