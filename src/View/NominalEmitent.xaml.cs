using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Valdeto.Anketa.Common;
using Valdeto.Anketa.ViewModel;
using Xceed.Wpf.DataGrid;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// Which issuers' securities each nominee holder holds: the links of the current nominee to
    /// issuers, and the number and value of the current link.
    /// </summary>
    public partial class NominalEmitent : UserControl
    {
        public NominalEmitent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one link between the current nominee and the current issuer, unless that pair is
        /// already linked. Both current items must be set.
        /// </summary>
        private void LinkNominalEmitent_Click(object sender, RoutedEventArgs e)
        {
            AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
            if (anketaViewModel != null)
            {
                Model.Nominal nominal = anketaViewModel.AnketaModel.DataContextNominal.ItemsSource.CurrentItem as Model.Nominal;
                Model.Emitent emitent = anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem as Model.Emitent;
                if (nominal != null && emitent != null && CurrentLink(anketaViewModel) == null)
                {
                    anketaViewModel.AnketaModel.Anketa.NominalEmitent.Add(new Model.NominalEmitent { nd_id = nominal.id, fact_id = emitent.id });
                }
                RefreshNominalEmitent();
            }
        }

        /// <summary>
        /// Removes the link of the current nominee and issuer pair; nothing happens when the pair
        /// has no link.
        /// </summary>
        private void RestoreNominalEmitent_Click(object sender, RoutedEventArgs e)
        {
            AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
            if (anketaViewModel != null)
            {
                Model.NominalEmitent nominalEmitent = CurrentLink(anketaViewModel);
                if (nominalEmitent != null)
                {
                    anketaViewModel.AnketaModel.Anketa.NominalEmitent.Remove(nominalEmitent);
                }
                RefreshNominalEmitent();
            }
        }

        /// <summary>
        /// Links the current nominee to every issuer, skipping pairs already linked.
        /// </summary>
        private void LinkAllNominalEmitent_Click(object sender, RoutedEventArgs e)
        {
            AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
            if (anketaViewModel != null)
            {
                Model.Nominal nominal = anketaViewModel.AnketaModel.DataContextNominal.ItemsSource.CurrentItem as Model.Nominal;
                TrulyObservableCollection<Model.NominalEmitent> links = anketaViewModel.AnketaModel.Anketa.NominalEmitent;
                if (nominal != null)
                {
                    foreach (Model.Emitent emitent in anketaViewModel.AnketaModel.Anketa.Emitent)
                    {
                        if (!links.Any(ne => ne.nd_id == nominal.id && ne.fact_id == emitent.id))
                        {
                            links.Add(new Model.NominalEmitent { nd_id = nominal.id, fact_id = emitent.id });
                        }
                    }
                }
                RefreshNominalEmitent();
            }
        }

        /// <summary>
        /// Removes every link of the current nominee. Links of other nominees are kept.
        /// </summary>
        private void RestoreAllNominalEmitent_Click(object sender, RoutedEventArgs e)
        {
            AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
            if (anketaViewModel != null)
            {
                Model.Nominal nominal = anketaViewModel.AnketaModel.DataContextNominal.ItemsSource.CurrentItem as Model.Nominal;
                TrulyObservableCollection<Model.NominalEmitent> links = anketaViewModel.AnketaModel.Anketa.NominalEmitent;
                if (nominal != null)
                {
                    foreach (Model.NominalEmitent nominalEmitent in links.Where(ne => ne.nd_id == nominal.id).ToList())
                    {
                        links.Remove(nominalEmitent);
                    }
                }
                RefreshNominalEmitent();
            }
        }

        /// <summary>
        /// When the current nominee changes, the current issuer goes back to the first issuer, and
        /// the link box and the current link follow.
        /// </summary>
        private void _gridNominalNominalEmitent_CurrentChanged(object sender, DataGridCurrentChangedEventArgs e)
        {
            AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
            if (anketaViewModel != null)
            {
                if (anketaViewModel.AnketaModel.Anketa.Emitent.Count > 0)
                {
                    anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.MoveCurrentToFirst();
                }
                RefreshNominalEmitent();
            }
        }

        private void _gridNominalEmitent_CurrentChanged(object sender, DataGridCurrentChangedEventArgs e)
        {
            SetCurrentItemNominalEmitent();
        }

        /// <summary>
        /// The issuer view is read again, so the link box (NominalConverter) shows the change, and
        /// the current link is set to the current pair.
        /// </summary>
        private void RefreshNominalEmitent()
        {
            ICollectionView cv = _gridNominalEmitent.ItemsSource as ICollectionView;
            if (cv != null)
            {
                cv.Refresh();
            }
            SetCurrentItemNominalEmitent();
        }

        /// <summary>
        /// Makes the current link the one of the current nominee and issuer pair, or none
        /// (position -1) when the pair is not linked, so the number and value boxes edit that
        /// pair's link only. A nominee or issuer list with no current item first moves to its
        /// first entry.
        /// </summary>
        internal void SetCurrentItemNominalEmitent()
        {
            AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;
            if (anketaViewModel != null)
            {
                if (anketaViewModel.AnketaModel.DataContextNominal.ItemsSource.CurrentItem == null && !anketaViewModel.AnketaModel.DataContextNominal.ItemsSource.IsEmpty)
                {
                    anketaViewModel.AnketaModel.DataContextNominal.ItemsSource.MoveCurrentToFirst();
                }
                if (anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem == null && !anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.IsEmpty)
                {
                    anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.MoveCurrentToFirst();
                }
                Model.NominalEmitent nominalEmitent = CurrentLink(anketaViewModel);
                if (nominalEmitent == null || !anketaViewModel.AnketaModel.DataContextNominalEmitent.ItemsSource.MoveCurrentTo(nominalEmitent))
                {
                    anketaViewModel.AnketaModel.DataContextNominalEmitent.ItemsSource.MoveCurrentToPosition(-1);
                }
            }
        }

        /// <summary>
        /// The link of the current nominee and the current issuer; null when either has no current
        /// item or the pair is not linked.
        /// </summary>
        private static Model.NominalEmitent CurrentLink(AnketaViewModel anketaViewModel)
        {
            Model.Nominal nominal = anketaViewModel.AnketaModel.DataContextNominal.ItemsSource.CurrentItem as Model.Nominal;
            Model.Emitent emitent = anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem as Model.Emitent;
            if (nominal == null || emitent == null)
            {
                return null;
            }
            return anketaViewModel.AnketaModel.Anketa.NominalEmitent.FirstOrDefault(ne => ne.nd_id == nominal.id && ne.fact_id == emitent.id);
        }
    }
}
