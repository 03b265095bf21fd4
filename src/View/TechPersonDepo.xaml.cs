/*
 * Code-behind for a user control whose Loaded handler enables four controls only when the main
 * window's _MainTypeRCB is TypeRCB.Specdep, and disables them otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.ViewModel;
using Valdeto.Anketa.View;
using Valdeto.Anketa.Common;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.Toolkit;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// Логика взаимодействия для TechPersonDepo.xaml
    /// </summary>
    public partial class TechPersonDepo : UserControl
    {
        public TechPersonDepo()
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
        /// The enabled state is set on each Loaded event, so a change of _MainTypeRCB after loading
        /// shows only when the control loads again.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a main window nothing is changed and the controls keep their state from the
            // XAML.
            if (Application.Current.MainWindow != null)
            {
                if ((Application.Current.MainWindow as MainWindow)._MainTypeRCB == TypeRCB.Specdep)
                {
                    _spSoftSD.IsEnabled = true;
                    _spSoftSDValue.IsEnabled = true;

                    _upDownStatesd.IsEnabled = true;
                    _upDownStatesdq.IsEnabled = true;
                }
                else
                {
                    _spSoftSD.IsEnabled = false;
                    _spSoftSDValue.IsEnabled = false;

                    _upDownStatesd.IsEnabled = false;
                    _upDownStatesdq.IsEnabled = false;
                }
            }
        }
    }
}
