/*
 * Builds the main window in code and turns the filled-in tab pages into a text and tree report.
 * InitializeComponent creates the menus, toolbar, status bar, a navigation tree and a TabControl
 * with one tab per View control. EnumTabItem walks a navigation tree branch, and for each enabled
 * item it finds the matching tab, brings its content into the visual tree and calls EnumVisual.
 * EnumVisual recursively appends each visible value to _txtRTF and mirrors it as nodes under
 * _treeRTF, each tagged with a Model.RTF. HasHeaderInSubtree prunes container nodes that collected
 * nothing, and both report targets are only ever appended to, never cleared here.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using Xceed.Wpf.Toolkit;
using System.Windows.Controls.Primitives;

using System.Windows.Documents;
using System.ComponentModel;
using System.Windows.Media.Effects;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Controls.Ribbon;

using Valdeto.Anketa.Utilites;
using System.Windows.Markup;
using System.Resources;
using System.Runtime.InteropServices;

using Xceed.Wpf.DataGrid;

using System.Printing;
using System.Windows.Xps;

namespace Valdeto.Anketa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Backed by short, with None as zero, so a default-initialised field of this type reads as
        /// None.
        /// </summary>
        public enum codeDoc : short
        {
            /// <summary>
            /// Only None has an explicit value, so New is 1 and Edit is 2.
            /// </summary>
            None = 0, New, Edit
        }
        /// <summary>
        /// Print and RTF select between the two output paths. None means no output is requested.
        /// </summary>
        public enum codePrintRTF : short
        {
            /// <summary>
            /// Numbering continues from None = 0, so RTF is 1 and Print is 2.
            /// </summary>
            None = 0, RTF, Print
        }        
        
        #region Layout
        /// <summary>
        /// Set to true at the very start of InitializeComponent, before any control is created, so
        /// every later call returns at once whether or not the first build finished.
        /// </summary>
        private bool _contentLoaded;

        /// <summary>
        /// Every control field below is assigned only inside InitializeComponent, so each stays
        /// null until that method has run.
        /// </summary>
        internal Menu menuMain;
        internal MenuItem menuFile;
        internal MenuItem menuImportDBF;
        internal MenuItem menuSelectXTDD;
        internal MenuItem menuSaveAs;
        internal MenuItem menuService;
        internal MenuItem menuSetting;
        /// <summary>
        /// These three controls sit directly inside the settings menu rather than in menu items, so
        /// they are edited in place in the drop-down. Their Click and ValueChanged handlers are
        /// attached in InitializeComponent.
        /// </summary>
        internal CheckBox _isRecover;
        internal IntegerUpDown _timeRecover;
        internal IntegerUpDown _fontSize;
        internal MenuItem menuHelp;
        internal MenuItem menuHelpImportExcel;
        internal MenuItem menuAbout;
        internal MenuItem menuExit;
        internal ToolBar toolMain;
        internal Button toolNew;
        internal Button toolOpen;
        internal Button toolSave;
        internal Button toolPrint;
        internal Button toolRTF;
        /// <summary>
        /// Added last to the root DockPanel, so it fills the space left by the menu, toolbar and
        /// status bar. Column 0 is auto-sized for the navigation tree and column 1 holds the tabs.
        /// </summary>
        internal Grid grdMain;
        /// <summary>
        /// Its item names have to line up with the tab names for EnumTabItem to find a tab. Its
        /// SelectedItemChanged goes to the same handler as _treeRTF's.
        /// </summary>
        internal TreeView _treeMain;
        internal TabControl tabMain;
        /// <summary>
        /// Has no Content, so EnumTabItem never adds a report branch for it even when a tree item
        /// maps to it.
        /// </summary>
        internal TabItem tabEmpty;
        /// <summary>
        /// Holds _mainRTF, _treeRTF and _txtRTF in three equal-width columns of one grid.
        /// </summary>
        internal TabItem tabRTF;
        /// <summary>
        /// Fully qualified because Xceed.Wpf.Toolkit, which is also imported, defines its own
        /// RichTextBox, so the short name would be ambiguous.
        /// </summary>
        internal System.Windows.Controls.RichTextBox _mainRTF;
        /// <summary>
        /// Receives one top-level branch per enumerated tab. Its leaf nodes carry a Model.RTF in
        /// Tag, which links the report entry back to the control it came from.
        /// </summary>
        internal TreeView _treeRTF;
        /// <summary>
        /// Collects the plain-text report, one value per line, in the order EnumVisual meets the
        /// controls.
        /// </summary>
        internal TextBox _txtRTF;
        /// <summary>
        /// Each tab field below is paired with a View control. Both are created in one AddTab call,
        /// and the tab's Name is what EnumTabItem searches for.
        /// </summary>
        internal TabItem tabPeriod;
        internal View.Period ctrlPeriod;
        internal TabItem tabInfo;
        internal View.Info ctrlInfo;
        internal TabItem tabLicense;
        internal View.License ctrlLicense;
        internal TabItem tabDirector;
        internal View.Director ctrlDirector;
        internal TabItem tabContact;
        internal View.Contact ctrlContact;
        internal TabItem tabFilial;
        internal View.Filial ctrlFilial;
        internal TabItem tabFinance;
        internal View.Finance ctrlFinance;
        internal TabItem tabEmitent;
        internal View.Emitent ctrlEmitent;
        internal TabItem tabReestr;
        internal View.Reestr ctrlReestr;
        internal TabItem tabOperVolume;
        internal View.OperVolume ctrlOperVolume;
        internal TabItem tabFilialEmitent;
        internal View.FilialEmitent ctrlFilialEmitent;
        internal TabItem tabEmitentPif;
        internal View.EmitentPif ctrlEmitentPif;
        internal TabItem tabReestrPif;
        internal View.ReestrPif ctrlReestrPif;
        internal TabItem tabEmitentIcu;
        internal View.EmitentIcu ctrlEmitentIcu;
        internal TabItem tabReestrIcu;
        internal View.ReestrIcu ctrlReestrIcu;
        internal TabItem tabTagent;
        internal View.Tagent ctrlTagent;
        internal TabItem tabTagentEmitent;
        internal View.TagentEmitent ctrlTagentEmitent;
        internal TabItem tabNominal;
        internal View.Nominal ctrlNominal;
        internal TabItem tabNominalEmitent;
        internal View.NominalEmitent ctrlNominalEmitent;
        internal TabItem tabService;
        internal View.Service ctrlService;
        internal TabItem tabServiceSecurities;
        internal View.ServiceSecurities ctrlServiceSecurities;
        internal TabItem tabServiceQuantity;
        internal View.ServiceQuantity ctrlServiceQuantity;
        internal TabItem tabServiceSpecdep;
        internal View.ServiceSpecdep ctrlServiceSpecdep;
        internal TabItem tabServiceSpecdepOther;
        internal View.ServiceSpecdepOther ctrlServiceSpecdepOther;
        internal TabItem tabTechPersonReg;
        internal View.TechPersonReg ctrlTechPersonReg;
        internal TabItem tabTechPersonDepo;
        internal View.TechPersonDepo ctrlTechPersonDepo;
        internal TabItem tabInsur;
        internal View.Insur ctrlInsur;
        internal TabItem tabRatingReg;
        internal View.RatingReg ctrlRatingReg;
        internal TabItem tabRatingRegEmitent;
        internal View.RatingRegEmitent ctrlRatingRegEmitent;
        internal TabItem tabRatingRegEmitentOther;
        internal View.RatingRegEmitentOther ctrlRatingRegEmitentOther;
        internal TabItem tabRatingDepo;
        internal View.RatingDepo ctrlRatingDepo;
        internal TabItem tabRatingSpecdep;
        internal View.RatingSpecdep ctrlRatingSpecdep;
        internal TabItem tabFinanceResults;
        internal View.FinanceResults ctrlFinanceResults;
        /// <summary>
        /// Docked to the bottom and added before grdMain, so it keeps its place at the foot of the
        /// window while grdMain takes the remaining space.
        /// </summary>
        internal StatusBar statusMain;
        internal Label labStatus;

        /// <summary>
        /// Builds the window in code. The _contentLoaded flag makes a second call return early, so
        /// handlers are not attached twice and controls are not created again.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;

            Title = "Анкета участника Базы данных";
            Loaded += Window_Loaded;
            Closing += Window_Closing;

            DockPanel _root = new DockPanel();

            // Главное меню
            menuMain = new Menu { Name = "menuMain" };
            DockPanel.SetDock(menuMain, Dock.Top);

            menuFile = new MenuItem { Name = "menuFile", Header = "Файл" };
            menuImportDBF = new MenuItem { Name = "menuImportDBF", Header = "Импорт из DBF..." };
            menuImportDBF.Click += menuImportDBF_Click;
            menuSelectXTDD = new MenuItem { Name = "menuSelectXTDD", Header = "Пакет отчетности XTDD..." };
            menuSelectXTDD.Click += menuSelectXTDD_Click;
            menuSaveAs = new MenuItem { Name = "menuSaveAs", Header = "Сохранить как..." };
            menuSaveAs.Click += menuSaveAs_Click;
            menuFile.Items.Add(menuImportDBF);
            menuFile.Items.Add(menuSelectXTDD);
            menuFile.Items.Add(menuSaveAs);
            menuMain.Items.Add(menuFile);

            menuService = new MenuItem { Name = "menuService", Header = "Сервис" };
            menuSetting = new MenuItem { Name = "menuSetting", Header = "Настройки" };
            _isRecover = new CheckBox { Name = "_isRecover", Content = "Резервная копия" };
            _isRecover.Click += _isRecover_Click;
            _timeRecover = new IntegerUpDown { Name = "_timeRecover", ToolTip = "Интервал резервной копии, мин." };
            _timeRecover.ValueChanged += _timeRecover_ValueChanged;
            _fontSize = new IntegerUpDown { Name = "_fontSize", ToolTip = "Размер шрифта" };
            _fontSize.ValueChanged += _fontSize_ValueChanged;
            menuSetting.Items.Add(_isRecover);
            menuSetting.Items.Add(_timeRecover);
            menuSetting.Items.Add(_fontSize);
            menuService.Items.Add(menuSetting);
            menuMain.Items.Add(menuService);

            menuHelp = new MenuItem { Name = "menuHelp", Header = "Справка" };
            menuHelpImportExcel = new MenuItem { Name = "menuHelpImportExcel", Header = "Импорт из Excel" };
            menuHelpImportExcel.Click += menuHelpImportExcel_Click;
            menuAbout = new MenuItem { Name = "menuAbout", Header = "О программе" };
            menuAbout.Click += menuAbout_Click;
            menuHelp.Items.Add(menuHelpImportExcel);
            menuHelp.Items.Add(menuAbout);
            menuMain.Items.Add(menuHelp);

            menuExit = new MenuItem { Name = "menuExit", Header = "Выход" };
            menuExit.Click += menuExit_Click;
            menuMain.Items.Add(menuExit);
            _root.Children.Add(menuMain);

            // Панель инструментов
            toolMain = new ToolBar { Name = "toolMain" };
            DockPanel.SetDock(toolMain, Dock.Top);
            toolNew = new Button { Name = "toolNew", Content = "Создать" };
            toolNew.Click += toolNew_Click;
            toolOpen = new Button { Name = "toolOpen", Content = "Открыть" };
            toolOpen.Click += toolOpen_Click;
            toolSave = new Button { Name = "toolSave", Content = "Сохранить" };
            toolSave.Click += toolSave_Click;
            toolPrint = new Button { Name = "toolPrint", Content = "Печать" };
            toolPrint.Click += toolPrint_Click;
            toolRTF = new Button { Name = "toolRTF", Content = "RTF" };
            toolRTF.Click += toolRTF_Click;
            toolMain.Items.Add(toolNew);
            toolMain.Items.Add(toolOpen);
            toolMain.Items.Add(toolSave);
            toolMain.Items.Add(toolPrint);
            toolMain.Items.Add(toolRTF);
            _root.Children.Add(toolMain);

            // Строка состояния
            statusMain = new StatusBar { Name = "statusMain" };
            DockPanel.SetDock(statusMain, Dock.Bottom);
            labStatus = new Label { Name = "labStatus" };
            statusMain.Items.Add(labStatus);
            _root.Children.Add(statusMain);

            // Рабочая область
            grdMain = new Grid { Name = "grdMain" };
            grdMain.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grdMain.ColumnDefinitions.Add(new ColumnDefinition());

            _treeMain = new TreeView { Name = "_treeMain" };
            _treeMain.SelectedItemChanged += treeMain_SelectedItemChanged;
            Grid.SetColumn(_treeMain, 0);
            grdMain.Children.Add(_treeMain);

            tabMain = new TabControl { Name = "tabMain" };
            Grid.SetColumn(tabMain, 1);
            grdMain.Children.Add(tabMain);

            tabEmpty = new TabItem { Name = "tabEmpty" };
            tabMain.Items.Add(tabEmpty);

            Grid _grdRTF = new Grid();
            _grdRTF.ColumnDefinitions.Add(new ColumnDefinition());
            _grdRTF.ColumnDefinitions.Add(new ColumnDefinition());
            _grdRTF.ColumnDefinitions.Add(new ColumnDefinition());
            _mainRTF = new System.Windows.Controls.RichTextBox { Name = "_mainRTF" };
            Grid.SetColumn(_mainRTF, 0);
            _grdRTF.Children.Add(_mainRTF);
            _treeRTF = new TreeView { Name = "_treeRTF" };
            _treeRTF.SelectedItemChanged += treeMain_SelectedItemChanged;
            Grid.SetColumn(_treeRTF, 1);
            _grdRTF.Children.Add(_treeRTF);
            _txtRTF = new TextBox { Name = "_txtRTF" };
            Grid.SetColumn(_txtRTF, 2);
            _grdRTF.Children.Add(_txtRTF);
            tabRTF = new TabItem { Name = "tabRTF", Content = _grdRTF };
            tabMain.Items.Add(tabRTF);

            tabPeriod = AddTab("tabPeriod", ctrlPeriod = new View.Period { Name = "ctrlPeriod" });
            tabInfo = AddTab("tabInfo", ctrlInfo = new View.Info { Name = "ctrlInfo" });
            tabLicense = AddTab("tabLicense", ctrlLicense = new View.License { Name = "ctrlLicense" });
            tabDirector = AddTab("tabDirector", ctrlDirector = new View.Director { Name = "ctrlDirector" });
            tabContact = AddTab("tabContact", ctrlContact = new View.Contact { Name = "ctrlContact" });
            tabFilial = AddTab("tabFilial", ctrlFilial = new View.Filial { Name = "ctrlFilial" });
            tabFinance = AddTab("tabFinance", ctrlFinance = new View.Finance { Name = "ctrlFinance" });
            tabEmitent = AddTab("tabEmitent", ctrlEmitent = new View.Emitent { Name = "ctrlEmitent" });
            tabReestr = AddTab("tabReestr", ctrlReestr = new View.Reestr { Name = "ctrlReestr" });
            tabOperVolume = AddTab("tabOperVolume", ctrlOperVolume = new View.OperVolume { Name = "ctrlOperVolume" });
            tabFilialEmitent = AddTab("tabFilialEmitent", ctrlFilialEmitent = new View.FilialEmitent { Name = "ctrlFilialEmitent" });
            tabEmitentPif = AddTab("tabEmitentPif", ctrlEmitentPif = new View.EmitentPif { Name = "ctrlEmitentPif" });
            tabReestrPif = AddTab("tabReestrPif", ctrlReestrPif = new View.ReestrPif { Name = "ctrlReestrPif" });
            tabEmitentIcu = AddTab("tabEmitentIcu", ctrlEmitentIcu = new View.EmitentIcu { Name = "ctrlEmitentIcu" });
            tabReestrIcu = AddTab("tabReestrIcu", ctrlReestrIcu = new View.ReestrIcu { Name = "ctrlReestrIcu" });
            tabTagent = AddTab("tabTagent", ctrlTagent = new View.Tagent { Name = "ctrlTagent" });
            tabTagentEmitent = AddTab("tabTagentEmitent", ctrlTagentEmitent = new View.TagentEmitent { Name = "ctrlTagentEmitent" });
            tabNominal = AddTab("tabNominal", ctrlNominal = new View.Nominal { Name = "ctrlNominal" });
            tabNominalEmitent = AddTab("tabNominalEmitent", ctrlNominalEmitent = new View.NominalEmitent { Name = "ctrlNominalEmitent" });
            tabService = AddTab("tabService", ctrlService = new View.Service { Name = "ctrlService" });
            tabServiceSecurities = AddTab("tabServiceSecurities", ctrlServiceSecurities = new View.ServiceSecurities { Name = "ctrlServiceSecurities" });
            tabServiceQuantity = AddTab("tabServiceQuantity", ctrlServiceQuantity = new View.ServiceQuantity { Name = "ctrlServiceQuantity" });
            tabServiceSpecdep = AddTab("tabServiceSpecdep", ctrlServiceSpecdep = new View.ServiceSpecdep { Name = "ctrlServiceSpecdep" });
            tabServiceSpecdepOther = AddTab("tabServiceSpecdepOther", ctrlServiceSpecdepOther = new View.ServiceSpecdepOther { Name = "ctrlServiceSpecdepOther" });
            tabTechPersonReg = AddTab("tabTechPersonReg", ctrlTechPersonReg = new View.TechPersonReg { Name = "ctrlTechPersonReg" });
            tabTechPersonDepo = AddTab("tabTechPersonDepo", ctrlTechPersonDepo = new View.TechPersonDepo { Name = "ctrlTechPersonDepo" });
            tabInsur = AddTab("tabInsur", ctrlInsur = new View.Insur { Name = "ctrlInsur" });
            tabRatingReg = AddTab("tabRatingReg", ctrlRatingReg = new View.RatingReg { Name = "ctrlRatingReg" });
            tabRatingRegEmitent = AddTab("tabRatingRegEmitent", ctrlRatingRegEmitent = new View.RatingRegEmitent { Name = "ctrlRatingRegEmitent" });
            tabRatingRegEmitentOther = AddTab("tabRatingRegEmitentOther", ctrlRatingRegEmitentOther = new View.RatingRegEmitentOther { Name = "ctrlRatingRegEmitentOther" });
            tabRatingDepo = AddTab("tabRatingDepo", ctrlRatingDepo = new View.RatingDepo { Name = "ctrlRatingDepo" });
            tabRatingSpecdep = AddTab("tabRatingSpecdep", ctrlRatingSpecdep = new View.RatingSpecdep { Name = "ctrlRatingSpecdep" });
            tabFinanceResults = AddTab("tabFinanceResults", ctrlFinanceResults = new View.FinanceResults { Name = "ctrlFinanceResults" });

            _root.Children.Add(grdMain);

            Content = _root;
        }

        /// <summary>
        /// Appends the tab at the end of tabMain. The call order in InitializeComponent therefore
        /// sets the tab order, after tabEmpty and tabRTF.
        /// </summary>
        private TabItem AddTab(string _name, UIElement _content)
        {
            // No Header is set here. The report branch that EnumTabItem builds for such a tab
            // therefore takes whatever Header the tab has been given elsewhere, or null.
            TabItem _tab = new TabItem();
            _tab.Name = _name;
            // The View control becomes the tab content. EnumVisual walks it only once the tab has
            // been selected and laid out.
            _tab.Content = _content;
            // Appending rather than inserting is what makes the InitializeComponent call order the
            // visible tab order.
            tabMain.Items.Add(_tab);
            // Returned so the caller can store the tab in its field in the same expression that
            // creates the View control.
            return _tab;
        }
        #endregion

        #region Private
        /// <summary>
        /// Pre-order walk: each item is handled before its children, so report branches appear in
        /// navigation order. Each enabled item is left selected, so the last enabled item visited
        /// remains selected when the walk ends.
        /// </summary>
        private void EnumTabItem(TreeViewItem _item)
        {
            // A disabled item does nothing at all. It is neither selected nor reported, and its
            // children are not visited.
            if (_item.IsEnabled)
            {
                // Selecting a TreeViewItem raises SelectedItemChanged on its tree. When the item
                // belongs to _treeMain, treeMain_SelectedItemChanged runs once for each visited
                // item.
                _item.IsSelected = true;
                // The tab is looked up by name, built as "tab" plus the tree item's name with
                // underscores removed, so a tree item "_Info" selects "tabInfo". A tree item whose
                // name has no matching tab is still selected, but nothing is added to the report
                // tree for it.
                TabItem _itemTab = UIHelper.FindChild<TabItem>(Application.Current.MainWindow, "tab" + _item.Name.Replace("_", ""));
                // A null result means no tab has the derived name. The item is then only selected
                // and the walk goes on to its children.
                if (_itemTab != null)
                {
                    // Selecting the tab and forcing layout makes sure its visual tree exists
                    // before EnumVisual walks it. A tab that was never shown may have no generated
                    // children, and it would then give an empty branch.
                    _itemTab.IsSelected = true;
                    // The tab is marked selected both on itself and through tabMain.SelectedItem,
                    // so the two agree before layout is forced.
                    tabMain.SelectedItem = _itemTab;
                    tabMain.UpdateLayout();
                    _itemTab.UpdateLayout();
                    // Tabs with no content, such as tabEmpty, are passed over without a branch,
                    // but the walk still goes on to the item's children.
                    if (_itemTab.Content != null)
                    {
                        // The report tab is never enumerated, so the report does not read its own
                        // text box and tree back into itself.
                        if (_itemTab != tabRTF)
                        {
                            // The branch node copies the tab's Name and Header. EnumVisual then
                            // fills it with one child per reported control.
                            TreeViewItem _tvi = new TreeViewItem();
                            _tvi.Name = _itemTab.Name;
                            _tvi.Header = _itemTab.Header;
                            EnumVisual(_itemTab, _tvi);
                            // Branches are only appended. Running the walk twice without clearing
                            // _treeRTF gives each tab twice.
                            _treeRTF.Items.Add(_tvi);
                        }
                    }
                }
                // Only enabled items are visited. A disabled item skips its whole subtree, so its
                // child tabs stay out of the report.
                if (_item.Items.Count > 0)
                {
                    // The foreach cast expects every child to be a TreeViewItem. Any other kind of
                    // item throws InvalidCastException at this point.
                    foreach (TreeViewItem _subItem in _item.Items)
                    {
                        // Recursion depth equals the depth of the navigation tree.
                        EnumTabItem(_subItem);
                    }
                }
            }
        }

        /// <summary>
        /// Перечень элементов
        /// </summary>
        public void EnumVisual(FrameworkElement _elem, TreeViewItem _tvi)
        {
            // Walks the children of the element recursively. It adds one report node per visible
            // input or label under the given tree item and appends each value to _txtRTF. The text
            // is only appended here and never cleared, so repeated runs pile up unless the caller
            // resets it. Collapsed elements are skipped, but Hidden ones are still reported.
            foreach (DependencyObject _UIElem in UIHelper.GetChildObjects(_elem))
            {
                // A new node and model are created for every child, including children that end up
                // neither reported nor added.
                TreeViewItem _node = new TreeViewItem();
                // Labels (TextBlock, Run, checkbox caption, grid name) fill Title, while inputs
                // fill Value. Type records which branch produced the entry, and Control points
                // back at the element.
                Model.RTF _rtf = new Model.RTF();

                // The order of these type tests matters. CheckBox is a ContentControl, so it must
                // be caught before the container branch below. Otherwise it would be walked as a
                // plain container and its checked state would be lost.
                if (_UIElem is TextBlock)
                {
                    // Example: a label "Адрес" followed by a TextBox holding "12" writes "Адрес"
                    // and "12" as two lines. The first becomes a Title node and the second a Value
                    // node.
                    TextBlock _text = (TextBlock)_UIElem;
                    // Only the element's own Visibility is checked. A visible element under a
                    // Collapsed container is never reached, because such containers are not
                    // walked.
                    if (_text.Visibility != Visibility.Collapsed)
                    {
                        _txtRTF.Text += _text.Text + Environment.NewLine;
                        _node.Header = _text.Text;
                        _rtf.Title = _text.Text;
                        _rtf.Type = typeof(TextBlock);
                        if (_UIElem is FrameworkElement)
                            _rtf.Control = _UIElem as FrameworkElement;
                        _node.Tag = _rtf;
                        if (_UIElem is FrameworkElement)
                        {
                            // A TextBlock's children are walked before the "noRTF" check. A tagged
                            // TextBlock still adds text to _txtRTF through its children, even
                            // though its own node is left out of the tree.
                            EnumVisual((FrameworkElement)_UIElem, _node);
                        }
                        // An element tagged "noRTF" still writes its value to _txtRTF above. It is
                        // only kept out of the report tree.
                        if (!(_UIElem is FrameworkElement) || (_UIElem as FrameworkElement).Tag == null
                            || ((_UIElem as FrameworkElement).Tag != null && (_UIElem as FrameworkElement).Tag.ToString() != "noRTF"))
                            _tvi.Items.Add(_node);
                    }
                }
                else if (_UIElem is Run)
                {
                    // A Run is not a FrameworkElement, so Control is never set here. Runs also
                    // have no Visibility or "noRTF" check, so every Run reached is reported.
                    Run _run = (Run)_UIElem;
                    // A Run inside a TextBlock is reached through the TextBlock's recursive walk,
                    // and its text is written again after the TextBlock's own Text.
                    _txtRTF.Text += _run.Text + Environment.NewLine;
                    _node.Header = _run.Text;
                    _rtf.Title = _run.Text;
                    _rtf.Type = typeof(Run);
                    if (_UIElem is FrameworkElement)
                        _rtf.Control = _UIElem as FrameworkElement;
                    _node.Tag = _rtf;
                    _tvi.Items.Add(_node);
                }
                else if (_UIElem is TextBox)
                {
                    // Only the TextBox's own text is read. Its inner parts are not walked, so
                    // template elements such as TextBoxView never reach the text.
                    TextBox _text = (TextBox)_UIElem;
                    if (_text.Visibility != Visibility.Collapsed)
                    {
                        _txtRTF.Text += _text.Text + Environment.NewLine;
                        _node.Header = _text.Text;
                        // Inputs store their text as Value and leave Title empty. The label that
                        // describes them is a separate node before them.
                        _rtf.Value = _text.Text;
                        _rtf.Type = typeof(TextBox);
                        if (_UIElem is FrameworkElement)
                            _rtf.Control = _UIElem as FrameworkElement;
                        _node.Tag = _rtf;
                        if (!(_UIElem is FrameworkElement) || (_UIElem as FrameworkElement).Tag == null
                            || ((_UIElem as FrameworkElement).Tag != null && (_UIElem as FrameworkElement).Tag.ToString() != "noRTF"))
                            _tvi.Items.Add(_node);
                    }
                }
                else if (_UIElem is ComboBox)
                {
                    ComboBox _cbx = (ComboBox)_UIElem;
                    if (_cbx.Visibility != Visibility.Collapsed)
                    {
                        // The report uses the displayed text, which is an empty string when
                        // nothing is selected, so an empty line is written.
                        _txtRTF.Text += _cbx.Text + Environment.NewLine;
                        _node.Header = _cbx.Text;
                        _rtf.Value = _cbx.Text;
                        _rtf.Type = typeof(ComboBox);
                        if (_UIElem is FrameworkElement)
                            _rtf.Control = _UIElem as FrameworkElement;
                        _node.Tag = _rtf;
                        if (!(_UIElem is FrameworkElement) || (_UIElem as FrameworkElement).Tag == null
                            || ((_UIElem as FrameworkElement).Tag != null && (_UIElem as FrameworkElement).Tag.ToString() != "noRTF"))
                            _tvi.Items.Add(_node);
                    }
                }
                else if (_UIElem is CheckBox)
                {
                    // CheckBox derives from ContentControl, so it must be caught by this branch.
                    // In the list of container types further down it would be walked and lose its
                    // state.
                    CheckBox _chk = (CheckBox)_UIElem;
                    if (_chk.Visibility != Visibility.Collapsed)
                    {
                        // An indeterminate (null) IsChecked falls into the "Нет" branch, the same
                        // as unchecked.
                        if (_chk.IsChecked == true)
                        {
                            // A checkbox with empty or null content is reported by its value only,
                            // with no Title.
                            if (_chk.Content != null && _chk.Content.ToString().Length > 0)
                            {
                                _txtRTF.Text += _chk.Content.ToString() + ": Да" + Environment.NewLine;
                                _node.Header = _chk.Content.ToString() + ": Да";
                                _rtf.Title = _chk.Content.ToString();
                                _rtf.Value = "Да";
                            }
                            else
                            {
                                _txtRTF.Text += "Да" + Environment.NewLine;
                                _node.Header = "Да";
                                _rtf.Value = "Да";
                            }
                        }
                        else
                        {
                            if (_chk.Content != null && _chk.Content.ToString().Length > 0)
                            {
                                _txtRTF.Text += _chk.Content.ToString() + ": Нет" + Environment.NewLine;
                                _node.Header = _chk.Content.ToString() + ": Нет";
                                _rtf.Title = _chk.Content.ToString();
                                _rtf.Value = "Нет";
                            }
                            else
                            {
                                _txtRTF.Text += "Нет" + Environment.NewLine;
                                _node.Header = "Нет";
                                _rtf.Value = "Нет";
                            }
                        }
                        // The model always has a Value of "Да" or "Нет", so a checkbox node is
                        // never pruned for lack of a header.
                        _rtf.Type = typeof(CheckBox);
                        if (_UIElem is FrameworkElement)
                            _rtf.Control = _UIElem as FrameworkElement;
                        _node.Tag = _rtf;
                        if (!(_UIElem is FrameworkElement) || (_UIElem as FrameworkElement).Tag == null
                            || ((_UIElem as FrameworkElement).Tag != null && (_UIElem as FrameworkElement).Tag.ToString() != "noRTF"))
                            _tvi.Items.Add(_node);
                    }
                }
                else if (_UIElem is IntegerUpDown)
                {
                    // The report uses Text, the string the box shows, rather than the numeric
                    // Value, so the number is recorded exactly as it appears on screen.
                    IntegerUpDown _iud = (IntegerUpDown)_UIElem;
                    if (_iud.Visibility != Visibility.Collapsed)
                    {
                        _txtRTF.Text += _iud.Text + Environment.NewLine;
                        _node.Header = _iud.Text;
                        _rtf.Value = _iud.Text;
                        _rtf.Type = typeof(IntegerUpDown);
                        if (_UIElem is FrameworkElement)
                            _rtf.Control = _UIElem as FrameworkElement;
                        _node.Tag = _rtf;
                        if (!(_UIElem is FrameworkElement) || (_UIElem as FrameworkElement).Tag == null
                            || ((_UIElem as FrameworkElement).Tag != null && (_UIElem as FrameworkElement).Tag.ToString() != "noRTF"))
                            _tvi.Items.Add(_node);
                    }
                }
                else if (_UIElem is DecimalUpDown)
                {
                    // Reported through Text for the same reason as IntegerUpDown, so decimal
                    // places and separators follow the control's display format.
                    DecimalUpDown _dud = (DecimalUpDown)_UIElem;
                    if (_dud.Visibility != Visibility.Collapsed)
                    {
                        _txtRTF.Text += _dud.Text + Environment.NewLine;
                        _node.Header = _dud.Text;
                        _rtf.Value = _dud.Text;
                        _rtf.Type = typeof(DecimalUpDown);
                        if (_UIElem is FrameworkElement)
                            _rtf.Control = _UIElem as FrameworkElement;
                        _node.Tag = _rtf;
                        if (!(_UIElem is FrameworkElement) || (_UIElem as FrameworkElement).Tag == null
                            || ((_UIElem as FrameworkElement).Tag != null && (_UIElem as FrameworkElement).Tag.ToString() != "noRTF"))
                            _tvi.Items.Add(_node);
                    }
                }
                else if (_UIElem is LongUpDown)
                {
                    // Same handling as the other up-down controls: the displayed text goes into
                    // Value and onto one line of _txtRTF.
                    LongUpDown _lud = (LongUpDown)_UIElem;
                    if (_lud.Visibility != Visibility.Collapsed)
                    {
                        _txtRTF.Text += _lud.Text + Environment.NewLine;
                        _node.Header = _lud.Text;
                        _rtf.Value = _lud.Text;
                        _rtf.Type = typeof(LongUpDown);
                        if (_UIElem is FrameworkElement)
                            _rtf.Control = _UIElem as FrameworkElement;
                        _node.Tag = _rtf;
                        if (!(_UIElem is FrameworkElement) || (_UIElem as FrameworkElement).Tag == null
                            || ((_UIElem as FrameworkElement).Tag != null && (_UIElem as FrameworkElement).Tag.ToString() != "noRTF"))
                            _tvi.Items.Add(_node);
                    }
                }
                else if (_UIElem is DateTimePicker)
                {
                    // Text here is the date as formatted by the picker, so the report carries the
                    // picker's display format rather than a fixed one.
                    DateTimePicker _dtp = (DateTimePicker)_UIElem;
                    if (_dtp.Visibility != Visibility.Collapsed)
                    {
                        _txtRTF.Text += _dtp.Text + Environment.NewLine;
                        _node.Header = _dtp.Text;
                        _rtf.Value = _dtp.Text;
                        _rtf.Type = typeof(DateTimePicker);
                        if (_UIElem is FrameworkElement)
                            _rtf.Control = _UIElem as FrameworkElement;
                        _node.Tag = _rtf;
                        if (!(_UIElem is FrameworkElement) || (_UIElem as FrameworkElement).Tag == null
                            || ((_UIElem as FrameworkElement).Tag != null && (_UIElem as FrameworkElement).Tag.ToString() != "noRTF"))
                            _tvi.Items.Add(_node);
                    }
                }
                else if (_UIElem is DataGridControl)
                {
                    // A grid is reported only by its column count and by its name with "_grid"
                    // removed, so "_gridStaff" gives "Staff". Its rows and cells are not walked.
                    DataGridControl _dgc = (DataGridControl)_UIElem;
                    // Example: a grid named "_gridStaff" with 4 columns writes "4" and then
                    // "Staff" as two lines.
                    _txtRTF.Text += _dgc.Columns.Count.ToString() + Environment.NewLine;
                    _txtRTF.Text += _dgc.Name.Replace("_grid", "") + Environment.NewLine;
                    // The tree node keeps the full name, "_gridStaff", while the text gets the
                    // shortened one.
                    _node.Header = _dgc.Name;
                    _rtf.Title = _dgc.Name;
                    _rtf.Type = typeof(DataGridControl);
                    if (_UIElem is FrameworkElement)
                        _rtf.Control = _UIElem as FrameworkElement;
                    _node.Tag = _rtf;
                    // Unlike the input branches, grids have no Visibility check, so a Collapsed
                    // grid reached by the walk is still reported.
                    if (!(_UIElem is FrameworkElement) || (_UIElem as FrameworkElement).Tag == null
                        || ((_UIElem as FrameworkElement).Tag != null && (_UIElem as FrameworkElement).Tag.ToString() != "noRTF"))
                        _tvi.Items.Add(_node);
                }
                else if (_UIElem is ContentPresenter || _UIElem is Border || _UIElem is StackPanel || _UIElem is Grid
                    || _UIElem is Popup || _UIElem is Rectangle || _UIElem is BulletDecorator || _UIElem is ToolBar
                    || _UIElem is ButtonSpinner || _UIElem is RowDefinition
                    || _UIElem is ColumnDefinition || _UIElem is TabControl || _UIElem is DockPanel || _UIElem is LineBreak || _UIElem is AdornerLayer
                    || _UIElem is ScrollBar || _UIElem is ContentControl || _UIElem is RepeatButton
                    || _UIElem is Xceed.Wpf.Toolkit.Chromes.ButtonChrome || _UIElem is System.Windows.Shapes.Path
                    || _UIElem.GetType().ToString().Equals("System.Windows.Controls.TextBoxView")
                    || _UIElem.GetType().ToString().Equals("System.Windows.Controls.TextBoxLineDrawingVisual")
                    || _UIElem.GetType().ToString().Equals("Microsoft.Windows.Themes.ListBoxChrome")
                    || _UIElem.GetType().ToString().Equals("Microsoft.Windows.Themes.ButtonChrome")
                    || _UIElem.GetType().ToString().Equals("Microsoft.Windows.Themes.BulletChrome"))
                {
                    // Any type whose name contains "Button" is dropped here, which includes
                    // ButtonSpinner, RepeatButton and both ButtonChrome types, along with ToolBar.
                    // They are listed above only so they do not fall through to the last branch
                    // and get their type name written to the text.
                    if (!(_UIElem is ToolBar) && !_UIElem.GetType().ToString().Contains("Button")
                        && (!(_UIElem is FrameworkElement) || (_UIElem as FrameworkElement).Tag == null
                        || ((_UIElem as FrameworkElement).Tag != null && (_UIElem as FrameworkElement).Tag.ToString() != "noRTF")))
                    {
                        // Collapsed containers are not walked. Their node still goes through the
                        // check below, and with no children it is discarded.
                        if (_UIElem is FrameworkElement && (_UIElem as FrameworkElement).Visibility != Visibility.Collapsed)
                            EnumVisual((FrameworkElement)_UIElem, _node);
                        // A container node never gets a Header of its own. It is kept only if some
                        // descendant has one, which drops empty layout wrappers from the tree.
                        if (HasHeaderInSubtree(_node))
                            _tvi.Items.Add(_node);
                    }
                }
                else
                    _txtRTF.Text += _UIElem.GetType().ToString() + Environment.NewLine;
            }
        }

        /// <summary>
        /// Returns true if the node, or any node below it, has a non-null Header. An empty-string
        /// Header still counts, so a blank TextBox keeps its parent container.
        /// </summary>
        private bool HasHeaderInSubtree(TreeViewItem _tvi)
        {
            // Label and input nodes get their Header from the control's text, so they count at
            // once. Only container nodes, which never get a Header, need the deeper search.
            if (_tvi.Header != null)
                return true;
            else
            {
                // A node with no children and no header falls through to false, which drops empty
                // wrappers such as a bare Border.
                if (_tvi.Items.Count > 0)
                {
                    // Depth-first search that stops at the first descendant with a header.
                    foreach (TreeViewItem _itvi in _tvi.Items)
                    {
                        // The cast assumes that only TreeViewItems were added as children, which
                        // holds for the nodes EnumVisual builds.
                        if (HasHeaderInSubtree(_itvi))
                            return true;
                    }
                }
                // Reached only when neither the node nor any descendant carries a header.
                return false;
            }
        }

        #endregion
    }
}
