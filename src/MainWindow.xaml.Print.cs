/*
 * Handles the font-size spinner, the About and import-help menu items, and builds one FlowDocument
 * from the questionnaire that is then either printed or saved as an RTF file. The print and RTF
 * handlers set _codePrintRTF first and then call CreateFlowDocumentFromAnketa, which rebuilds
 * _flowRTF through GetPrintableDocument and GetPrintArea. After that they walk _treeRTF with
 * ExportRTF. The helpers below append paragraphs and tables to _flowRTF and share _tableMain and
 * _groupMain as the table currently being filled. _codePrintRTF is read while the document is
 * built, for the base font size and for cell and table borders, so it must be set before the build
 * and reset to None afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Properties;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using System.Printing;
using Xceed.Wpf.Toolkit;
using Valdeto.Anketa.Utilites;
using System.ComponentModel;
using MessageBox = System.Windows.MessageBox;

namespace Valdeto.Anketa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        #region Объявление вывода (печати) RTF-файла
        private void _fontSize_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Changing the font size moves the UI back to the first tree node and the period tab,
            // unless nothing or only the empty tab is selected.
            if (tabMain != null)
            {
                if ((tabMain.SelectedItem != null) && (tabMain.SelectedItem != tabEmpty))
                {
                    if (_treeMain.Items.Count > 0)
                    {
                        ((TreeViewItem)_treeMain.Items[0]).IsSelected = true;
                        tabMain.SelectedItem = tabPeriod;
                    }
                }
            }
            // Only an IntegerUpDown sender with a non-null value changes the resources; the memory
            // flush at the end runs in every case.
            IntegerUpDown _ctrl = sender as IntegerUpDown;
            if (_ctrl != null)
            {
                if (_ctrl.Value != null)
                {
                    var _oldFontSize = this.FindResource("DefaultFontSize");
                    if (_oldFontSize != null)
                    {
                        // The old key is removed before Add, because ResourceDictionary.Add throws
                        // on a key that is already present.
                        this.Resources.Remove("DefaultFontSize");
                        // The value is stored as a double because WPF font sizes are doubles, so a
                        // boxed int would not suit those properties.
                        this.Resources.Add("DefaultFontSize", Convert.ToDouble(_ctrl.Value));
                        _settings.FontSize = _fontSize.Value.Value;
                        var _oldRowHeight = this.FindResource("RowHeightGrid");
                        if (_oldRowHeight != null)
                        {
                            this.Resources.Remove("RowHeightGrid");
                            // Row height follows the chosen font size: 10 gives 18, 12 gives 20,
                            // 14 gives 23 and 16 gives 26. Any other size falls back to 23, for
                            // example 11 or 20.
                            switch (_settings.FontSize)
                            {
                                case 10:
                                    this.Resources.Add("RowHeightGrid", 18.0);
                                    break;
                                case 12:
                                    this.Resources.Add("RowHeightGrid", 20.0);
                                    break;
                                case 14:
                                    this.Resources.Add("RowHeightGrid", 23.0);
                                    break;
                                case 16:
                                    this.Resources.Add("RowHeightGrid", 26.0);
                                    break;
                                default:
                                    this.Resources.Add("RowHeightGrid", 23.0);
                                    break;
                            }
                        }
                    }
                }
            }
            MemoryManagement.FlushMemory();
        }

        private void menuAbout_Click(object sender, RoutedEventArgs e)
        {
            MemoryManagement.FlushMemory();
            MessageBox.Show(@"Анкета участника Базы данных ОРДК" + Environment.NewLine + @"Версия 1.0.");
        }

        private void menuHelpImportExcel_Click(object sender, RoutedEventArgs e)
        {
            MemoryManagement.FlushMemory();
            var _window = new HelpImportExcel();
            // Setting Owner makes the help dialog belong to the main window, and ShowDialog blocks
            // until it closes.
            _window.Owner = this;
            _window.ShowDialog();
        }

        private void toolPrint_Click(object sender, RoutedEventArgs e)
        {
            MemoryManagement.FlushMemory();
            labStatus.Content = "";
            // The Print mode must be set before the build, so that GetPrintableDocument picks the
            // 8-point font and the table helpers use the print border scheme.
            _codePrintRTF = codePrintRTF.Print;
            CreateFlowDocumentFromAnketa();
            if (_treeRTF.Items.Count > 0)
            {
                foreach (TreeViewItem item in _treeRTF.Items)
                {
                    ExportRTF(item, 0);
                }
            }
            // The mode is cleared before the dialog opens; the document is already fully built by
            // this point.
            _codePrintRTF = codePrintRTF.None;
            PrintDialog _dialog = new PrintDialog();
            if (_dialog.ShowDialog() == true)
            {
                DocumentPaginator _paginator = ((IDocumentPaginatorSource)_flowRTF).DocumentPaginator;
                // Landscape matches the orientation that GetPrintArea assumed when it sized the
                // document's pages.
                _dialog.PrintTicket.PageOrientation = PageOrientation.Landscape;
                _dialog.PrintDocument(_paginator, "Печать документа ...");
            }
            labStatus.Content = "Печать завершена ...";
            MemoryManagement.FlushMemory();
        }

        /// <summary>
        /// Создание FlowDocument
        /// </summary>
        /// <returns>Возвращает FlowDocument для печати или конвертации в RTF-формат</returns>
        public FlowDocument GetPrintableDocument()
        {
            FlowDocument _document = null;
            // One centimetre in device-independent units; if PIXELS_PER_INCH is 96, this is about
            // 37.8.
            double unitsPerCentimetre = PIXELS_PER_INCH / 2.54;
            try
            {
                // Create a FlowDocument
                _document = new System.Windows.Documents.FlowDocument();
                Size _printableArea = GetPrintArea();
                _document.PageWidth = _printableArea.Width;
                _document.PageHeight = _printableArea.Height;
                // An infinite column width keeps the content in a single column across the page
                // instead of letting FlowDocument split it into several columns.
                _document.ColumnWidth = double.PositiveInfinity;
                IDocumentPaginatorSource _source = _document;
                DocumentPaginator _paginator = _source.DocumentPaginator;
                // The paginator page adds 1 cm on each side back onto the area that GetPrintArea
                // trimmed. The 1 cm PagePadding below then fills that margin, so the content keeps
                // exactly the trimmed width.
                _paginator.PageSize = new Size(
                    _document.PageWidth + 2 * unitsPerCentimetre,
                    _document.PageHeight + 2 * unitsPerCentimetre);
                double _paddingLeftRight = 1 * unitsPerCentimetre;
                _document.PagePadding = new Thickness(_paddingLeftRight);

                // Printing uses 8 points and every other mode uses 10. If GetPrintArea throws,
                // these font settings are skipped along with the page sizes.
                if (_codePrintRTF == codePrintRTF.Print)
                {
                    _document.FontSize = 8;
                }
                else
                {
                    _document.FontSize = 10;
                }
                _document.FontFamily = new System.Windows.Media.FontFamily("Times New Roman");
            }
            catch (Exception)
            {
                // Without a printer the print area cannot be read: the document made above is
                // still returned, with its default page, so the export has a document to fill.
            }
            return _document;
        }

        /// <summary>
        /// Функция определения ширины печатной области A4
        /// </summary>
        /// <returns>Возвращает Размер в точках 1/96</returns>
        public static Size GetPrintArea()
        {
            // A fresh PrintDialog gives the default printer's ticket, and landscape is set on it
            // before the sizes are read.
            var _dialog = new PrintDialog();
            Size _currentSize = new Size();
            double unitsPerCentimetre = PIXELS_PER_INCH / 2.54;
            double _restrictBorder = 1 * unitsPerCentimetre;
            PrintTicket _printTicket = _dialog.PrintTicket;
            _printTicket.PageOrientation = PageOrientation.Landscape;
            double _width, _height;
            // When the ticket reports no media width, the printer's imageable area is used
            // instead; that path needs a reachable print queue.
            if (_printTicket.PageMediaSize.Width != null)
            {
                _width = (double)(_printTicket.PageMediaSize.Width);
                _height = (double)(_printTicket.PageMediaSize.Height);
            }
            else
            {
                var _printQueue = _dialog.PrintQueue;
                var _printCapabilities = _printQueue.GetPrintCapabilities();
                _width = _printCapabilities.PageImageableArea.ExtentWidth;
                _height = _printCapabilities.PageImageableArea.ExtentHeight;
            }
            // A 1 cm border is taken from each side. For an 800 x 1100 sheet and a 37.8-unit
            // centimetre, this leaves 724.4 x 1024.4. A sheet narrower than 2 cm is clamped to 0
            // below.
            _width -= _restrictBorder * 2;
            _height -= _restrictBorder * 2;
            if (_width < 0)
            {
                _width = 0;
            }
            if (_height < 0)
            {
                _height = 0;
            }
            // Orientation was set to landscape above, so the sides are swapped. In the example
            // this gives 1024.4 wide and 724.4 high.
            if (_printTicket != null && _printTicket.PageOrientation == PageOrientation.Landscape)
            {
                _currentSize.Width = _height;
                _currentSize.Height = _width;
            }
            else
            {
                _currentSize.Width = _width;
                _currentSize.Height = _height;
            }
            return _currentSize;
        }

        /// <summary>
        /// Создание FlowDocument из Анкеты
        /// </summary>
        private void CreateFlowDocumentFromAnketa()
        {
            // _treeRTF is emptied here, so the callers' walk over it sees only what is added
            // during the enumeration below.
            _treeRTF.Items.Clear();
            _txtRTF.Text = "";
            // When the questionnaire is hidden, only a message is shown, and an empty
            // document with just the title is still created.
            if (grdMain.Visibility == Visibility.Visible)
            {
                // Each top-level node of the main questionnaire tree is enumerated in order.
                foreach (TreeViewItem item in _treeMain.Items)
                {
                    EnumTabItem(item);
                }
            }
            else
            {
                MessageBox.Show(@"Анкета не существует. Создайте новую Анкету и создайте RTF-файл заново ...");
            }
            // The RTF tab is brought to the front and both section and partition counters restart
            // at 0 for the new build.
            tabRTF.IsSelected = true;
            _sectionRTF = 0;
            _partitionRTF = 0;
            // _flowRTF is replaced with a new document, so nothing from an earlier print or export
            // carries over. The centred bold title becomes its first block, and blocks added later
            // come after it.
            _flowRTF = GetPrintableDocument();
            Paragraph _paraTitle = new Paragraph();
            _paraTitle.Inlines.Add(new Bold(new Run(@"Анкета участника Базы данных ОРДК")));
            _paraTitle.TextAlignment = TextAlignment.Center;
            _flowRTF.Blocks.Add(_paraTitle);
        }

        /// <summary>
        /// Генерация RTF-файла из Анкеты
        /// </summary>
        private void toolRTF_Click(object sender, RoutedEventArgs e)
        {
            // The RTF export uses the same build path as printing, but with RTF mode and its
            // 10-point font and four-sided borders. It shows the result in _mainRTF and writes it
            // to a file the user picks. Nothing is exported when _treeRTF is empty.
            MemoryManagement.FlushMemory();
            labStatus.Content = "";
            _codePrintRTF = codePrintRTF.RTF;
            CreateFlowDocumentFromAnketa();
            if (_treeRTF.Items.Count > 0)
            {
                foreach (TreeViewItem item in _treeRTF.Items)
                {
                    ExportRTF(item, 0);
                }
                // The mode is cleared once all blocks are in place; the second reset after this
                // block also covers the path where the tree was empty.
                _codePrintRTF = codePrintRTF.None;
                _mainRTF.Document = _flowRTF;
                var saveFileDialog = new SaveFileDialog();
                // The suggested file name depends on the organisation type. The default case
                // leaves the name unset.
                switch (_mainTypeRCB)
                {
                    case TypeRCB.Registrator:
                        saveFileDialog.FileName = @"Анкета регистратора.rtf";
                        break;
                    case TypeRCB.Depozitory:
                        saveFileDialog.FileName = @"Анкета депозитария.rtf";
                        break;
                    case TypeRCB.Specdep:
                        saveFileDialog.FileName = @"Анкета депозитария.rtf";
                        break;
                    default:
                        break;
                }
                saveFileDialog.Filter = "RTF-файл (*.rtf)|*.rtf";
                if (saveFileDialog.ShowDialog() == true)
                {
                    // A TextRange from ContentStart to ContentEnd covers the whole document, title
                    // and tables included, and saves it in RTF format.
                    var range = new TextRange(_flowRTF.ContentStart, _flowRTF.ContentEnd);
                    // File.Create overwrites any existing file of that name, and the using block
                    // closes the stream after saving.
                    using (var fs = File.Create(saveFileDialog.FileName))
                    {
                        range.Save(fs, DataFormats.Rtf);
                    }
                }
            }
            _codePrintRTF = codePrintRTF.None;
            labStatus.Content = "Экспорт в RTF-файл завершен ...";
            MemoryManagement.FlushMemory();
        }

        /// <summary>
        /// Appends a plain paragraph at the end of _flowRTF, so it needs a document built first by
        /// CreateFlowDocumentFromAnketa.
        /// </summary>
        private void CreateParagraph(string _text)
        {
            Paragraph _paraName = new Paragraph();
            _paraName.Inlines.Add(new Run(_text));
            _flowRTF.Blocks.Add(_paraName);
        }

        private void CreateParagraphBold(string _text)
        {
            Paragraph _paraName = new Paragraph();
            _paraName.Inlines.Add(new Bold(new Run(_text)));
            _flowRTF.Blocks.Add(_paraName);
        }

        /// <summary>
        /// Builds a bordered cell holding one paragraph but does not attach it; the caller adds it
        /// to a row.
        /// </summary>
        private TableCell CreateCell(string _text)
        {
            Paragraph _paraName = new Paragraph();
            _paraName.Inlines.Add(new Run(_text));
            TableCell _cell = new TableCell(_paraName);
            // In print mode each cell draws only its left and top edges, and the table draws its
            // right and bottom edges. Together they form a single-line grid. RTF mode gives every
            // cell and the table all four sides.
            if (_codePrintRTF == codePrintRTF.Print)
            {
                _cell.BorderThickness = new Thickness(1, 1, 0, 0);
            }
            else
            {
                _cell.BorderThickness = new Thickness(1, 1, 1, 1);
            }
            _cell.BorderBrush = Brushes.Gray;
            return _cell;
        }

        /// <summary>
        /// Создать таблицу для RTF-файла с различной шириной столбцов
        /// </summary>
        private void CreateTableTwoColumn()
        {
            // New row-group and table objects replace the shared ones, so later rows go into this
            // table while earlier tables stay in the document.
            _groupMain = new System.Windows.Documents.TableRowGroup();
            _tableMain = new System.Windows.Documents.Table();
            SetTwoColumnWidth();
            _tableMain.RowGroups.Add(_groupMain);
            _tableMain.IsHyphenationEnabled = true;
            if (_codePrintRTF == codePrintRTF.Print)
            {
                _tableMain.BorderThickness = new Thickness(0, 0, 1, 1);
            }
            else
            {
                _tableMain.BorderThickness = new Thickness(1, 1, 1, 1);
            }
            _tableMain.BorderBrush = Brushes.Gray;
            _flowRTF.Blocks.Add(_tableMain);
        }

        /// <summary>
        /// Создать таблицу для RTF-файла с одинаковой шириной столбцов
        /// </summary>
        private void CreateTable()
        {
            // This table starts with no columns; SetColumnWidth must add them before rows are
            // filled in.
            _groupMain = new System.Windows.Documents.TableRowGroup();
            _tableMain = new System.Windows.Documents.Table();
            _tableMain.RowGroups.Add(_groupMain);
            _tableMain.IsHyphenationEnabled = true;
            if (_codePrintRTF == codePrintRTF.Print)
            {
                _tableMain.BorderThickness = new Thickness(0, 0, 1, 1);
            }
            else
            {
                _tableMain.BorderThickness = new Thickness(1, 1, 1, 1);
            }
            _tableMain.BorderBrush = Brushes.Gray;
            _flowRTF.Blocks.Add(_tableMain);
        }

        /// <summary>
        /// Установить ширину столбцов RTF-файла с одинаковой шириной
        /// </summary>
        /// <param name="_count">Количество столбцов</param>
        private void SetColumnWidth(int _count)
        {
            // Columns are added only to a table that has none, so a later call with a different
            // count changes only the widths. A count of 0 or less adds nothing.
            if (_tableMain.Columns.Count == 0)
            {
                for (int i = 0; i < _count; i++)
                {
                    _tableMain.Columns.Add(new TableColumn());
                }
            }
            // Every column gets the same star weight, so the columns share the width equally; four
            // columns each take a quarter.
            foreach (TableColumn _column in _tableMain.Columns)
            {
                _column.Width = new GridLength(10, GridUnitType.Star);
            }
        }

        /// <summary>
        /// Установить ширину столбцов RTF-файла с различной шириной
        /// </summary>
        private void SetTwoColumnWidth()
        {
            // The two automatic columns are sized to their content; each table is new, so it
            // always gets exactly two.
            _tableMain.Columns.Add(new TableColumn { Width = GridLength.Auto });
            _tableMain.Columns.Add(new TableColumn { Width = GridLength.Auto });
        }
        #endregion
    }
}
