/*
 * Backs a WPF grid for one kind of questionnaire record with add, search, modify, delete and
 * delete-all commands over a collection view. The view is taken lazily from a CollectionViewSource
 * the first time ItemsSource is read or set, and that same step builds the five commands, so a
 * source must be in place before any command exists. Each command first commits any pending edit
 * or add in the view, then works either on the underlying IList directly or through
 * IEditableCollectionView. New rows get type-specific defaults and ids or sequence numbers, some
 * taken from counters on the main window. Deletions also remove or reset links to the deleted row
 * held in the AnketaViewModel found on the main window's tab control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using Valdeto.Anketa.ViewModel;
using System.Windows.Input;
using Valdeto.Anketa.Common;
using System.Xml.Serialization;
using Valdeto.Anketa.Model;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Xceed.Wpf.DataGrid;
using License = Valdeto.Anketa.Model.License;
namespace Valdeto.Anketa.DataContext
{
    /// <summary>
    /// Generic over the row type so AddExecute can build a blank row with new T() and cast view
    /// items back with as T; the concrete row types that get special handling are picked out by is
    /// checks inside the command bodies.
    /// </summary>
    public class MainDataContext <T> : ViewModelBase , IEnumerable where T : class, new()
    {
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return null;
        }

        /// <summary>
        /// Supplies the view; it must have a non-null Source before ItemsSource is first read, or
        /// the view and the commands stay null.
        /// </summary>
        private CollectionViewSource _collectionViewSource;
        /// <summary>
        /// Cached view; once set, it is kept even if the CollectionViewSource or its Source is
        /// replaced later.
        /// </summary>
        private ICollectionView _itemsSource;
        /// <summary>
        /// Last result of CanExecuteModifyCommand, exposed through CanExecuteModify for bindings.
        /// </summary>
        private bool _canExecuteModify;

        /// <summary>
        /// All five commands stay null until the ItemsSource getter or setter first finds a
        /// CollectionViewSource with a Source; they are created together with the view.
        /// </summary>
        public ICommand AddCommand { get; set; }
        public ICommand SearchCommand { get; set; }
        public ICommand ModifyCommand { get; set; }
        public ICommand DeleteCommand { get; set; }
        public ICommand DeleteAllCommand { get; set; }

        public CollectionViewSource CollectionViewSource
        {
            get
            {
                return _collectionViewSource;
            }
            set
            {
                _collectionViewSource = value;
            }
        }

        public ICollectionView ItemsSource
        {
            get
            {
                // One-time lazy setup: it runs only while no view is cached and a source exists,
                // so repeated reads return the same view and the commands are created once.
                if (_itemsSource == null && _collectionViewSource != null && _collectionViewSource.Source != null)
                {
                    _itemsSource = _collectionViewSource.View;
                    // Puts the first row current so Delete and DeleteAll, which need a current
                    // item, are enabled as soon as the grid has data; on an empty source nothing
                    // becomes current.
                    _itemsSource.MoveCurrentToFirst();

                    AddCommand = new RelayCommand(AddExecute, CanExecuteAddCommand);
                    SearchCommand = new RelayCommand(SearchExecute, CanExecuteSearchCommand);
                    ModifyCommand = new RelayCommand(ModifyExecute, CanExecuteModifyCommand);
                    DeleteCommand = new RelayCommand(DeleteExecute, CanExecuteDeleteCommand);
                    DeleteAllCommand = new RelayCommand(DeleteAllExecute, CanExecuteDeleteAllCommand);
                }
                return _itemsSource;
            }
            set
            {
                // The assigned value is not stored; a set only triggers the same one-time setup as
                // the getter.
                if (_itemsSource == null && _collectionViewSource != null && _collectionViewSource.Source != null)
                {
                    _itemsSource = _collectionViewSource.View;
                    _itemsSource.MoveCurrentToFirst();

                    AddCommand = new RelayCommand(AddExecute, CanExecuteAddCommand);
                    SearchCommand = new RelayCommand(SearchExecute, CanExecuteSearchCommand);
                    ModifyCommand = new RelayCommand(ModifyExecute, CanExecuteModifyCommand);
                    DeleteCommand = new RelayCommand(DeleteExecute, CanExecuteDeleteCommand);
                    DeleteAllCommand = new RelayCommand(DeleteAllExecute, CanExecuteDeleteAllCommand);
                }
            }
        }

        /// <summary>
        /// Closes any pending transaction on the view, committing an in-place edit before a pending
        /// AddNew. It does nothing when the view does not implement IEditableCollectionView. Every
        /// command calls it first, so that list changes, currency moves and removals happen outside
        /// an edit or add transaction.
        /// </summary>
        public void CommitEditingItemAndAddingNew()
        {
            IEditableCollectionView IdataView = ItemsSource as IEditableCollectionView;
            if (IdataView != null)
            {
                if (IdataView.IsEditingItem)
                {
                    IdataView.CommitEdit();
                }
                if (IdataView.IsAddingNew)
                {
                    IdataView.CommitNew();
                }
            }
        }

        /// <summary>
        /// Adds a row in one of two ways. With an IList source the row is built here, given
        /// defaults, appended to the list directly and made current. Otherwise the editable view's
        /// AddNew creates it and the defaults are applied to CurrentAddItem. Either way the
        /// trailing commit closes the transaction, so the new row is kept at once.
        /// </summary>
        public void AddExecute(object parameter)
        {
            // Commits first so that a row left in edit or add state neither blocks the AddNew
            // check further down nor stays open while the list changes.
            CommitEditingItemAndAddingNew();

            IEditableCollectionView IdataView = ItemsSource as IEditableCollectionView;
            if (ItemsSource.SourceCollection is IList)
            {
                // For types not matched below, this plain instance is the row that gets added; for
                // matched types it serves only the type test and is replaced by a fully
                // initialised instance.
                T newItem = new T();
                if (newItem is Filial)
                {
                     newItem = new Filial()
                     {
                         AddressPost = new AddressFull(),
                         AddressFact = new AddressFull(), 
                         AddressLegal = new AddressFull(), 
                         Contact = new Contact()
                     } 
                     as T;
                     Filial temp = newItem as Filial;
                     // Ids come from a counter on the main window, pre-incremented: if
                     // _maxFilialID is 5, the new filial gets id 6 and the counter is left at 6,
                     // so the next add yields 7. Emitents, agents and nominees below each use
                     // their own counter in the same way.
                     MainWindow M = (MainWindow)System.Windows.Application.Current.MainWindow;
                     temp.id = ++M._maxFilialID; 
                    
                }
                else if (newItem is Emitent)
                {
                    newItem = new Emitent()
                    {
                        AddressPost = new AddressFull(),
                        AddressFact = new AddressFull(),
                        AddressLegal = new AddressFull(),
                        Contact = new Contact()
                    }
                    as T;
                    Emitent temp = newItem as Emitent;
                    MainWindow M = (MainWindow)System.Windows.Application.Current.MainWindow;
                    temp.id = ++M._maxEmitentID;
                     
                }
                else if (newItem is Tagent)
                {
                    newItem = new Tagent()
                    {
                        AddressPost = new AddressFull(),
                        AddressFact = new AddressFull(),
                        AddressLegal = new AddressFull(),
                        Contact = new Contact()
                    }
                    as T;
                    Tagent temp = newItem as Tagent;
                    MainWindow M = (MainWindow)System.Windows.Application.Current.MainWindow;
                    temp.id = ++M._maxTagentID;
                    
                }
                else if (newItem is Nominal)
                {
                    newItem = new Nominal()
                    {
                        AddressPost = new AddressFull(),
                        AddressFact = new AddressFull(),
                        AddressLegal = new AddressFull(),
                        Contact = new Contact()
                    }
                    as T;
                    Nominal temp = newItem as Nominal;
                    MainWindow M = (MainWindow)System.Windows.Application.Current.MainWindow;
                    temp.id = ++M._maxNominalID; 
                    
                }
                else if (newItem is Insur)
                {
                    // Insurance rows get no id here; only the currency code and RegInsurID are
                    // preset.
                    newItem = (new Insur()) as T;
                    (newItem as Insur).CurrencyID = "RUR";
                    (newItem as Insur).RegInsurID = 0;
                    
                }
                else if (newItem is License)
                {
                    newItem = (new License()) as T;
                    MainWindow M = (MainWindow)System.Windows.Application.Current.MainWindow;
                    // The license type follows the main window's mode: Reg when it is Registrator,
                    // None otherwise.
                    if (M._MainTypeRCB == Model.TypeRCB.Registrator)
                    {
                        (newItem as License).Type = Model.LicenseRCB.Reg;
                    }
                    else
                    {
                        (newItem as License).Type = Model.LicenseRCB.None;
                    }
                    
                }
                else if (newItem is CbService)
                {
                    newItem = (new CbService()) as T;
                    // The sequence number is the largest num already in the list plus one: nums 1,
                    // 4 and 2 give 5, and an empty list gives 1. Every element is read as
                    // CbService, so the list is expected to hold only that type. CbUchet and Fond
                    // below are numbered the same way.
                    int maxNum = 0;
                    foreach (var item in (IList)ItemsSource.SourceCollection)
                    {
                        if ((item as CbService).num > maxNum)
                        {
                            maxNum = (item as CbService).num;
                        }
                    }
                    (newItem as CbService).num = ++maxNum;
                    
                    
                }
                else if (newItem is CbUchet)
                {
                    newItem = (new CbUchet()) as T;
                    int maxNum = 0;
                    foreach (var item in (IList)ItemsSource.SourceCollection)
                    {
                        if ((item as CbUchet).num > maxNum)
                        {
                            maxNum = (item as CbUchet).num;
                        }
                    }
                    (newItem as CbUchet).num = ++maxNum;
                    
                    
                }
                else if (newItem is Fond)
                {
                    newItem = (new Fond()) as T;
                    int maxNum = 0;
                    foreach (var item in (IList)ItemsSource.SourceCollection)
                    {
                        if ((item as Fond).num > maxNum)
                        {
                            maxNum = (item as Fond).num;
                        }
                    }
                    (newItem as Fond).num = ++maxNum;
                    
                    
                }
                (ItemsSource.SourceCollection as IList).Add(newItem);
                // Making the new row current lets the grid show it as selected and keeps Delete
                // enabled.
                ItemsSource.MoveCurrentTo(newItem);
            }
            else
            if (IdataView != null && !IdataView.IsEditingItem && !IdataView.IsAddingNew)
            {
                // Reached only when the source is not an IList and no transaction is open. The row
                // created by AddNew is CurrentAddItem until it is committed. Unlike the IList
                // branch, no sequence number is set here for CbService, CbUchet or Fond rows.
                IdataView.AddNew();
                if (IdataView.CurrentAddItem is Filial)
                {
                    (IdataView.CurrentAddItem as Filial).AddressFact = new AddressFull();
                    (IdataView.CurrentAddItem as Filial).AddressPost = new AddressFull();
                    (IdataView.CurrentAddItem as Filial).AddressLegal = new AddressFull();
                    (IdataView.CurrentAddItem as Filial).Contact = new Contact();
                    // These ids share the window counters used in the IList branch above.
                    Filial temp = IdataView.CurrentAddItem as Filial;
                    MainWindow M = (MainWindow)System.Windows.Application.Current.MainWindow;
                    temp.id = ++M._maxFilialID;
                }
                else
                if (IdataView.CurrentAddItem is Emitent)
                {
                    (IdataView.CurrentAddItem as Emitent).AddressFact = new AddressFull();
                    (IdataView.CurrentAddItem as Emitent).AddressPost = new AddressFull();
                    (IdataView.CurrentAddItem as Emitent).AddressLegal = new AddressFull();
                    (IdataView.CurrentAddItem as Emitent).Contact = new Contact();
                    Emitent temp = IdataView.CurrentAddItem as Emitent;
                    MainWindow M = (MainWindow)System.Windows.Application.Current.MainWindow;
                    temp.id = ++M._maxEmitentID;
                    
                }
                else
                if (IdataView.CurrentAddItem is Tagent)
                {
                    (IdataView.CurrentAddItem as Tagent).AddressFact = new AddressFull();
                    (IdataView.CurrentAddItem as Tagent).AddressPost = new AddressFull();
                    (IdataView.CurrentAddItem as Tagent).AddressLegal = new AddressFull();
                    (IdataView.CurrentAddItem as Tagent).Contact = new Contact();
                    Tagent temp = IdataView.CurrentAddItem as Tagent;
                    MainWindow M = (MainWindow)System.Windows.Application.Current.MainWindow;
                    temp.id = ++M._maxTagentID;
                    
                }
                else
                if (IdataView.CurrentAddItem is Nominal)
                {
                    (IdataView.CurrentAddItem as Nominal).AddressFact = new AddressFull();
                    (IdataView.CurrentAddItem as Nominal).AddressPost = new AddressFull();
                    (IdataView.CurrentAddItem as Nominal).AddressLegal = new AddressFull();
                    (IdataView.CurrentAddItem as Nominal).Contact = new Contact();
                    Nominal temp = IdataView.CurrentAddItem as Nominal;
                    MainWindow M = (MainWindow)System.Windows.Application.Current.MainWindow;
                    temp.id = ++M._maxNominalID;
                    
                }
                else
                if (IdataView.CurrentAddItem is Insur)
                {
                    (IdataView.CurrentAddItem as Insur).CurrencyID = "RUR";
                    (IdataView.CurrentAddItem as Insur).RegInsurID = 0;
                    
                }
                else
                if (IdataView.CurrentAddItem is License)
                {
                    MainWindow M = (MainWindow)System.Windows.Application.Current.MainWindow;
                    if (M._MainTypeRCB == Model.TypeRCB.Registrator)
                    {
                        (IdataView.CurrentAddItem as License).Type = Model.LicenseRCB.Reg;
                    }
                    else
                    {
                        (IdataView.CurrentAddItem as License).Type = Model.LicenseRCB.None;
                    }
                }
                
            }


            // Commits the AddNew above; in the IList branch there is normally nothing left to
            // commit.
            CommitEditingItemAndAddingNew();
        }
        /// <summary>
        /// Adding is always allowed, even before any row exists.
        /// </summary>
        bool CanExecuteAddCommand()
        {
            return true;
        }

        /// <summary>
        /// Moves the current row to the first item whose search field starts with the typed text,
        /// compared in lower case with spaces trimmed. The parameter is expected to be
        /// TextChangedEventArgs raised by a TextBox. Only emitents (factory), agents (name) and
        /// nominees (name) are searched; for other row types the current row does not move.
        /// </summary>
        public void SearchExecute(object parameter)
        {
            if (ItemsSource == null)
            {
                return;
            }
            if (ItemsSource.IsEmpty)
            {
                return;
            }
            TextChangedEventArgs obj = parameter as TextChangedEventArgs;
            TextBox tb = obj.Source as TextBox;
            
            // Typing " Ab" searches for "ab", which matches an item named "ABC Ltd", because "abc
            // ltd" starts with "ab".
            string searchValue = tb.Text.ToLower().Trim();
            CommitEditingItemAndAddingNew();

            if (ItemsSource.SourceCollection is IList)
            {
                // The emptiness test uses the raw text. A box holding only spaces passes it with
                // an empty searchValue, and the empty prefix then matches the first searchable
                // row.
                if (tb.Text.Length == 0)
                {
                    ItemsSource.MoveCurrentToFirst();
                    return;
                }
                else
                {
                    // foreach casts each element to T; the scan stops at the first match, so an
                    // earlier row wins over later rows with the same prefix.
                    foreach (T item in (IList)(ItemsSource.SourceCollection))
                    {
                        if (item is Emitent)
                        {
                            string ItemValue = (item as Emitent).factory.ToLower().Trim();
                            // The length check keeps Substring in range when the item text is
                            // shorter than the search text.
                            if (ItemValue.Length >= searchValue.Length && ItemValue.Substring(0, searchValue.Length).Trim().Equals(searchValue))
                            {
                                ItemsSource.MoveCurrentTo(item);
                                break;
                            }
                        }
                        else 
                        if (item is Tagent)
                        {
                            string ItemValue = (item as Tagent).name.ToLower().Trim();
                            if (ItemValue.Length >= searchValue.Length && ItemValue.Substring(0, searchValue.Length).Trim().Equals(searchValue))
                            {
                                ItemsSource.MoveCurrentTo(item);
                                break;
                            }
                        }
                        else
                        if (item is Nominal)
                        {
                            string ItemValue = (item as Nominal).name.ToLower().Trim();
                            if (ItemValue.Length >= searchValue.Length && ItemValue.Substring(0, searchValue.Length).Trim().Equals(searchValue))
                            {
                                ItemsSource.MoveCurrentTo(item);
                                break;
                            }
                        }
                        
                    }
                }
            }
        }

        bool CanExecuteSearchCommand()
        {
            return true;
        }

        /// <summary>
        /// Modify only ends the open edit or add transaction by committing it; the edit itself is
        /// made in the view.
        /// </summary>
        public void ModifyExecute(object parameter)
        {
                CommitEditingItemAndAddingNew();
        }

        /// <summary>
        /// Mirrors the last CanExecuteModifyCommand result; setting it only stores the value.
        /// </summary>
        public bool CanExecuteModify 
        { 
            get
            {
                return _canExecuteModify;
            }
            set
            {
                if(_canExecuteModify != value)
                {
                     _canExecuteModify = value;
                    
                }
            }
        }
        /// <summary>
        /// Enabled only while the view has an edit or add transaction open, so that there is
        /// something for Modify to commit; a view that is not editable always gives false. Each
        /// query also stores the result in _canExecuteModify and raises change notification for
        /// CanExecuteModify, so elements bound to that property follow the command state.
        /// </summary>
        bool CanExecuteModifyCommand()
        {
            bool returnBool = false;
            IEditableCollectionView IdataView = ItemsSource as IEditableCollectionView;
            if (IdataView != null)
            {

                if (IdataView.IsEditingItem || IdataView.IsAddingNew)
                {
                    returnBool = true;
                    
                }
            }
            _canExecuteModify = returnBool;
            OnPropertyChanged("CanExecuteModify");
            return returnBool; 
        }

        /// <summary>
        /// Deletes the current row and then cleans up records elsewhere in the questionnaire that
        /// refer to it by id.
        /// </summary>
        public void DeleteExecute(object parameter)
        {
            // Удаление по команде
            if (ItemsSource.CurrentItem != null)
            {
                // Committing first closes any transaction, which the view's Remove check below
                // requires.
                CommitEditingItemAndAddingNew();

                T removedItem = ItemsSource.CurrentItem as T;
                IEditableCollectionView IdataView = ItemsSource as IEditableCollectionView;
                if (removedItem != null)
                {

                    // An editable view removes the row through IEditableCollectionView; only
                    // without one is it removed straight from the IList source.
                    if (IdataView != null)
                    {

                        if (!IdataView.IsEditingItem && !IdataView.IsAddingNew)
                        {
                            
                                IdataView.Remove(removedItem);
                            

                            
                        }
                    }
                    else
                    if (ItemsSource.SourceCollection is IList)
                    {
                        (ItemsSource.SourceCollection as IList).Remove(removedItem);
                    }
                    // The cleanup uses the AnketaViewModel set as the DataContext of the main
                    // window's tab control; nothing is cleaned when that DataContext is null.
                    MainWindow M = (MainWindow)System.Windows.Application.Current.MainWindow;
                    if (M.tabMain.DataContext != null)
                    {
                        AnketaViewModel viewModel = M.tabMain.DataContext as AnketaViewModel;
                        bool delExist = true;
                        // Removing an emitent drops every agent link and every nominee link whose
                        // fact_id equals the emitent's id.
                        if (removedItem is Emitent)
                        {
                            TagentEmitent removeTagentEmitent = null;
                            delExist = true;
                            // Each pass finds one matching link, leaves the foreach and only then
                            // removes it, because the standard collections reject changes during a
                            // foreach; passes repeat until one finds nothing. With matches at
                            // positions 0 and 3, pass one removes the first, pass two the other,
                            // and pass three ends the loop.
                            while (delExist)
                            {
                                delExist = false;
                                removeTagentEmitent = null;
                                foreach (var item in viewModel.AnketaModel.Anketa.TagentEmitent)
                                {
                                    if (item.fact_id == (removedItem as Emitent).id)
                                    {
                                        removeTagentEmitent = item;
                                        break;
                                    }

                                }
                                if (removeTagentEmitent != null)
                                {
                                    viewModel.AnketaModel.Anketa.TagentEmitent.Remove(removeTagentEmitent);
                                    delExist = true;
                                }
                            }
                            NominalEmitent removeNominalEmitent = null;
                            delExist = true;
                            while (delExist)
                            {
                                delExist = false;
                                removeNominalEmitent = null;
                                foreach (var item in viewModel.AnketaModel.Anketa.NominalEmitent)
                                {
                                    if (item.fact_id == (removedItem as Emitent).id)
                                    {
                                        removeNominalEmitent = item;
                                        break;
                                    }

                                }
                                if (removeNominalEmitent != null)
                                {
                                    viewModel.AnketaModel.Anketa.NominalEmitent.Remove(removeNominalEmitent);
                                    delExist = true;
                                }
                            }
                        }
                        else
                        if (removedItem is Filial)
                        {
                            // Emitents that point at the deleted filial through comp_id are kept,
                            // with comp_id reset to 0.
                            for (int i = 0; i < viewModel.AnketaModel.Anketa.Emitent.Count; i++)
                            {
                                if (viewModel.AnketaModel.Anketa.Emitent[i].comp_id == (removedItem as Filial).id)
                                {
                                    viewModel.AnketaModel.Anketa.Emitent[i].comp_id = 0;
                                }
                            }
                        }
                        else
                        if (removedItem is Tagent)
                        {
                            // Removing an agent drops only the agent links whose trag_id equals
                            // its id, using the same find-then-remove passes.
                            TagentEmitent removeTagentEmitent = null;
                            delExist = true;
                            while (delExist)
                            {
                                delExist = false;
                                removeTagentEmitent = null;
                                foreach (var item in viewModel.AnketaModel.Anketa.TagentEmitent)
                                {
                                    if (item.trag_id == (removedItem as Tagent).id)
                                    {
                                        removeTagentEmitent = item;
                                        break;
                                    }

                                }
                                if (removeTagentEmitent != null)
                                {
                                    viewModel.AnketaModel.Anketa.TagentEmitent.Remove(removeTagentEmitent);
                                    delExist = true;
                                }
                            }
                        }
                        else
                        if (removedItem is Nominal)
                        {
                            // Removing a nominee drops the nominee links matched on nd_id in the
                            // same way.
                            NominalEmitent removeNominalEmitent = null;
                            delExist = true;
                            while (delExist)
                            {
                                delExist = false;
                                removeNominalEmitent = null;
                                foreach (var item in viewModel.AnketaModel.Anketa.NominalEmitent)
                                {
                                    if (item.nd_id == (removedItem as Nominal).id)
                                    {
                                        removeNominalEmitent = item;
                                        break;
                                    }

                                }
                                if (removeNominalEmitent != null)
                                {
                                    viewModel.AnketaModel.Anketa.NominalEmitent.Remove(removeNominalEmitent);
                                    delExist = true;
                                }
                            }
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Delete is possible only while a row is current; an empty list has none.
        /// </summary>
        bool CanExecuteDeleteCommand()
        {
            if (ItemsSource.CurrentItem != null)
            {
                 
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes every row after a Yes/No confirmation. The link tables that depend on the row
        /// type are cleared as a whole rather than row by row, and emitents lose the ids of
        /// deleted filials, as with a single delete.
        /// </summary>
        public void DeleteAllExecute(object parameter)
        {
            if (ItemsSource != null)
            {
                MessageBoxResult msgResult = MessageBox.Show("Удалить все строки?", "Запрос на удаление строк в таблице", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (msgResult == MessageBoxResult.No)
                {
                    return;
                }
                // Pending transactions are committed only after the answer is Yes and before the
                // list is emptied.
                CommitEditingItemAndAddingNew();
                if (ItemsSource.SourceCollection is IList)
                {
                    // Clear empties the list, so the body normally runs once, and the type of
                    // element 0 decides the cleanup for the whole list.
                    while((ItemsSource.SourceCollection as IList).Count > 0)
                    {
                        // The row type is read from the first element. Emitents clear both link
                        // tables; agents and nominees clear only their own. The links point at the
                        // ordinary emitents, so the unit-fund and ICU lists leave them.
                        if ((ItemsSource.SourceCollection as IList)[0] is Emitent)
                        {
                            AnketaViewModel viewModel = (((MainWindow)System.Windows.Application.Current.MainWindow).tabMain.DataContext as AnketaViewModel);
                            if (ItemsSource.SourceCollection == viewModel.AnketaModel.Anketa.Emitent)
                            {
                                viewModel.AnketaModel.Anketa.TagentEmitent.Clear();
                                viewModel.AnketaModel.Anketa.NominalEmitent.Clear();
                            }
                        }
                        else
                        if ((ItemsSource.SourceCollection as IList)[0] is Tagent)
                        {
                            AnketaViewModel viewModel = (((MainWindow)System.Windows.Application.Current.MainWindow).tabMain.DataContext as AnketaViewModel);
                            viewModel.AnketaModel.Anketa.TagentEmitent.Clear();
                        }
                        else
                        if ((ItemsSource.SourceCollection as IList)[0] is Nominal)
                        {
                            AnketaViewModel viewModel = (((MainWindow)System.Windows.Application.Current.MainWindow).tabMain.DataContext as AnketaViewModel);
                            viewModel.AnketaModel.Anketa.NominalEmitent.Clear();
                        }
                        else
                        if ((ItemsSource.SourceCollection as IList)[0] is Filial)
                        {
                            AnketaViewModel viewModel = (((MainWindow)System.Windows.Application.Current.MainWindow).tabMain.DataContext as AnketaViewModel);
                            // Before clearing, every emitent whose comp_id matches any filial in
                            // the list is reset to 0, which takes one pass over the emitents per
                            // filial.
                            foreach (Filial filial in (ItemsSource.SourceCollection as IList))
                            {
                                foreach (Emitent emitent in viewModel.AnketaModel.Anketa.Emitent)
                                {
                                    if (emitent.comp_id == filial.id) { emitent.comp_id = 0; }
                                }
                            }
                        }
                        (ItemsSource.SourceCollection as IList).Clear();
                    }
                }
                else
                {
                    // Without an IList source, rows are removed through the view one by one while
                    // an item is current. Removing a row moves the currency to a neighbouring row,
                    // and the loop stops when none is left, or when the view cannot remove it.
                    while (ItemsSource.CurrentItem != null)
                    {
                        T removedItem = ItemsSource.CurrentItem as T;
                        IEditableCollectionView IdataView = ItemsSource as IEditableCollectionView;
                        if ((removedItem != null) && (IdataView != null))
                        {
                            if (!IdataView.IsEditingItem && !IdataView.IsAddingNew)
                            {
                                IdataView.Remove(removedItem);
                                // continue re-tests the loop condition against the row the view
                                // made current after the removal.
                                continue;
                            }
                        }
                        // Reached when the current item is not a T, the view is not editable or a
                        // transaction is open; stopping here keeps the loop from spinning on a row
                        // it cannot remove.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as Delete: DeleteAll is offered only while some row is current, so an empty
        /// grid disables it.
        /// </summary>
        bool CanExecuteDeleteAllCommand()
        {
            if (ItemsSource.CurrentItem != null)
            {

                return true;
            }
            return false;
        }
    }
}
