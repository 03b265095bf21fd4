/*
 * Keeps links between the current Tagent and the current Emitent of the anketa shown in the main
 * window. Every handler reaches the AnketaViewModel through the DataContext of the main window's
 * tabMain. All of them work on the shared Anketa.TagentEmitent collection, where a link is a
 * TagentEmitent whose trag_id and fact_id hold the two ids. The link and restore handlers add or
 * remove links for the current pair, or for all Emitent records of the current Tagent. Each then
 * refreshes the _gridTagentEmitent view and calls SetCurrentItemTagentEmitent, which puts the link
 * view's current item on the current pair's link or clears it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.ViewModel;
using Valdeto.Anketa.View;
using Valdeto.Anketa.Common;
using System.ComponentModel;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.Toolkit;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// Логика взаимодействия для TagentEmitent.xaml
    /// </summary>
    public partial class TagentEmitent : UserControl
    {
        public TagentEmitent()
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
        /// Adds a link for the current Tagent and Emitent pair unless a link with the same two ids
        /// already exists, so repeated clicks do not add a second link for one pair.
        /// </summary>
        private void LinkTagentEmitent_Click(object sender, RoutedEventArgs e)
        {
            // When no anketa is bound to tabMain the handler does nothing at all, not even the
            // grid refresh.
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;

                Valdeto.Anketa.Model.TagentEmitent tagentEmitent = new Valdeto.Anketa.Model.TagentEmitent();
                
                // Both views need a current item; if either lacks one, no link is built, but the
                // grid is still refreshed and re-synced below.
                if (anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem != null && anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem != null)
                {
                    tagentEmitent.trag_id = (anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem as Model.Tagent).id;
                    tagentEmitent.fact_id = (anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem as Model.Emitent).id;

                    Valdeto.Anketa.Model.TagentEmitent teold = null;
                    // Linear scan for an existing link with the same pair; for example, with a
                    // link for trag_id 5 and fact_id 7 already present, teold becomes non-null and
                    // nothing is added.
                    foreach (Valdeto.Anketa.Model.TagentEmitent te in anketaViewModel.AnketaModel.Anketa.TagentEmitent)
                    {
                        if (te.trag_id == tagentEmitent.trag_id && te.fact_id == tagentEmitent.fact_id)
                        {
                            // teold only marks that a match was found; it holds the new object,
                            // not the matched one.
                            teold = tagentEmitent;
                            break;
                        }
                    }

                    if (teold == null)
                    {
                        anketaViewModel.AnketaModel.Anketa.TagentEmitent.Add(tagentEmitent);
                    }
                }

                // Refresh makes the view re-read the changed collection before the current link is
                // re-synced.
                ICollectionView cv = _gridTagentEmitent.ItemsSource as ICollectionView;
                if (cv != null)
                {
                    cv.Refresh();
                }
                // The current link follows the change, so the contract boxes edit the pair's link.
                SetCurrentItemTagentEmitent();
            }
        }

        /// <summary>
        /// Removes the link of the current Tagent and Emitent pair if there is one; when none
        /// matches, the collection is left unchanged.
        /// </summary>
        private void RestoreTagentEmitent_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;

                if (anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem != null && anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem != null)
                {
                    int tagent = (anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem as Model.Tagent).id;
                    int emitent = (anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem as Model.Emitent).id;

                    Valdeto.Anketa.Model.TagentEmitent tagentEmitent = null;
                    // Only the first match is removed, which is enough because the link handlers
                    // here never add a second link for the same pair.
                    foreach (Valdeto.Anketa.Model.TagentEmitent te in anketaViewModel.AnketaModel.Anketa.TagentEmitent)
                    {
                        if (te.trag_id == tagent && te.fact_id == emitent)
                        {
                            tagentEmitent = te;
                            break;
                        }
                    }
                    if (tagentEmitent != null)
                    {
                        anketaViewModel.AnketaModel.Anketa.TagentEmitent.Remove(tagentEmitent);
                    }
                }

                ICollectionView cv = _gridTagentEmitent.ItemsSource as ICollectionView;
                if (cv != null)
                {
                    cv.Refresh();
                }
                // Re-syncing afterwards moves the link view to no current item, since the removed
                // pair no longer has a link.
                SetCurrentItemTagentEmitent();
            }
        }

        /// <summary>
        /// Links the current Tagent to every Emitent in the anketa and skips pairs already linked;
        /// with 3 Emitent records of which 1 is linked, 2 links are added.
        /// </summary>
        private void LinkAllTagentEmitent_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;

                if (anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem != null)
                {
                    TrulyObservableCollection<Valdeto.Anketa.Model.TagentEmitent> teLinkList = anketaViewModel.AnketaModel.Anketa.TagentEmitent;
                    Valdeto.Anketa.Model.TagentEmitent tagentEmitent;
                    // The duplicate check reads teLinkList, the same collection that Add grows, so
                    // later checks in this loop also see the links added earlier in it.
                    foreach (Model.Emitent emitent in anketaViewModel.AnketaModel.Anketa.Emitent)
                    {
                        tagentEmitent = new Valdeto.Anketa.Model.TagentEmitent();
                        // The Tagent id is read again for each Emitent from the current item of
                        // the Tagent view.
                        tagentEmitent.trag_id = (anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem as Model.Tagent).id;
                        tagentEmitent.fact_id = emitent.id;

                        Valdeto.Anketa.Model.TagentEmitent teold = null;
                        foreach (Valdeto.Anketa.Model.TagentEmitent te in teLinkList)
                        {
                            if (te.trag_id == tagentEmitent.trag_id && te.fact_id == tagentEmitent.fact_id)
                            {
                                teold = tagentEmitent;
                                break;
                            }
                        }

                        if (teold == null)
                        {
                            anketaViewModel.AnketaModel.Anketa.TagentEmitent.Add(tagentEmitent);
                        }
                    }
                }

                ICollectionView cv = _gridTagentEmitent.ItemsSource as ICollectionView;
                if (cv != null)
                {
                    cv.Refresh();
                }
                SetCurrentItemTagentEmitent();

            }
        }

        /// <summary>
        /// Removes every link whose trag_id equals the current Tagent's id, whatever its Emitent.
        /// </summary>
        private void RestoreAllTagentEmitent_Click(object sender, RoutedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;

                if (anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem != null)
                {
                    int tagent = (anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem as Model.Tagent).id;
                    Valdeto.Anketa.Model.TagentEmitent link = null;

                    bool noCompleted = true;

                    // Each pass finds the first matching link, leaves the foreach, and only then
                    // removes it, so the collection is never changed while it is being enumerated;
                    // passes repeat until one finds no match. With 3 links for the Tagent this
                    // takes 4 passes.
                    while (noCompleted)
                    {
                        noCompleted = false;

                        link = null;
                        foreach (Valdeto.Anketa.Model.TagentEmitent te in anketaViewModel.AnketaModel.Anketa.TagentEmitent)
                        {
                            if (te.trag_id == tagent)
                            {
                                link = te;
                                break;
                            }
                        }
                        if (link != null)
                        {
                            anketaViewModel.AnketaModel.Anketa.TagentEmitent.Remove(link);
                            noCompleted = true;
                        }
                    }
                }

                ICollectionView cv = _gridTagentEmitent.ItemsSource as ICollectionView;
                if (cv != null)
                {
                    cv.Refresh();
                }
                SetCurrentItemTagentEmitent();

            }
        }

        /// <summary>
        /// Runs when the current row of the Tagent grid changes. It moves the Emitent view to its
        /// first item and selects that Emitent in _gridTagentEmitent, then re-syncs the link view
        /// and refreshes the grid.
        /// </summary>
        private void _gridTagentTagentEmitent_CurrentChanged(object sender, DataGridCurrentChangedEventArgs e)
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;

                // With no Emitent records, the Emitent view's current item and the grid selection
                // are left as they are.
                if (anketaViewModel.AnketaModel.Anketa.Emitent.Count > 0)
                {
                    anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.MoveCurrentToFirst();
                    _gridTagentEmitent.SelectedItem = anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem as Model.Emitent;
                }
            }

            // This also runs when no anketa is bound, in which case SetCurrentItemTagentEmitent
            // does nothing.
            SetCurrentItemTagentEmitent();

            ICollectionView cv = _gridTagentEmitent.ItemsSource as ICollectionView;
            if (cv != null)
            {
                cv.Refresh();
            }

        }

        /// <summary>
        /// Any change of the current row in _gridTagentEmitent re-syncs the link view to the new
        /// pair.
        /// </summary>
        private void _gridTagentEmitent_CurrentChanged(object sender, DataGridCurrentChangedEventArgs e)
        {
            SetCurrentItemTagentEmitent();
        }

        /// <summary>
        /// Puts the current item of the DataContextTagentEmitent view on the link that matches the
        /// current Tagent and Emitent, or on no item when there is no such link. It first moves an
        /// empty Tagent or Emitent view to its first item when records exist, so a pair is
        /// available after loading or removal.
        /// </summary>
        internal void SetCurrentItemTagentEmitent()
        {
            if ((Application.Current.MainWindow as MainWindow).tabMain.DataContext != null)
            {
                AnketaViewModel anketaViewModel = (Application.Current.MainWindow as MainWindow).tabMain.DataContext as AnketaViewModel;

                if (anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem == null)
                {
                    if (anketaViewModel.AnketaModel.Anketa.Tagent.Count > 0)
                    {
                        anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.MoveCurrentToFirst();
                    }
                }

                if (anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem == null)
                {
                    if (anketaViewModel.AnketaModel.Anketa.Emitent.Count > 0)
                    {
                        anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.MoveCurrentToFirst();
                    }
                }

                // If either view still has no current item because it has no records, the link
                // view's current position is left untouched.
                if (anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem != null && anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem != null)
                {
                    int tagent = (anketaViewModel.AnketaModel.DataContextTagent.ItemsSource.CurrentItem as Model.Tagent).id;
                    int emitent = (anketaViewModel.AnketaModel.DataContextEmitent.ItemsSource.CurrentItem as Model.Emitent).id;

                    Valdeto.Anketa.Model.TagentEmitent tagentEmitent = null;
                    foreach (Valdeto.Anketa.Model.TagentEmitent te in anketaViewModel.AnketaModel.Anketa.TagentEmitent)
                    {
                        if (te.trag_id == tagent && te.fact_id == emitent)
                        {
                            tagentEmitent = te;
                            break;
                        }
                    }

                    if (tagentEmitent != null)
                    {
                        // MoveCurrentTo returns false when the link is not in the view. Position
                        // -1 then leaves the view with no current item rather than on an unrelated
                        // link.
                        if (!anketaViewModel.AnketaModel.DataContextTagentEmitent.ItemsSource.MoveCurrentTo(tagentEmitent))
                        {
                            anketaViewModel.AnketaModel.DataContextTagentEmitent.ItemsSource.MoveCurrentToPosition(-1);
                        }
                    }
                    else
                    {
                        // With no link for the pair, the link view gets no current item, so
                        // nothing bound to it shows another pair's link.
                        anketaViewModel.AnketaModel.DataContextTagentEmitent.ItemsSource.MoveCurrentToPosition(-1);
                    }
                }
            }
        }
    }
}
