/*
 * Main window of a WPF editor for a participant questionnaire (AnketaRCB) of a registrar,
 * depository or special depository. It creates a new questionnaire, opens and saves one as XML,
 * imports one from a folder of .dbf tables, and keeps a recovery copy. The open questionnaire
 * lives in one place, tabMain.DataContext, and the _Anketa, _AnketaModel and _AnketaViewModel
 * properties read and write through that chain. Each loading path clears the tree and tabs, sets
 * _mainTypeRCB, builds the section tree with GenerateTree and binds a new view model. Open, Import
 * and recovery then raise the id counters with SetMaxID, and New, Open and Import store the result
 * in _settings._tempAnketa. That recovery copy is also written by a DispatcherTimer and on
 * closing, and Window_Loaded restores it when one is present.
 */
#pragma warning disable 1591

namespace Valdeto.Anketa
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    using Valdeto.Anketa.Common;
    using Valdeto.Anketa.Model;
    using Valdeto.Anketa.Utilites;
    using Valdeto.Anketa.ViewModel;
    using Valdeto.Anketa.Properties;
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : Window, System.ComponentModel.INotifyPropertyChanged {
        
        private const int PIXELS_PER_INCH = 96;
        


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached, so an unbound window does not
        /// fail on a null delegate. The _MainTypeRCB setter calls it with its own property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            { 
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            } 
        }

        #region Property

        public codePrintRTF _codePrintRTF;

        public int _sectionRTF;

        public int _partitionRTF;

        internal List<XTDD> _mainXTDD = new List<XTDD>();

        /// <summary>
        /// The type of the open questionnaire, which GenerateTree filters sections by. Most methods
        /// here write this field directly, which skips the property setter and so leaves
        /// _Anketa.Type and MainTypeRCB._MainTypeRCB as they were.
        /// </summary>
        public TypeRCB _mainTypeRCB;

        public TypeRCB _MainTypeRCB
        {
            get { return _mainTypeRCB; }
            // Pushes the new type in order: into the open questionnaire (when there is one), into
            // the field, into MainTypeRCB._MainTypeRCB, and then notifies bindings.
            set
            {
                if (_Anketa != null)
                {
                    _Anketa.Type = value;
                }
                _mainTypeRCB = value;
                MainTypeRCB._MainTypeRCB = value;
                OnPropertyChanged("_MainTypeRCB");
            }
        }

        public List<XTDD> _MainXTDD
        {
            get { return _mainXTDD; }
            set { _mainXTDD = value; }
        }

        /// <summary>
        /// Holds the font size, the last .dbf and .xml folders, the recovery switch and interval,
        /// and the recovery copy itself.
        /// </summary>
        private Settings _settings = new Settings();

        public FlowDocument _flowRTF = new FlowDocument();

        public TableCell _cellMain = new TableCell();

        public TableRowGroup _groupMain = new TableRowGroup();

        public Table _tableMain = new Table();
        // Модель для вывода данных
        public Tree _tree;

        public string _RTF = string.Empty;

        /// <summary>
        /// Captured from the XAML title in the constructor, so a file name can be appended after
        /// open or save and removed again when the window is cleared.
        /// </summary>
        public string _mainTitle = "";

        /// <summary>
        /// Path of the last opened or saved XML file. Empty means Save offers a default name by
        /// type instead.
        /// </summary>
        public string _mainFileName = "";

        /// <summary>
        /// None means no questionnaire is open, so ConfirmDiscardAnketa does not ask. New and Edit
        /// only record that one is open, not whether it was changed since.
        /// </summary>
        public codeDoc _docMain;

        /// <summary>
        /// Filled only by the DBF import: one table per non-empty .dbf file, named after the file
        /// without its extension.
        /// </summary>
        public System.Data.DataSet _dsMain = new System.Data.DataSet();
        // Данные из анкеты
        private AnketaViewModel _anketaViewModel;

        public AnketaViewModel _AnketaViewModel
        {
            // Reads tabMain.DataContext on every access, so the tab control's data context is the
            // single source of the questionnaire. A data context of another type yields null
            // through the "as" cast.
            get
            {
                if (tabMain.DataContext != null)
                {
                    _anketaViewModel = tabMain.DataContext as AnketaViewModel;
                }
                else
                {
                    _anketaViewModel = null;
                }
                return _anketaViewModel;
            }

            set
            {
                _anketaViewModel = value;
                tabMain.DataContext = _anketaViewModel;
            }
        }



        private AnketaModel _anketaModel;

        public AnketaModel _AnketaModel
        {
            // Derived from the view model each time, so it is null whenever no view model is
            // bound.
            get
            {
                if (_AnketaViewModel != null)
                {
                    _anketaModel = _AnketaViewModel.AnketaModel;
                }
                else
                {
                    _anketaModel = null;
                }
                return _anketaModel;
            }

            // With no view model bound, the assignment creates one around the model, and that new
            // view model becomes tabMain.DataContext through the _AnketaViewModel setter.
            set
            {
                _anketaModel = value;
                if (_AnketaViewModel != null)
                {
                    _AnketaViewModel.AnketaModel = _anketaModel;
                }
                else
                {
                    _AnketaViewModel = new AnketaViewModel(_anketaModel);
                }
            }
        }

        private AnketaRCB _anketa;

        public AnketaRCB _Anketa
        {
            // Walks the chain tabMain.DataContext, view model, model, questionnaire, and returns
            // null if any link is missing.
            get
            {
                if (_AnketaModel != null)
                {
                    _anketa = _AnketaModel.Anketa;
                }
                else
                {
                    _anketa = null;
                }
                return _anketa;
            }

            // Assignment fills the first missing link. Trace from an empty window: _Anketa = x
            // finds no model, so it sets _AnketaModel to a new AnketaModel holding x. That finds
            // no view model, so it creates AnketaViewModel(model), which becomes
            // tabMain.DataContext. Assigning null with a model present keeps the model and view
            // model and only empties the model's Anketa.
            set
            {
                _anketa = value;
                if (_AnketaModel != null)
                {
                    _AnketaModel.Anketa = _anketa;
                }
                else
                {
                    _AnketaModel = new AnketaModel { Anketa = _anketa };
                }
            }
        }

        /// <summary>
        /// Id counters for filials, issuers, agents and nominees. They start at 0 and are raised by
        /// SetMaxID to the highest id of each kind in the loaded questionnaire.
        /// </summary>
        public int _maxFilialID = 0;

        public int _maxEmitentID = 0;

        public int _maxTagentID = 0;

        public int _maxNominalID = 0;

        /// <summary>
        /// Ticks on the window's dispatcher thread, so dispatcherTimer_Tick can read _Anketa
        /// without marshalling.
        /// </summary>
        public System.Windows.Threading.DispatcherTimer _dispatcherTimer;


        #endregion

        #region Constructor

        /// <summary>
        /// Конструктор
        /// </summary>
        public MainWindow()
        {
            // The field initializer has already created _settings, so the font size can be read
            // before the controls exist.
            int _fontSizeData = _settings.FontSize;

            this.InitializeComponent();

            // Named controls such as _fontSize exist only after InitializeComponent, so the value
            // read earlier is applied here.
            _fontSize.Value = _fontSizeData;
            // The editing grid stays hidden until a questionnaire is created, opened, imported or
            // recovered.
            grdMain.Visibility = Visibility.Hidden;
            _tree = new Tree();
            _mainTitle = this.Title;


            _dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            _dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            // Five minutes is only the default. The configured interval replaces it below when
            // recovery is enabled.
            _dispatcherTimer.Interval = new TimeSpan(0, 5, 0);

            // Only 1 to 60 minutes is accepted. A stored 0 or 90, for example, is replaced by 5,
            // and that 5 is written back to the settings.
            if (this._settings._timeRecoveryPoint > 0 && this._settings._timeRecoveryPoint <= 60)
            {
                this._timeRecover.Value = this._settings._timeRecoveryPoint;
            }
            else
            {
                this._settings._timeRecoveryPoint = 5;
                this._timeRecover.Value = this._settings._timeRecoveryPoint;
            }
            // The timer runs only when recovery is switched on. Otherwise it stays stopped until
            // _isRecover_Click starts it.
            if (_settings._isRecoveryPoint)
            {
                this._isRecover.IsChecked = true;
                _dispatcherTimer.Interval = new TimeSpan(0, this._settings._timeRecoveryPoint, 0);
                _dispatcherTimer.Start();
            }
            else
            {
                this._isRecover.IsChecked = false;
            }
            MemoryManagement.FlushMemory();
        }
        #endregion

        /// <summary>
        /// Восстановление из резервной копии
        /// </summary>
        private void RecoverXml()
        {
            labStatus.Content = "";
            MemoryManagement.FlushMemory();
            _docMain = codeDoc.None;
            grdMain.Visibility = Visibility.Hidden;
            // The old tree and tab are cleared first, so a rejected copy leaves an empty window.
            _treeMain.Items.Clear();
            tabMain.SelectedItem = tabEmpty;
            _Anketa = _settings._tempAnketa;
            // A copy without a type is rejected. The format message appears only when a copy
            // exists; a null copy clears the status silently.
            if (_Anketa == null || _Anketa.Type == TypeRCB.None)
            {
                _mainTypeRCB = TypeRCB.None;
                _docMain = codeDoc.None;
                if (_Anketa != null)
                {
                    labStatus.Content = "Файл не соответствует формату Анкеты участника Базы данных ПАРТАД ...";
                }
                else
                {
                    labStatus.Content = "";
                }
                _Anketa = null;
            }
            else
            {
                // The field must hold the type before GenerateTree, which filters the sections by
                // it.
                _mainTypeRCB = _Anketa.Type;
                GenerateTree();
                // A fresh view model is bound around the recovered questionnaire instead of
                // keeping the one created by the _Anketa assignment above.
                _AnketaViewModel = new AnketaViewModel(new AnketaModel { Anketa = _Anketa });
                _docMain = codeDoc.Edit;
                this.labStatus.Content = "Анкета восстановлена из резервной копии ...";
                tabMain.DataContext = _AnketaViewModel;
                grdMain.Visibility = Visibility.Visible;
                SetMaxID();
            }
            TreeHelper.SetTreeItemEnabled(_treeMain.Items);
            MemoryManagement.FlushMemory();
        }

        /// <summary>
        /// Событие загрузки окна
        /// <remarks>При наличии резервной копии анкета восстанавливается из неё</remarks>  
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (_settings._tempAnketa != null)
            {
                RecoverXml();
            }
        }

        /// <summary>
        /// Событие закрытие приложения с выводом сообщения
        /// <remarks>В этом событии выполняется сохранение текущих установок приложения</remarks>  
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MemoryManagement.FlushMemory();
            // Answering No cancels the close and keeps the window open. Nothing is stored in that
            // case.
            MessageBoxResult _messResult = MessageBox.Show("Вы уверены, что хотите выйти из программы?", "Выход из программы", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (_messResult == MessageBoxResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                // The focused edit is committed before the questionnaire is stored, so text still
                // typed in a box reaches the recovery copy. With nothing open, null is stored and
                // the next start restores nothing.
                CommitFocusedEdit();
                _settings._tempAnketa = _Anketa;
            }
        }

        private void menuExit_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Window_Closing, so the exit menu also asks for confirmation.
            this.Close();
        }

        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Stopping and restarting around the copy makes the next tick come one full interval
            // after this one.
            _dispatcherTimer.Stop();
            _settings._tempAnketa = _Anketa;
            MemoryManagement.FlushMemory();
            _dispatcherTimer.Start();
        }

        /// <summary>
        /// Проверяем: есть несохраненные данные
        /// </summary>
        private bool ConfirmDiscardAnketa()
        {
            // Документ еще  не создан
            if (_docMain == codeDoc.None)
            {
                return true;
            }
            MessageBoxResult _messResult = MessageBox.Show("Изменения в Анкете не будут сохранены. Продолжить?", "Запрос на закрытие текущей Анкеты", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (_messResult == MessageBoxResult.No)
            {
                return false;
            }
            return true;
        }

        private void toolNew_Click(object sender, RoutedEventArgs e)
        {
            this.labStatus.Content = "";
            MemoryManagement.FlushMemory();
            if (!ConfirmDiscardAnketa())
            {
                return;
            }

            // The window is cleared before the type dialog, so cancelling it leaves an empty
            // window with the earlier questionnaire discarded.
            grdMain.Visibility = Visibility.Hidden;
            _treeMain.Items.Clear();
            tabMain.SelectedItem = tabEmpty;
            _mainFileName = "";
            this.Title = _mainTitle;
            _Anketa = null;
            _docMain = codeDoc.None;
            _mainTypeRCB = TypeRCB.None;
            // Owner ties the modal dialog to this window. ShowDialog blocks until the dialog
            // closes.
            SelectTypeOrg _selectTypeOrg = new SelectTypeOrg { Owner = this };
            _selectTypeOrg.ShowDialog();
            // The field was reset to None above, so any other value here is taken as the type
            // chosen in the dialog.
            if (_mainTypeRCB != TypeRCB.None)
            {
                GenerateTree();
                _docMain = codeDoc.New;
                _Anketa = NewAnketaRCB.NewAnketa();
                if (_Anketa == null)
                {
                    _AnketaViewModel = new AnketaViewModel(new AnketaModel { Anketa = NewAnketaRCB.NewAnketa() });
                }
                else
                {
                    // A fresh view model is bound around the new questionnaire. _Anketa then reads
                    // through it, so the Type set on the next line lands on the bound object.
                    _AnketaViewModel = new AnketaViewModel(new AnketaModel { Anketa = _Anketa });
                }
                _Anketa.Type = this._mainTypeRCB;
                this.labStatus.Content = "Создан новый файл ...";
                tabMain.DataContext = _AnketaViewModel;
                grdMain.Visibility = Visibility.Visible;
            }
            MemoryManagement.FlushMemory();
            // Runs whether or not a type was chosen. After a cancelled dialog the recovery copy
            // becomes null.
            SaveAnketa();
        }

        /// <summary>
        /// Генерация дерева разделов анкеты
        /// </summary>
        private void GenerateTree()
        {
            // A section is added when its type is All, when its flags are contained in the
            // questionnaire's type, or when it belongs to the other depository kind.
            // Special-depository sections under a plain depository are shown disabled. Selecting
            // the first root afterwards raises treeMain_SelectedItemChanged, which opens its tab.
            foreach (TreeItemAnketa _itemAnketa in _tree._listItemAnketa)
            {
                if ((_itemAnketa.Type == TypeRCB.All) || _mainTypeRCB.HasFlag(_itemAnketa.Type) ||
                    ((_mainTypeRCB == TypeRCB.Specdep) && (_itemAnketa.Type == TypeRCB.Depozitory)) || ((_mainTypeRCB == TypeRCB.Depozitory) && (_itemAnketa.Type == TypeRCB.Specdep)))
                {
                    TreeViewItem _item = new TreeViewItem();
                    // The section ID becomes the element name. GetNode finds parents by it, and
                    // the tab lookup builds "tab" plus the name without underscores from it.
                    _item.Name = _itemAnketa.ID;
                    _item.Header = _itemAnketa.Name;
                    _item.Tag = _itemAnketa.Type;
                    _item.IsExpanded = true;
                    if ((_mainTypeRCB == TypeRCB.Depozitory) && (_itemAnketa.Type == TypeRCB.Specdep))
                    {
                        _item.IsEnabled = false;
                    }
                    // A child needs its parent earlier in _listItemAnketa. If TreeNodeAdd cannot
                    // find the parent, the child is dropped.
                    if (_itemAnketa.MainID.Length > 0)
                    {
                        TreeNodeAdd(_item, _itemAnketa);
                    }
                    else
                    {
                        _treeMain.Items.Add(_item);
                    }

                }
            }
            // Производим первоначальное позиционирование на первой вкладке
            if (_treeMain.Items.Count > 0)
            {
                ((TreeViewItem)_treeMain.Items[0]).IsSelected = true;
            }
            MemoryManagement.FlushMemory();
        }

        /// <summary>
        /// Узлы дерева - ветви/подветви
        /// </summary>
        private void TreeNodeAdd(TreeViewItem _item, TreeItemAnketa _itemAnketa)
        {
            TreeViewItem _parent = GetNode(_treeMain.Items, _itemAnketa.MainID);
            if (_parent != null)
            {
                _parent.Items.Add(_item);
            }
        }

        /// <summary>
        /// Получаем узел дерева 
        /// </summary>
        private TreeViewItem GetNode(ItemCollection _tvItems, string _mainID)
        {
            TreeViewItem _tvItem = null;
            foreach (TreeViewItem _tvItemLeaf in _tvItems)
            {
                if (_tvItemLeaf.Name.Equals(_mainID))
                {
                    return _tvItemLeaf;
                }
                else
                {
                    if (_tvItemLeaf.Items.Count > 0)
                    {
                        _tvItem = GetNode(_tvItemLeaf.Items, _mainID);
                        if (_tvItem != null)
                        {
                            return _tvItem;
                        }
                    }
                }
            }
            return null;
        }

        private void treeMain_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            labStatus.Content = "";
            MemoryManagement.FlushMemory();
            try
            {
                if (e.NewValue != null)
                {
                    TreeViewItem _itemTree = e.NewValue as TreeViewItem;
                    // The tab is found by name: a node named Filial_List, for example, selects the
                    // tab named tabFilialList. When no such tab exists, the current tab stays.
                    TabItem _tabItem = UIHelper.FindChild<TabItem>(Application.Current.MainWindow, "tab" + _itemTree.Name.Replace("_", ""));
                    if (_tabItem != null)
                    {
                        tabMain.SelectedItem = _tabItem;
                    }
                }
            }
            catch
            {
            }
            // Runs even when the lookup above failed. Any exception in the lookup, such as a
            // NewValue that is not a TreeViewItem, is swallowed, so only this reset takes effect.
            SetAllCurrentItemToFirst();
            MemoryManagement.FlushMemory();
        }

        private void menuImportDBF_Click(object sender, RoutedEventArgs e)
        {
            MemoryManagement.FlushMemory();
            if (!ConfirmDiscardAnketa())
            {
                return;
            }

            List<string> _listDBF = new List<string>();

            // Pipe-delimited lists of the table names each type imports. The pipes on both ends
            // make the Contains test below match whole names only: "service1" matches
            // "|service1|", while a file named "fond" would match nothing.
            string _filesReg = "|colleg|emitent|filials|insur|license|ndlist|nominal|reestr|registr|tagent|talist|";

            string _filesDepo = "|cbuchet1|cbuchet2|cbuchet3|colleg|depo|filials|fond1|fond2|fond3|fond4|fond5|insur|license|service|service1|service2|service3|service4|";

            // Stays empty when neither registr.dbf nor depo.dbf has rows. Then no file is picked
            // and the import returns at the type check below.
            string _currFiles = "";
            // The window is cleared before the file dialog, so a cancelled or unrecognised import
            // leaves an empty window.
            _mainTypeRCB = TypeRCB.None;
            grdMain.Visibility = Visibility.Hidden;
            _treeMain.Items.Clear();
            tabMain.SelectedItem = tabEmpty;
            _mainFileName = "";
            this.Title = _mainTitle;
            _Anketa = null;
            _docMain = codeDoc.None;
            _mainTypeRCB = TypeRCB.None;

            try
            {
                using (System.Windows.Forms.OpenFileDialog _openFileDialog = new System.Windows.Forms.OpenFileDialog())
                {
                    _openFileDialog.Filter = "Foxpro table (*.dbf)|*.dbf";
                    _openFileDialog.RestoreDirectory = true;
                    _openFileDialog.InitialDirectory = _settings.PathDBF;
                    if (_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && _openFileDialog.FileName.Length > 0)
                    {
                        // The chosen file only identifies a folder: every .dbf file in that folder
                        // is considered.
                        string _filesPath = System.IO.Path.GetDirectoryName(_openFileDialog.FileName);
                        _settings.PathDBF = _filesPath;
                        string[] _filesDBF = System.IO.Directory.GetFiles(_filesPath, "*.dbf");
                        // Определяем тип входящей анкеты
                        foreach (string _f in _filesDBF)
                        {
                            // The type comes from whichever of registr.dbf or depo.dbf has rows.
                            // The name comparison ignores case. If both files are present,
                            // the one GetFiles lists later decides the type and the file list.
                            if (System.IO.Path.GetFileNameWithoutExtension(_f).ToLower().Equals(@"registr") || System.IO.Path.GetFileNameWithoutExtension(_f).ToLower().Equals(@"depo"))
                            {
                                System.Data.DataTable dt = Valdeto.Anketa.Utilites.DbfHelper.ReadDBF(_f);
                                if (dt.Rows.Count > 0)
                                {
                                    if (System.IO.Path.GetFileNameWithoutExtension(_f).ToLower().Equals(@"registr"))
                                    {
                                        _mainTypeRCB = TypeRCB.Registrator;
                                        _currFiles = _filesReg;
                                    }
                                    else
                                    {
                                        // A depository is special when the first row of depo.dbf
                                        // has "1" in its isspec field.
                                        if (dt.Rows[0]["isspec"].ToString() == "1")
                                        {
                                            _mainTypeRCB = TypeRCB.Specdep;
                                        }
                                        else
                                        {
                                            _mainTypeRCB = TypeRCB.Depozitory;
                                        }
                                        _currFiles = _filesDepo;
                                    }
                                }
                            }
                        }
                        foreach (string _f in _filesDBF)
                        {
                            if (_currFiles.Contains("|" + System.IO.Path.GetFileNameWithoutExtension(_f).ToLower() + "|"))
                            {
                                _listDBF.Add(_f);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown with its stack trace, and execution continues. If the type
                // was already found, the tree is built from the files collected before the
                // failure.
                MessageBox.Show(this, ex.Message + "\r\r" + ex.StackTrace);
            }
            if (_mainTypeRCB == TypeRCB.None)
            {
                // Returning here leaves the recovery copy unchanged, since SaveAnketa is not
                // reached.
                return;
            }
            GenerateTree();
            _docMain = codeDoc.Edit;

            if (_listDBF.Count > 0)
            {
                // An empty questionnaire is in place first, and the importer's result then
                // replaces it.
                _Anketa = NewAnketaRCB.NewAnketa();
                System.Data.DataTable dt;
                _dsMain = new System.Data.DataSet();
                foreach (string _f in _listDBF)
                {
                    dt = Valdeto.Anketa.Utilites.DbfHelper.ReadDBF(_f);
                    // The table is named after the file with its case as on disk; tables without
                    // rows are left out of the set given to the importers.
                    dt.TableName = System.IO.Path.GetFileNameWithoutExtension(_f);
                    if (dt.Rows.Count > 0)
                    {
                        this._dsMain.Tables.Add(dt);
                    }
                }
                // Registrars go to ImportReg. Both depository kinds go to ImportDepo, which
                // receives the type to tell them apart.
                if (_mainTypeRCB == TypeRCB.Registrator)
                {
                    Valdeto.Anketa.Utilites.ImportReg _imp = new Valdeto.Anketa.Utilites.ImportReg();
                    _Anketa = _imp.Import(_mainTypeRCB, this._dsMain);
                }
                else
                {
                    Valdeto.Anketa.Utilites.ImportDepo _imp = new Valdeto.Anketa.Utilites.ImportDepo();
                    _Anketa = _imp.Import(_mainTypeRCB, this._dsMain);
                }
            }
            // A null importer result still leaves an editable empty questionnaire bound. _Anketa
            // then reads that one through the view model.
            if (_Anketa == null)
            {
                _AnketaViewModel = new AnketaViewModel(new AnketaModel { Anketa = NewAnketaRCB.NewAnketa() });
            }
            else
            {
                _AnketaViewModel = new AnketaViewModel(new AnketaModel { Anketa = _Anketa });
            }
            tabMain.DataContext = _AnketaViewModel;
            grdMain.Visibility = Visibility.Visible;
            SetMaxID();
            TreeHelper.SetTreeItemEnabled(_treeMain.Items);
            MemoryManagement.FlushMemory();
            SaveAnketa();
        }

        private void menuSelectXTDD_Click(object sender, RoutedEventArgs e)
        {
            XTDDHelper.TestMainXTDD(true);
        }

        /// <summary>
        /// Открываем файл анкеты
        /// </summary>
        private void toolOpen_Click(object sender, RoutedEventArgs e)
        {
            this.labStatus.Content = "";
            MemoryManagement.FlushMemory();
            if (!ConfirmDiscardAnketa())
            {
                return;
            }
            // The current questionnaire is cleared before the file dialog, so cancelling Open also
            // leaves an empty window.
            _docMain = codeDoc.None;
            grdMain.Visibility = Visibility.Hidden;
            _treeMain.Items.Clear();
            tabMain.SelectedItem = tabEmpty;
            _Anketa = null;
            OpenXML();
            if (_Anketa == null || _Anketa.Type == TypeRCB.None)
            {
                _mainTypeRCB = TypeRCB.None;
                _docMain = codeDoc.None;
                // A cancelled dialog or an unreadable file leaves _Anketa null and clears the
                // status. A file read without a type gets the format message.
                if (_Anketa != null)
                {
                    labStatus.Content = "Файл не соответствует формату Анкеты участника Базы данных ПАРТАД ...";
                }
                else
                {
                    labStatus.Content = "";
                }
                _Anketa = null;
            }
            else
            {

                _mainTypeRCB = _Anketa.Type;
                GenerateTree();
                _AnketaViewModel = new AnketaViewModel(new AnketaModel { Anketa = _Anketa });
                _docMain = codeDoc.Edit;
                this.labStatus.Content = "Открыт файл " + this._mainFileName;
                tabMain.DataContext = _AnketaViewModel;
                grdMain.Visibility = Visibility.Visible;
                SetMaxID();
            }
            TreeHelper.SetTreeItemEnabled(_treeMain.Items);
            MemoryManagement.FlushMemory();

            // Runs on every path, so a cancelled or failed open sets the recovery copy to null.
            SaveAnketa();
        }

        /// <summary>
        /// Сохранение данных в XML
        /// </summary>
        /// <param name="_name"></param>
        private void SaveXML(string _name)
        {

            MemoryManagement.FlushMemory();
            // Pushes text still in a focused box into the questionnaire before it is written.
            CommitFocusedEdit();

            using (System.Windows.Forms.SaveFileDialog _saveFileDialog = new System.Windows.Forms.SaveFileDialog())
            {
                _saveFileDialog.RestoreDirectory = true;
                _saveFileDialog.InitialDirectory = _settings.PathXML;

                // A non-empty name only prefills the dialog, so Save still shows the dialog each
                // time. Without a name, the default depends on the type, and types without a case,
                // including All combined with Registrator, leave the name empty.
                if (_name.Length > 0)
                {
                    _saveFileDialog.FileName = _name;
                }
                else
                {
                    switch (_mainTypeRCB)
                    {
                        case TypeRCB.Registrator:
                            _saveFileDialog.FileName = "Анкета регистратора.xml";
                            break;
                        case TypeRCB.All | TypeRCB.Registrator:
                            break;
                        case TypeRCB.Depozitory:
                            _saveFileDialog.FileName = "Анкета депозитария.xml";
                            break;
                        case TypeRCB.Specdep:
                            _saveFileDialog.FileName = "Анкета депозитария.xml";
                            break;
                        default:
                            break;
                    }
                }
                _saveFileDialog.Filter = "Анкета ПАРТАД (*.xml)|*.xml";
                if (_saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The save date is stamped on the questionnaire in memory as day, month and
                    // four-digit year joined by dots, before it is serialized.
                    this._Anketa.Period.savedate = System.DateTime.Now.ToString("dd.MM.yyyy");
                    string _text = XTDDHelper.CreateXML(this._Anketa);
                    // Empty XML writes nothing and forgets the file name, so the next Save offers
                    // the default name.
                    if (_text.Length > 0)
                    {
                        _settings.PathXML = System.IO.Path.GetDirectoryName(_saveFileDialog.FileName);
                        // Encoding.UTF8 writes the text with a byte-order mark.
                        System.IO.File.WriteAllText(_saveFileDialog.FileName, _text, System.Text.Encoding.UTF8);
                        this._mainFileName = _saveFileDialog.FileName;
                        this.Title = _mainTitle + " - " + this._mainFileName;
                        this.labStatus.Content = "Данные сохранены в файл " + this._mainFileName;
                        // Keeps the document marked as open, so New, Open and Import still ask
                        // before discarding it.
                        _docMain = codeDoc.Edit;
                    }
                    else
                    {
                        this.labStatus.Content = "Отсутствуют данные для сохранения ...";
                        this._mainFileName = "";
                        this.Title = _mainTitle;
                    }
                }
                else
                {
                    this.labStatus.Content = "Данные не сохранены ...";
                }
            }
            MemoryManagement.FlushMemory();
        }

        /// <summary>
        /// The id counters continue from the highest ids of the open questionnaire, so that new
        /// filials, issuers, agents and nominees get ids of their own; building its model reset them.
        /// </summary>
        private void SetMaxID()
        {
            // Every caller calls this only with a questionnaire open, so _Anketa is not null here.
            foreach (Filial _child in _Anketa.Filial)
            {
                // These counters are never reset here. They only rise, to the highest id of the
                // questionnaire.
                if (_child.id > _maxFilialID)
                {
                    _maxFilialID = _child.id;
                }
            }
            // Regular issuers, unit-fund issuers and Icu issuers share one counter: if Emitent's
            // highest id is 4 and EmitentPif's is 9, the counter ends at 9.
            foreach (Emitent _child in _Anketa.Emitent)
            {
                if (_child.id > _maxEmitentID)
                {
                    _maxEmitentID = _child.id;
                }
            }
            foreach (Emitent _child in _Anketa.EmitentPif)
            {
                if (_child.id > _maxEmitentID)
                {
                    _maxEmitentID = _child.id;
                }
            }
            foreach (Emitent _child in _Anketa.EmitentIcu)
            {
                if (_child.id > _maxEmitentID)
                {
                    _maxEmitentID = _child.id;
                }
            }
            foreach (Tagent _child in _Anketa.Tagent)
            {
                if (_child.id > _maxTagentID)
                {
                    _maxTagentID = _child.id;
                }
            }
            foreach (Nominal _child in _Anketa.Nominal)
            {
                if (_child.id > _maxNominalID)
                {
                    _maxNominalID = _child.id;
                }
            }
        }

        /// <summary>
        /// Открываем файл анкеты: the questionnaire is read from the chosen XML file, the format
        /// that SaveXML writes.
        /// </summary>
        private void OpenXML()
        {
            using (System.Windows.Forms.OpenFileDialog _openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                _openFileDialog.RestoreDirectory = true;
                // The dialog starts in the last XML folder. That folder is remembered as soon as a
                // file is chosen, even if reading it fails.
                _openFileDialog.InitialDirectory = _settings.PathXML;
                _openFileDialog.Filter = "Анкета участника (*.xml)|*.xml";
                if (_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _settings.PathXML = System.IO.Path.GetDirectoryName(_openFileDialog.FileName);
                    // Any result that is not an AnketaRCB becomes null through the "as" cast.
                    _Anketa = XTDDHelper.ReadXML(_openFileDialog.FileName, new AnketaRCB()) as AnketaRCB;
                    if (_Anketa != null)
                    {
                        // The file name and title change only on a successful read.
                        this._mainFileName = _openFileDialog.FileName;
                        this.Title = _mainTitle + " - " + this._mainFileName;
                    }
                }
            }
        }

        /// <summary>
        /// The field that has the focus pushes its typed value to the questionnaire, and a grid
        /// cell still being edited is committed. A text box does so only when it loses the focus,
        /// which the toolbar, the menu and the file dialog never take from it.
        /// </summary>
        private void CommitFocusedEdit()
        {
            // Takes the element focused within this window's focus scope, which can be null.
            DependencyObject _focused = FocusManager.GetFocusedElement(this) as DependencyObject;
            // Walks up the visual tree from the focused element. The loop ends at the first parent
            // that is null or not a Visual.
            for (DependencyObject _parent = _focused; _parent is Visual; _parent = VisualTreeHelper.GetParent(_parent))
            {
                if (_parent is DataGrid)
                {
                    ((DataGrid)_parent).CommitEdit(DataGridEditingUnit.Row, true);
                    return;
                }
            }
            // Outside a grid, only a focused TextBox whose Text is bound is pushed.
            System.Windows.Data.BindingExpression _binding = _focused is TextBox ? ((TextBox)_focused).GetBindingExpression(TextBox.TextProperty) : null;
            if (_binding != null)
            {
                _binding.UpdateSource();
            }
        }

        /// <summary>
        /// The open questionnaire becomes the recovery copy.
        /// </summary>
        private void SaveAnketa()
        {
            // New, Open and Import call this. The timer and window closing write the same field.
            _settings._tempAnketa = _Anketa;
        }

        /// <summary>
        /// Every table of the questionnaire shows its first row again; the agent and nominee link
        /// tables show the link of the selected pair, or none.
        /// </summary>
        private void SetAllCurrentItemToFirst()
        {
            if (_AnketaModel == null)
            {
                return;
            }
            // Walks every public property of AnketaModel by reflection. Each one named
            // DataContext…, except the two link tables, must hold an object with a readable
            // ItemsSource property, or the lookup here throws.
            foreach (System.Reflection.PropertyInfo _property in typeof(AnketaModel).GetProperties())
            {
                if (_property.Name.StartsWith("DataContext") && _property.Name != "DataContextTagentEmitent" && _property.Name != "DataContextNominalEmitent")
                {
                    object _dataContext = _property.GetValue(_AnketaModel);
                    System.ComponentModel.ICollectionView _view = _property.PropertyType.GetProperty("ItemsSource").GetValue(_dataContext) as System.ComponentModel.ICollectionView;
                    if (_view != null)
                    {
                        // On an empty collection the current position becomes -1, and no row is
                        // selected.
                        _view.MoveCurrentToFirst();
                    }
                }
            }
            ctrlTagentEmitent.SetCurrentItemTagentEmitent();
            ctrlNominalEmitent.SetCurrentItemNominalEmitent();
        }

        private void toolSave_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is saved while no questionnaire is open.
            if (_Anketa != null)
            {
                // Passes the current file name so the dialog opens prefilled with it.
                SaveXML(_mainFileName);
            }
        }

        private void menuSaveAs_Click(object sender, RoutedEventArgs e)
        {
            if (_Anketa != null)
            {
                // An empty name makes SaveXML offer the default name by type.
                SaveXML("");
            }
        }

        /// <summary>
        /// Turns the periodic recovery copy on or off.
        /// </summary>
        private void _isRecover_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool; comparing it with true turns the undetermined state
            // into off.
            _settings._isRecoveryPoint = _isRecover.IsChecked == true;
            // The timer is stopped first, so turning recovery off leaves it stopped and turning it
            // on restarts it with the current interval.
            _dispatcherTimer.Stop();
            if (_settings._isRecoveryPoint)
            {
                _dispatcherTimer.Interval = new TimeSpan(0, _settings._timeRecoveryPoint, 0);
                _dispatcherTimer.Start();
            }
        }

        /// <summary>
        /// The interval of the recovery copy; as at start, only 1 to 60 minutes is taken.
        /// </summary>
        private void _timeRecover_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // An out-of-range or empty value is ignored, so the settings keep the last valid
            // interval. A running timer takes the new Interval without being restarted here.
            if (_timeRecover.Value > 0 && _timeRecover.Value <= 60)
            {
                _settings._timeRecoveryPoint = _timeRecover.Value.Value;
                _dispatcherTimer.Interval = new TimeSpan(0, _settings._timeRecoveryPoint, 0);
            }
        }
    }
}

#pragma warning restore 1591
