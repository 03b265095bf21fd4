using System.Windows;
using Valdeto.Anketa.Utilites;

namespace Valdeto.Anketa
{
    /// <summary>
    /// The report package: lists the XTDD files chosen so far (MainWindow._MainXTDD) and adds
    /// more through XTDDHelper.InitXTDD.
    /// </summary>
    public partial class DefineXTDD : Window
    {
        public DefineXTDD()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            listXTDD.ItemsSource = ((MainWindow)this.Owner)._MainXTDD;
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            XTDDHelper.InitXTDD();
            listXTDD.Items.Refresh();
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
