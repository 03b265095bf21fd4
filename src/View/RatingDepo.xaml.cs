/*
 * Code-behind for the RatingDepo user control. Its constructor builds the control from markup
 * through InitializeComponent, and its handlers touch the main window only to check whether
 * tabMain has a data context.
 */
namespace Valdeto.Anketa.View
{
    using System.Windows;
    using System.Windows.Controls;

    using Valdeto.Anketa.Model;
    using Valdeto.Anketa.Utilites;
    using Xceed.Wpf.DataGrid;
    using Valdeto.Anketa.Properties;
    using Microsoft.Win32;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Windows.Threading;

    /// <summary>
    /// Interaction logic for RatingDepo.xaml
    /// </summary>
    public partial class RatingDepo : UserControl
    {

        public RatingDepo()
        {
            InitializeComponent();
        }
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
        }
        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {

        }
        private void InitEmitentCount_Click(object sender, RoutedEventArgs e)
        {
            if ((System.Windows.Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
            }
        }

    }




}
