using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Valdeto.Anketa.ViewModel;
using Xceed.Wpf.DataGrid;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// Which issuers each filial serves: an issuer's comp_id holds the id of its filial.
    /// </summary>
    public partial class FilialEmitent : UserControl
    {
        public FilialEmitent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Links the current issuer to the current filial when the box is checked, and unlinks it
        /// (comp_id 0) when cleared. comp_id raises no change notification, so the issuer view is
        /// refreshed to show the change.
        /// </summary>
        private void LinkFilialEmitent_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;

                if (anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem != null && anketaViewModel.AnketaModel.DataContextFilial.ItemsSource.CurrentItem != null)
                {
                    (anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem as Model.Emitent).comp_id = (_chkFilialEmitent.IsChecked == true) ? (anketaViewModel.AnketaModel.DataContextFilial.ItemsSource.CurrentItem as Model.Filial).id : 0;
                }

                ICollectionView cv = _gridFilialEmitent.ItemsSource as ICollectionView;
                if (cv != null)
                {
                    cv.Refresh();
                }
            }
        }

        /// <summary>
        /// When the current filial changes, the issuer view is refreshed so the link box is read
        /// again against the new filial.
        /// </summary>
        private void _gridFilialFilialEmitent_CurrentChanged(object sender, DataGridCurrentChangedEventArgs e)
        {
            ICollectionView cv = _gridFilialEmitent.ItemsSource as ICollectionView;
            if (cv != null)
            {
                cv.Refresh();
            }
        }
    }
}
