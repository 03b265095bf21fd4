/*
 * Dialog where the user picks the registrar or depository type; the choice is written into the
 * owning MainWindow's _mainTypeRCB and the dialog closes, so Owner must be set before the window
 * is shown.
 */
using System.Windows;
using System.Windows.Controls;
using Valdeto.Anketa.Model;

namespace Valdeto.Anketa
{
    /// <summary>
    /// Логика взаимодействия для SelectTypeOrg.xaml
    /// </summary>
    public partial class SelectTypeOrg : Window
    {
        /// <summary>
        /// Set in Window_Loaded; both button handlers write through it.
        /// </summary>
        MainWindow owner;

        public SelectTypeOrg()
        {
            InitializeComponent();
        }

        private void buttonRegistrator_Click(object sender, RoutedEventArgs e)
        {
            owner._mainTypeRCB = TypeRCB.Registrator;

            this.Close();
        }

        private void buttonDepozitory_Click(object sender, RoutedEventArgs e)
        {
            owner._mainTypeRCB = TypeRCB.Depozitory;

            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Null when no Owner was assigned; an Owner of another window type makes this cast
            // throw.
            owner = (MainWindow)this.Owner;
            if(owner == null)
            {
                MessageBox.Show("Ошибка инициализации данных ...");
                // Closing here keeps the buttons from being used without an owner.
                this.Close();
            }
        }
    }
}
