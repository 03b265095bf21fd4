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
    /// Interaction logic for TechPersonReg.xaml
    /// </summary>
    public partial class TechPersonReg : UserControl
    {

        public TechPersonReg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Named by the toolbar Click attributes in TechPersonReg.xaml, so these empty handlers
        /// must keep their names for the markup to compile.
        /// </summary>
        private void ImportXTDD_Click(object sender, RoutedEventArgs e)
        {
        }
        private void ImportExcel_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
