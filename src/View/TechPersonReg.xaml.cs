namespace Valdeto.Anketa.View
{
    using System.Windows;
    using System.Windows.Controls;

    using Valdeto.Anketa.Model;
    using Valdeto.Anketa.Utilites;
    using Valdeto.Anketa.ViewModel;
    using Xceed.Wpf.DataGrid;
    using Valdeto.Anketa.Properties;
    using Microsoft.Win32;

    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Windows.Threading;

    /// <summary>
    /// Interaction logic for TechPersonReg.xaml
    /// </summary>
    public partial class TechPersonReg : UserControl
    {

        public TechPersonReg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Named by the toolbar Click attributes in TechPersonReg.xaml, so these handlers must keep
        /// their names for the markup to compile. The XTDD import has no report to read.
        /// </summary>
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
        }
        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {
            // As in Reestr's import, nothing is read while the tab has no data context.
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel _avm = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
                ClipboardHelper.ImportRows(_gridSoftReg, _avm.AnketaModel.Anketa.Registr.Soft);
                _avm.AnketaModel.DataContextSoft.ItemsSource.MoveCurrentToFirst();
                MessageBox.Show("Импорт завершен ...");
            }
        }
    }
}
