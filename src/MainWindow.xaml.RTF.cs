/*
 * Walks a tree of TreeViewItem nodes depth first and turns each node into flow content for an RTF
 * export. Heading nodes become paragraphs, text and check box nodes become numbered label/value
 * rows, and grid nodes become whole tables filled from the _Anketa model. Fields shared across
 * calls drive the layout: _sectionRTF and _partitionRTF form the numbers, _groupMain and
 * _tableMain take rows and columns, _flowRTF takes section headings, and _cellMain is the value
 * cell that later nodes write into. Because of _cellMain, node order matters: a value node fills
 * whichever cell the most recent label node opened.
 */
using System;
using System.ComponentModel;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Valdeto.Anketa.Utilites;
using Valdeto.Anketa.Model;
using Xceed.Wpf.DataGrid;
using Microsoft.Win32;
using License = Valdeto.Anketa.Model.License;

namespace Valdeto.Anketa;

public partial class MainWindow : Window, INotifyPropertyChanged
{

    /// <summary>
    /// Exports one node and then recurses into its children with _level + 1, so a whole subtree is
    /// written in pre-order: a parent's content always comes before its children's. _level is 0 for
    /// the root passed in by the caller. Nothing is returned; every effect lands in the shared RTF
    /// fields (_flowRTF, _groupMain, _tableMain, _cellMain, _sectionRTF, _partitionRTF). Those
    /// fields carry over between calls, so a node's output depends on what earlier nodes left
    /// behind.
    /// </summary>
    private void ExportRTF(TreeViewItem _item, int _level)
    {
        // A null node produces nothing and stops the walk for that branch, because the recursion
        // into children is inside this check as well.
        if (_item != null)
        {
            // A node without a Tag is a plain heading node. Its Header text is written as a
            // paragraph and no table or row is touched, so _cellMain and the numbering counters
            // stay as they were.
            if (_item.Tag == null)
            {
                // The root (_level 0) never writes its header, and a null Header writes nothing at
                // any level. In both cases the children are still visited by the recursion at the
                // end.
                if (_item.Header != null && _level != 0)
                {
                    // Only first-level headings are bold; headings at level 2 and deeper go
                    // through CreateParagraph. For example, a root with child "A" and grandchild
                    // "B" gives a bold "A" followed by a plain "B".
                    if (_level == 1)
                    {
                        CreateParagraphBold(_item.Header.ToString());
                    }
                    else
                    {
                        CreateParagraph(_item.Header.ToString());
                    }
                }
            }
            else
            {
                // A Tag that is not an RTF object writes nothing for this node, but its children
                // are still exported.
                if (_item.Tag is RTF)
                {
                    RTF rtf = (_item.Tag as RTF);
                    // Grid nodes are told apart only by rtf.Title, which must equal one of the
                    // case labels below. A DataGridControl node whose title matches no case adds
                    // nothing, and the walk goes on to its children.
                    if (rtf.Type == typeof(DataGridControl))
                    {
                        // Most table cases follow the same order: an empty paragraph, CreateTable,
                        // a header row whose first cell is "№", one row per model record, and then
                        // CreateTableTwoColumn so the two-cell label/value rows that follow go
                        // into a fresh table. The three software cases are the exception: they
                        // build no table and write into _cellMain instead.
                        switch (rtf.Title)
                        {
                            // The license table has a fixed six-cell header, and each license
                            // record always supplies six cells in the same order, so body rows
                            // line up with the header.
                            case "_gridLicense": CreateParagraph(""); CreateTable(); DataGridControl grid0 = (rtf.Control as DataGridControl); TableRow rw0 = new TableRow(); rw0.Cells.Add(CreateCell("№")); rw0.Cells.Add(CreateCell("Номер лицензии")); rw0.Cells.Add(CreateCell("Дата выдачи")); rw0.Cells.Add(CreateCell("Срок действия")); rw0.Cells.Add(CreateCell("Дата окончания")); rw0.Cells.Add(CreateCell("Виды деятельности"));
                                // The row counter starts at 0 for every table, while the partition
                                // number is raised only if it is still 0. With _sectionRTF = 3 and
                                // _partitionRTF = 0, rows are numbered 3.1.1, 3.1.2, and so on. If
                                // _partitionRTF is already 2, rows reuse that value as 3.2.1,
                                // 3.2.2, because a table does not advance the partition.
                                _groupMain.Rows.Add(rw0); var row0_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (License lic0 in _Anketa.License)
                                {
                                    TableRow rw00 = new TableRow();
                                    // The pre-increment means the first record gets row number 1,
                                    // not 0.
                                    rw00.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row0_).ToString()));
                                    rw00.Cells.Add(CreateCell(lic0.Number));
                                    rw00.Cells.Add(CreateCell(lic0.Date));
                                    // The term column holds "бессрочная" only when Unlimit is
                                    // exactly 1. Any other value leaves the cell empty, and the
                                    // end date goes into the next cell either way.
                                    if (lic0.Unlimit == 1) { rw00.Cells.Add(CreateCell(@"бессрочная")); }
                                    else { rw00.Cells.Add(CreateCell("")); }
                                    rw00.Cells.Add(CreateCell(lic0.DateEnd));
                                    // Each set flag of lic0.Type adds its activity name in a fixed
                                    // order, with "; " placed only between names. For example,
                                    // Depo together with Broker gives "Депозитарная деятельность;
                                    // Брокерская деятельность". A license with no matching flag
                                    // gives an empty cell, and flag order in the text never
                                    // depends on the order the flags were set.
                                    String str = ""; if (lic0.Type.HasFlag(LicenseRCB.Reg)) { str = @"Деятельность по ведению реестров владельцев именных ЦБ"; }
                                    if (lic0.Type.HasFlag(LicenseRCB.Depo)) { if (str.Length > 0) { str += "; "; } str += @"Депозитарная деятельность"; }
                                    if (lic0.Type.HasFlag(LicenseRCB.Broker)) { if (str.Length > 0) { str += "; "; } str += @"Брокерская деятельность"; }
                                    if (lic0.Type.HasFlag(LicenseRCB.Diler)) { if (str.Length > 0) { str += "; "; } str += @"Дилерская деятельность"; }
                                    if (lic0.Type.HasFlag(LicenseRCB.Upravl)) { if (str.Length > 0) { str += "; "; } str += @"Деятельность по управлению ЦБ"; }
                                    if (lic0.Type.HasFlag(LicenseRCB.Cliring)) { if (str.Length > 0) { str += "; "; } str += @"Клиринговая деятельность"; }
                                    if (lic0.Type.HasFlag(LicenseRCB.Specdep)) { if (str.Length > 0) { str += "; "; } str += @"Деятельность в качестве спец. депозитария"; }
                                    if (lic0.Type.HasFlag(LicenseRCB.UpravlPif)) { if (str.Length > 0) { str += "; "; } str += @"Деятельность по управлению ИФ и ПИФ"; }
                                    if (lic0.Type.HasFlag(LicenseRCB.Credit)) { if (str.Length > 0) { str += "; "; } str += @"Кредитная организация"; }
                                    rw00.Cells.Add(CreateCell(str));
                                    // The row is added only after all six cells are filled, and
                                    // the loop runs once per item in _Anketa.License. An empty
                                    // list leaves only the header row.
                                    _groupMain.Rows.Add(rw00); }
                                CreateTableTwoColumn(); break;
                            // The header is taken from the on-screen grid: "№" plus each column's
                            // Title in grid order. The header therefore always has Columns.Count +
                            // 1 cells, even when some body rows end up shorter.
                            case "_gridColleg": CreateParagraph(""); CreateTable(); DataGridControl grid1 = (rtf.Control as DataGridControl); TableRow rw1 = new TableRow(); rw1.Cells.Add(CreateCell("№"));
                                for (Int32 i = 0; i < grid1.Columns.Count; i++) { rw1.Cells.Add(CreateCell(Convert.ToString(grid1.Columns[i].Title))); }
                                // Same numbering rule as the license table: the partition is
                                // bumped from 0 to 1 if needed, and the row counter restarts at 0.
                                _groupMain.Rows.Add(rw1); var row1_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                // Each grid column is matched to a record property whose
                                // DisplayName equals the column's FieldName, and the first match
                                // wins. If no property matches, that column adds no cell, and
                                // every later value in the row shifts left. A null value gives
                                // an empty cell; if reading the value throws, the cell is also
                                // skipped and the row is still added.
                                foreach (Colleg col1 in _Anketa.GeneralInfo.Colleg) { TableRow rw10 = new TableRow(); rw10.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row1_).ToString())); foreach (Column col10 in grid1.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(col1)) { if (pd.DisplayName == col10.FieldName) { rw10.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(col1)))); break; } } } catch (Exception) { } } _groupMain.Rows.Add(rw10); } CreateTableTwoColumn(); break;
                            // The branch table has eight fixed header cells. A ninth is added only
                            // when _MainTypeRCB is Registrator, and the same test is repeated for
                            // the column width and for each body row, so all three stay in step.
                            case "_gridFilial": CreateParagraph(""); CreateTable(); TableRow rw2 = new TableRow(); rw2.Cells.Add(CreateCell("№"));
                                rw2.Cells.Add(CreateCell("Наименование филиала"));
                                rw2.Cells.Add(CreateCell("ФИО руководителя"));
                                rw2.Cells.Add(CreateCell("Фактический адрес"));
                                rw2.Cells.Add(CreateCell("Почтовый адрес"));
                                rw2.Cells.Add(CreateCell("Место нахождения"));
                                rw2.Cells.Add(CreateCell("Контакты"));
                                rw2.Cells.Add(CreateCell("Функции филиала"));
                                if (_MainTypeRCB == TypeRCB.Registrator) { rw2.Cells.Add(CreateCell("Кол-во перерегистраций за квартал")); }
                                // One TableColumn is added per header cell, so _tableMain has
                                // either eight or nine columns here. The width lines below rely on
                                // that count: index 8 is set only under the same Registrator test
                                // that created the ninth cell.
                                _groupMain.Rows.Add(rw2); for (Int32 i = 0; i < rw2.Cells.Count; i++) { _tableMain.Columns.Add(new TableColumn()); }
                                // Star widths are relative shares. Without the extra column they
                                // add up to 2 + 10 + 6 × 6 = 48, so the "№" column gets 2/48 of
                                // the width and the name column 10/48. With the Registrator column
                                // the total is 54.
                                _tableMain.Columns[0].Width = new GridLength(2, GridUnitType.Star);
                                _tableMain.Columns[1].Width = new GridLength(10, GridUnitType.Star);
                                _tableMain.Columns[2].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[3].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[4].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[5].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[6].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[7].Width = new GridLength(6, GridUnitType.Star);
                                if (_MainTypeRCB == TypeRCB.Registrator) { _tableMain.Columns[8].Width = new GridLength(6, GridUnitType.Star); }
                                // The counter for this table starts here, after the columns are
                                // sized, and follows the same partition rule as the other tables.
                                var row2_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (Filial fil2 in _Anketa.Filial)
                                {
                                    TableRow rw20 = new TableRow();
                                    rw20.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row2_).ToString()));
                                    rw20.Cells.Add(CreateCell(fil2.name));
                                    rw20.Cells.Add(CreateCell(fil2.director));
                                    // Each address cell is built as "region, index, city,
                                    // address", with the region text looked up through
                                    // Regions.GetRegionOnID from the stored RegionID. Empty parts
                                    // still keep their ", " separators.
                                    rw20.Cells.Add(CreateCell(Regions.GetRegionOnID(fil2.AddressFact.RegionID) + ", " + fil2.AddressFact.Index + ", " + fil2.AddressFact.City + ", " + fil2.AddressFact.Address));
                                    rw20.Cells.Add(CreateCell(Regions.GetRegionOnID(fil2.AddressPost.RegionID) + ", " + fil2.AddressPost.Index + ", " + fil2.AddressPost.City + ", " + fil2.AddressPost.Address));
                                    rw20.Cells.Add(CreateCell(Regions.GetRegionOnID(fil2.AddressLegal.RegionID) + ", " + fil2.AddressLegal.Index + ", " + fil2.AddressLegal.City + ", " + fil2.AddressLegal.Address));
                                    // Contact details are merged into one cell with fixed labels
                                    // for phone, fax, email and internet, in that order, even when
                                    // some of them are empty.
                                    rw20.Cells.Add(CreateCell("Тел.: " + fil2.Contact.Phone + ", Факс: " + fil2.Contact.Fax + ", Email: " + fil2.Contact.Email + ", Интернет: " + fil2.Contact.Internet));
                                    rw20.Cells.Add(CreateCell(fil2.addinfo));
                                    // Only Registrator exports give each body row the
                                    // re-registration count cell. That keeps the row's cell count
                                    // equal to the header's nine cells.
                                    if (_MainTypeRCB == TypeRCB.Registrator) { rw20.Cells.Add(CreateCell(fil2.reregfil.ToString())); }
                                    _groupMain.Rows.Add(rw20); }
                                CreateTableTwoColumn(); break;
                            // The branch–issuer table has three columns, sized 2:20:20 so the two
                            // name columns share almost all of the width equally.
                            case "_gridFilialEmitent": CreateParagraph(""); CreateTable(); TableRow rw3 = new TableRow(); rw3.Cells.Add(CreateCell("№")); rw3.Cells.Add(CreateCell("Наименование филиала")); rw3.Cells.Add(CreateCell("Наименование эмитента")); _groupMain.Rows.Add(rw3); for (Int32 i = 0; i < rw3.Cells.Count; i++) { _tableMain.Columns.Add(new TableColumn()); }
                                _tableMain.Columns[0].Width = new GridLength(2, GridUnitType.Star);
                                _tableMain.Columns[1].Width = new GridLength(20, GridUnitType.Star);
                                _tableMain.Columns[2].Width = new GridLength(20, GridUnitType.Star);
                                var row3_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                // The loops pair every branch with every issuer, so rows come out
                                // grouped by branch in _Anketa.Filial order, and inside each
                                // branch in _Anketa.Emitent order. With F branches and E issuers
                                // this is F × E comparisons.
                                foreach (Filial fil3 in _Anketa.Filial) { foreach (Emitent emi3 in _Anketa.Emitent)
                                    {
                                        // An issuer with comp_id 0 or below is never listed, even
                                        // if a branch has id 0. Otherwise an issuer appears under
                                        // each branch whose id equals its comp_id. Only matched
                                        // pairs use up a row number, so numbering has no gaps.
                                        if (emi3.comp_id > 0 && fil3.id == emi3.comp_id)
                                        {
                                            TableRow rw30 = new TableRow();
                                            rw30.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row3_).ToString()));
                                            rw30.Cells.Add(CreateCell(fil3.name));
                                            rw30.Cells.Add(CreateCell(emi3.fullname));
                                            _groupMain.Rows.Add(rw30);
                                        } } } CreateTableTwoColumn(); break;
                            // The issuer table has eleven fixed header cells. The same layout and
                            // cell recipe are used for _gridEmitentPif and _gridEmitentIcu; only
                            // the source list differs.
                            case "_gridEmitent": CreateParagraph(""); CreateTable(); TableRow rw4 = new TableRow(); rw4.Cells.Add(CreateCell("№")); rw4.Cells.Add(CreateCell("Наименования")); rw4.Cells.Add(CreateCell("Инн и ОГРН")); rw4.Cells.Add(CreateCell("Кол-во лиц в СВР всего (СВР); в т.ч. владельцев (ВЛ); ЦБ в фед. собств-сти (ФС)")); rw4.Cells.Add(CreateCell("Руководитель")); rw4.Cells.Add(CreateCell("Фактический адрес")); rw4.Cells.Add(CreateCell("Почтовый адрес")); rw4.Cells.Add(CreateCell("Место нахождения")); rw4.Cells.Add(CreateCell("Контакты")); rw4.Cells.Add(CreateCell("Коды статистики")); rw4.Cells.Add(CreateCell("Договор и акт приема"));
                                _groupMain.Rows.Add(rw4); for (Int32 i = 0; i < rw4.Cells.Count; i++) { _tableMain.Columns.Add(new TableColumn()); }
                                // The eleven star widths add up to 68, so for example the name
                                // column gets 10/68 of the table width and the "№" column 2/68.
                                _tableMain.Columns[0].Width = new GridLength(2, GridUnitType.Star);
                                _tableMain.Columns[1].Width = new GridLength(10, GridUnitType.Star);
                                _tableMain.Columns[2].Width = new GridLength(5, GridUnitType.Star);
                                _tableMain.Columns[3].Width = new GridLength(4, GridUnitType.Star);
                                _tableMain.Columns[4].Width = new GridLength(5, GridUnitType.Star);
                                _tableMain.Columns[5].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[6].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[7].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[8].Width = new GridLength(8, GridUnitType.Star);
                                _tableMain.Columns[9].Width = new GridLength(10, GridUnitType.Star);
                                _tableMain.Columns[10].Width = new GridLength(6, GridUnitType.Star);
                                var row4_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (Emitent emi4 in _Anketa.Emitent)
                                {


                                    TableRow rw40 = new TableRow();
                                    rw40.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row4_).ToString()));
                                    // Several model fields are packed into one cell with "; "
                                    // between them. This packing is how eleven columns cover many
                                    // more fields.
                                    rw40.Cells.Add(CreateCell(emi4.factory + "; " + emi4.fullname + "; " + emi4.shortname));
                                    rw40.Cells.Add(CreateCell(emi4.inn + "; " + emi4.ogrn));
                                    // The holder-count cell puts the fixed tags СВР, ВЛ and ФС in
                                    // front of numbmallface, numlord and fedcb, so the three
                                    // numbers can be read apart inside one cell.
                                    rw40.Cells.Add(CreateCell("СВР: " + emi4.numallface + "; ВЛ: " + emi4.numlord + "; ФС: " + emi4.fedcb));
                                    rw40.Cells.Add(CreateCell(emi4.director + "; " + emi4.position));
                                    rw40.Cells.Add(CreateCell(Regions.GetRegionOnID(emi4.AddressFact.RegionID) + ", " + emi4.AddressFact.Index + ", " + emi4.AddressFact.City + ", " + emi4.AddressFact.Address));
                                    rw40.Cells.Add(CreateCell(Regions.GetRegionOnID(emi4.AddressPost.RegionID) + ", " + emi4.AddressPost.Index + ", " + emi4.AddressPost.City + ", " + emi4.AddressPost.Address));
                                    rw40.Cells.Add(CreateCell(Regions.GetRegionOnID(emi4.AddressLegal.RegionID) + ", " + emi4.AddressLegal.Index + ", " + emi4.AddressLegal.City + ", " + emi4.AddressLegal.Address));
                                    rw40.Cells.Add(CreateCell("Тел.: " + emi4.Contact.Phone + ", Факс: " + emi4.Contact.Fax + ", Email: " + emi4.Contact.Email + ", Интернет: " + emi4.Contact.Internet));
                                    // All statistics codes and the sector and activity fields
                                    // share one cell. Each value follows its own fixed short
                                    // label, in a fixed order.
                                    rw40.Cells.Add(CreateCell("ОКПО: " + emi4.okpo + "; КФС: " + emi4.kfs + "; КОПФ: " + emi4.kopf + "; ОКОНХ: " + emi4.okonh + "; Отрасль: " + emi4.sector + "; Вид деят.: " + emi4.act + "; РТС: " + emi4.rts));
                                    // The contract and acceptance-act numbers are each joined to
                                    // their date with " от ", giving text like "Договор: N от D;
                                    // Акт: M от E".
                                    rw40.Cells.Add(CreateCell("Договор: " + emi4.pactnum + " от " + emi4.pactdate + "; Акт: " + emi4.actnum + " от " + emi4.actdate));
                                    _groupMain.Rows.Add(rw40); }
                                CreateTableTwoColumn(); break;
                            // Identical in layout and cell content to the _gridEmitent case, but
                            // the rows come from _Anketa.EmitentPif.
                            case "_gridEmitentPif": CreateParagraph(""); CreateTable(); TableRow rw5 = new TableRow(); rw5.Cells.Add(CreateCell("№")); rw5.Cells.Add(CreateCell("Наименования")); rw5.Cells.Add(CreateCell("Инн и ОГРН")); rw5.Cells.Add(CreateCell("Кол-во лиц в СВР всего (СВР); в т.ч. владельцев (ВЛ); ЦБ в фед. собств-сти (ФС)")); rw5.Cells.Add(CreateCell("Руководитель")); rw5.Cells.Add(CreateCell("Фактический адрес")); rw5.Cells.Add(CreateCell("Почтовый адрес")); rw5.Cells.Add(CreateCell("Место нахождения")); rw5.Cells.Add(CreateCell("Контакты")); rw5.Cells.Add(CreateCell("Коды статистики")); rw5.Cells.Add(CreateCell("Договор и акт приема"));
                                _groupMain.Rows.Add(rw5); for (Int32 i = 0; i < rw5.Cells.Count; i++) { _tableMain.Columns.Add(new TableColumn()); }
                                _tableMain.Columns[0].Width = new GridLength(2, GridUnitType.Star);
                                _tableMain.Columns[1].Width = new GridLength(10, GridUnitType.Star);
                                _tableMain.Columns[2].Width = new GridLength(5, GridUnitType.Star);
                                _tableMain.Columns[3].Width = new GridLength(4, GridUnitType.Star);
                                _tableMain.Columns[4].Width = new GridLength(5, GridUnitType.Star);
                                _tableMain.Columns[5].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[6].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[7].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[8].Width = new GridLength(8, GridUnitType.Star);
                                _tableMain.Columns[9].Width = new GridLength(10, GridUnitType.Star);
                                _tableMain.Columns[10].Width = new GridLength(6, GridUnitType.Star);
                                var row5_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                // Only the source list differs from the issuer table; the
                                // numbering still restarts at 1 for this table.
                                foreach (Emitent emi5 in _Anketa.EmitentPif)
                                {
                                    TableRow rw50 = new TableRow();
                                    rw50.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row5_).ToString()));
                                    rw50.Cells.Add(CreateCell(emi5.factory + "; " + emi5.fullname + "; " + emi5.shortname));
                                    rw50.Cells.Add(CreateCell(emi5.inn + "; " + emi5.ogrn));
                                    rw50.Cells.Add(CreateCell("СВР: " + emi5.numallface + "; ВЛ: " + emi5.numlord + "; ФС: " + emi5.fedcb));
                                    rw50.Cells.Add(CreateCell(emi5.director + "; " + emi5.position));
                                    rw50.Cells.Add(CreateCell(Regions.GetRegionOnID(emi5.AddressFact.RegionID) + ", " + emi5.AddressFact.Index + ", " + emi5.AddressFact.City + ", " + emi5.AddressFact.Address));
                                    rw50.Cells.Add(CreateCell(Regions.GetRegionOnID(emi5.AddressPost.RegionID) + ", " + emi5.AddressPost.Index + ", " + emi5.AddressPost.City + ", " + emi5.AddressPost.Address));
                                    rw50.Cells.Add(CreateCell(Regions.GetRegionOnID(emi5.AddressLegal.RegionID) + ", " + emi5.AddressLegal.Index + ", " + emi5.AddressLegal.City + ", " + emi5.AddressLegal.Address));
                                    rw50.Cells.Add(CreateCell("Тел.: " + emi5.Contact.Phone + ", Факс: " + emi5.Contact.Fax + ", Email: " + emi5.Contact.Email + ", Интернет: " + emi5.Contact.Internet));
                                    rw50.Cells.Add(CreateCell("ОКПО: " + emi5.okpo + "; КФС: " + emi5.kfs + "; КОПФ: " + emi5.kopf + "; ОКОНХ: " + emi5.okonh + "; Отрасль: " + emi5.sector + "; Вид деят.: " + emi5.act + "; РТС: " + emi5.rts));
                                    rw50.Cells.Add(CreateCell("Договор: " + emi5.pactnum + " от " + emi5.pactdate + "; Акт: " + emi5.actnum + " от " + emi5.actdate));
                                    _groupMain.Rows.Add(rw50); }
                                CreateTableTwoColumn(); break;
                            // Identical in layout and cell content to the _gridEmitent case, but
                            // the rows come from _Anketa.EmitentIcu.
                            case "_gridEmitentIcu": CreateParagraph(""); CreateTable(); TableRow rw6 = new TableRow(); rw6.Cells.Add(CreateCell("№")); rw6.Cells.Add(CreateCell("Наименования")); rw6.Cells.Add(CreateCell("Инн и ОГРН")); rw6.Cells.Add(CreateCell("Кол-во лиц в СВР всего (СВР); в т.ч. владельцев (ВЛ); ЦБ в фед. собств-сти (ФС)")); rw6.Cells.Add(CreateCell("Руководитель")); rw6.Cells.Add(CreateCell("Фактический адрес")); rw6.Cells.Add(CreateCell("Почтовый адрес")); rw6.Cells.Add(CreateCell("Место нахождения")); rw6.Cells.Add(CreateCell("Контакты")); rw6.Cells.Add(CreateCell("Коды статистики")); rw6.Cells.Add(CreateCell("Договор и акт приема"));
                                _groupMain.Rows.Add(rw6); for (Int32 i = 0; i < rw6.Cells.Count; i++) { _tableMain.Columns.Add(new TableColumn()); }
                                _tableMain.Columns[0].Width = new GridLength(2, GridUnitType.Star);
                                _tableMain.Columns[1].Width = new GridLength(10, GridUnitType.Star);
                                _tableMain.Columns[2].Width = new GridLength(5, GridUnitType.Star);
                                _tableMain.Columns[3].Width = new GridLength(4, GridUnitType.Star);
                                _tableMain.Columns[4].Width = new GridLength(5, GridUnitType.Star);
                                _tableMain.Columns[5].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[6].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[7].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[8].Width = new GridLength(8, GridUnitType.Star);
                                _tableMain.Columns[9].Width = new GridLength(10, GridUnitType.Star);
                                _tableMain.Columns[10].Width = new GridLength(6, GridUnitType.Star);
                                var row6_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (Emitent emi6 in _Anketa.EmitentIcu)
                                {
                                    TableRow rw60 = new TableRow();
                                    rw60.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row6_).ToString()));
                                    rw60.Cells.Add(CreateCell(emi6.factory + "; " + emi6.fullname + "; " + emi6.shortname));
                                    rw60.Cells.Add(CreateCell(emi6.inn + "; " + emi6.ogrn));
                                    rw60.Cells.Add(CreateCell("СВР: " + emi6.numallface + "; ВЛ: " + emi6.numlord + "; ФС: " + emi6.fedcb));
                                    rw60.Cells.Add(CreateCell(emi6.director + "; " + emi6.position));
                                    rw60.Cells.Add(CreateCell(Regions.GetRegionOnID(emi6.AddressFact.RegionID) + ", " + emi6.AddressFact.Index + ", " + emi6.AddressFact.City + ", " + emi6.AddressFact.Address));
                                    rw60.Cells.Add(CreateCell(Regions.GetRegionOnID(emi6.AddressPost.RegionID) + ", " + emi6.AddressPost.Index + ", " + emi6.AddressPost.City + ", " + emi6.AddressPost.Address));
                                    rw60.Cells.Add(CreateCell(Regions.GetRegionOnID(emi6.AddressLegal.RegionID) + ", " + emi6.AddressLegal.Index + ", " + emi6.AddressLegal.City + ", " + emi6.AddressLegal.Address));
                                    rw60.Cells.Add(CreateCell("Тел.: " + emi6.Contact.Phone + ", Факс: " + emi6.Contact.Fax + ", Email: " + emi6.Contact.Email + ", Интернет: " + emi6.Contact.Internet));
                                    rw60.Cells.Add(CreateCell("ОКПО: " + emi6.okpo + "; КФС: " + emi6.kfs + "; КОПФ: " + emi6.kopf + "; ОКОНХ: " + emi6.okonh + "; Отрасль: " + emi6.sector + "; Вид деят.: " + emi6.act + "; РТС: " + emi6.rts));
                                    rw60.Cells.Add(CreateCell("Договор: " + emi6.pactnum + " от " + emi6.pactdate + "; Акт: " + emi6.actnum + " от " + emi6.actdate));
                                    _groupMain.Rows.Add(rw60); }
                                CreateTableTwoColumn(); break;
                            // The register table is driven by the on-screen grid, like
                            // _gridColleg: its header is "№" plus the grid's column titles, and
                            // its cells are found by property DisplayName.
                            case "_gridReestr": CreateParagraph(""); CreateTable(); DataGridControl grid7 = (rtf.Control as DataGridControl); TableRow rw7 = new TableRow(); rw7.Cells.Add(CreateCell("№"));
                                for (Int32 i = 0; i < grid7.Columns.Count; i++) { rw7.Cells.Add(CreateCell(Convert.ToString(grid7.Columns[i].Title))); }
                                _groupMain.Rows.Add(rw7); var row7_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (Reestr res7 in _Anketa.Reestr)
                                {
                                    TableRow rw70 = new TableRow();
                                    rw70.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row7_).ToString()));
                                    // Cells follow the grid's column order, not the order of the
                                    // record's properties. Each column searches all the record's
                                    // properties again, so a grid with C columns and a type with P
                                    // properties costs up to C × P checks per row.
                                    foreach (Column col70 in grid7.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(res7)) { if (pd.DisplayName == col70.FieldName) { rw70.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(res7)))); break; } } } catch (Exception) { } }
                                    _groupMain.Rows.Add(rw70); }
                                CreateTableTwoColumn(); break;
                            // Same grid-driven layout as _gridReestr, with rows taken from
                            // _Anketa.ReestrPif.
                            case "_gridReestrPif": CreateParagraph(""); CreateTable(); DataGridControl grid8 = (rtf.Control as DataGridControl); TableRow rw8 = new TableRow(); rw8.Cells.Add(CreateCell("№"));
                                for (Int32 i = 0; i < grid8.Columns.Count; i++) { rw8.Cells.Add(CreateCell(Convert.ToString(grid8.Columns[i].Title))); }
                                _groupMain.Rows.Add(rw8); var row8_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (Reestr res8 in _Anketa.ReestrPif)
                                {
                                    TableRow rw80 = new TableRow();
                                    rw80.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row8_).ToString()));
                                    foreach (Column col80 in grid8.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(res8)) { if (pd.DisplayName == col80.FieldName) { rw80.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(res8)))); break; } } } catch (Exception) { } }
                                    _groupMain.Rows.Add(rw80); }
                                CreateTableTwoColumn(); break;
                            // Same grid-driven layout as _gridReestr, with rows taken from
                            // _Anketa.ReestrIcu.
                            case "_gridReestrIcu": CreateParagraph(""); CreateTable(); DataGridControl grid9 = (rtf.Control as DataGridControl); TableRow rw9 = new TableRow(); rw9.Cells.Add(CreateCell("№"));
                                for (Int32 i = 0; i < grid9.Columns.Count; i++) { rw9.Cells.Add(CreateCell(Convert.ToString(grid9.Columns[i].Title))); }
                                _groupMain.Rows.Add(rw9); var row9_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (Reestr res9 in _Anketa.ReestrIcu)
                                {
                                    TableRow rw90 = new TableRow();
                                    rw90.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row9_).ToString()));
                                    foreach (Column col90 in grid9.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(res9)) { if (pd.DisplayName == col90.FieldName) { rw90.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(res9)))); break; } } } catch (Exception) { } }
                                    _groupMain.Rows.Add(rw90);
                                }
                                CreateTableTwoColumn(); break;
                            // The operation volume table is also grid-driven. Its headers come
                            // from the grid's column titles, and its values come from OperVolume
                            // properties whose DisplayName equals each column's FieldName.
                            case "_gridOperVolume": CreateParagraph(""); CreateTable(); DataGridControl gridOVn = (rtf.Control as DataGridControl); TableRow rwOVn = new TableRow(); rwOVn.Cells.Add(CreateCell("№"));
                                for (Int32 i = 0; i < gridOVn.Columns.Count; i++) { rwOVn.Cells.Add(CreateCell(Convert.ToString(gridOVn.Columns[i].Title))); }
                                _groupMain.Rows.Add(rwOVn); var row10_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (OperVolume res10 in _Anketa.OperVolume)
                                {
                                    TableRow rw100 = new TableRow();
                                    rw100.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row10_).ToString()));
                                    foreach (Column col100 in gridOVn.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(res10)) { if (pd.DisplayName == col100.FieldName) { rw100.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(res10)))); break; } } } catch (Exception) { } }
                                    _groupMain.Rows.Add(rw100);
                                }
                                CreateTableTwoColumn(); break;
                            // The nominal holder table has eight fixed header cells. Each body row
                            // builds exactly eight cells in the same order, so the table stays
                            // rectangular.
                            case "_gridNominal": CreateParagraph(""); CreateTable(); TableRow rw11 = new TableRow(); rw11.Cells.Add(CreateCell("№"));
                                rw11.Cells.Add(CreateCell("Наименования"));
                                rw11.Cells.Add(CreateCell("Инн и ОГРН"));
                                rw11.Cells.Add(CreateCell("Руководитель"));
                                rw11.Cells.Add(CreateCell("Фактический адрес"));
                                rw11.Cells.Add(CreateCell("Почтовый адрес"));
                                rw11.Cells.Add(CreateCell("Место нахождения"));
                                rw11.Cells.Add(CreateCell("Контакты"));
                                _groupMain.Rows.Add(rw11); for (Int32 i = 0; i < rw11.Cells.Count; i++) { _tableMain.Columns.Add(new TableColumn()); }
                                // Star widths add up to 2 + 10 + 4 + 6 × 5 = 46. The INN/OGRN
                                // column is kept narrow at 4/46, while the name column gets 10/46.
                                _tableMain.Columns[0].Width = new GridLength(2, GridUnitType.Star);
                                _tableMain.Columns[1].Width = new GridLength(10, GridUnitType.Star);
                                _tableMain.Columns[2].Width = new GridLength(4, GridUnitType.Star);
                                _tableMain.Columns[3].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[4].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[5].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[6].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[7].Width = new GridLength(6, GridUnitType.Star);
                                var row11_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (Nominal nom11 in _Anketa.Nominal)
                                {
                                    TableRow rw110 = new TableRow();
                                    rw110.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row11_).ToString()));
                                    rw110.Cells.Add(CreateCell(nom11.name + "; " + nom11.fullname + "; " + nom11.shortname));
                                    rw110.Cells.Add(CreateCell(nom11.inn + "; " + nom11.ogrn));
                                    rw110.Cells.Add(CreateCell(nom11.director + "; " + nom11.position));
                                    rw110.Cells.Add(CreateCell(Regions.GetRegionOnID(nom11.AddressFact.RegionID) + ", " + nom11.AddressFact.Index + ", " + nom11.AddressFact.City + ", " + nom11.AddressFact.Address));
                                    rw110.Cells.Add(CreateCell(Regions.GetRegionOnID(nom11.AddressPost.RegionID) + ", " + nom11.AddressPost.Index + ", " + nom11.AddressPost.City + ", " + nom11.AddressPost.Address));
                                    rw110.Cells.Add(CreateCell(Regions.GetRegionOnID(nom11.AddressLegal.RegionID) + ", " + nom11.AddressLegal.Index + ", " + nom11.AddressLegal.City + ", " + nom11.AddressLegal.Address));
                                    rw110.Cells.Add(CreateCell("Тел.: " + nom11.Contact.Phone + ", Факс: " + nom11.Contact.Fax + ", Email: " + nom11.Contact.Email + ", Интернет: " + nom11.Contact.Internet));
                                    _groupMain.Rows.Add(rw110);
                                }
                                CreateTableTwoColumn(); break;
                            // Link table between nominal holders and issuers. Each NominalEmitent
                            // record holds only ids, which are turned into full names by searching
                            // the Nominal and Emitent lists.
                            case "_gridNominalEmitent": CreateParagraph(""); CreateTable(); TableRow rw12 = new TableRow(); rw12.Cells.Add(CreateCell("№")); rw12.Cells.Add(CreateCell("Наименование номинального держателя")); rw12.Cells.Add(CreateCell("Наименование эмитента")); rw12.Cells.Add(CreateCell("Кол-во ЦБ, принятых на обслуживание")); rw12.Cells.Add(CreateCell("Рыночная цена пакета, руб.")); _groupMain.Rows.Add(rw12); for (Int32 i = 0; i < rw12.Cells.Count; i++) { _tableMain.Columns.Add(new TableColumn()); }
                                _tableMain.Columns[0].Width = new GridLength(2, GridUnitType.Star);
                                _tableMain.Columns[1].Width = new GridLength(20, GridUnitType.Star);
                                _tableMain.Columns[2].Width = new GridLength(20, GridUnitType.Star);
                                _tableMain.Columns[3].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[4].Width = new GridLength(6, GridUnitType.Star);
                                var row12_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (NominalEmitent nom12 in _Anketa.NominalEmitent)
                                {
                                    var nominalName = "";
                                    var emitentName = "";
                                    // Both lookups stop at the first id match. If several records
                                    // share an id, the earlier one in the list gives the name.
                                    // Issuers are searched only in _Anketa.Emitent, not in the PIF
                                    // or ICU lists.
                                    foreach (Nominal nn12 in _Anketa.Nominal) { if (nn12.id == nom12.nd_id) { nominalName = nn12.fullname; break; } }
                                    foreach (Emitent ff12 in _Anketa.Emitent) { if (ff12.id == nom12.fact_id) { emitentName = ff12.fullname; break; } }
                                    // A link is written only if both names were found and both are
                                    // non-empty. A missing id, or a record with an empty fullname,
                                    // skips the link without using up a row number, so the visible
                                    // numbering stays continuous.
                                    if (nominalName.Length > 0 && emitentName.Length > 0)
                                    {
                                        TableRow rw120 = new TableRow();
                                        rw120.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row12_).ToString()));
                                        rw120.Cells.Add(CreateCell(nominalName));
                                        rw120.Cells.Add(CreateCell(emitentName));
                                        // The security count and package value are turned into
                                        // text with ToString, so their format follows the current
                                        // culture.
                                        rw120.Cells.Add(CreateCell(nom12.number.ToString()));
                                        rw120.Cells.Add(CreateCell(nom12.value.ToString()));
                                        _groupMain.Rows.Add(rw120);
                                    }
                                }
                                CreateTableTwoColumn(); break;
                            // The transfer-agent table has the same eight-column layout and widths
                            // as the nominal holder table. Its rows come from _Anketa.Tagent.
                            case "_gridTagent": CreateParagraph(""); CreateTable(); TableRow rw13 = new TableRow(); rw13.Cells.Add(CreateCell("№")); rw13.Cells.Add(CreateCell("Наименования")); rw13.Cells.Add(CreateCell("Инн и ОГРН")); rw13.Cells.Add(CreateCell("Руководитель")); rw13.Cells.Add(CreateCell("Фактический адрес")); rw13.Cells.Add(CreateCell("Почтовый адрес")); rw13.Cells.Add(CreateCell("Место нахождения")); rw13.Cells.Add(CreateCell("Контакты"));
                                _groupMain.Rows.Add(rw13); for (Int32 i = 0; i < rw13.Cells.Count; i++) { _tableMain.Columns.Add(new TableColumn()); }
                                _tableMain.Columns[0].Width = new GridLength(2, GridUnitType.Star);
                                _tableMain.Columns[1].Width = new GridLength(10, GridUnitType.Star);
                                _tableMain.Columns[2].Width = new GridLength(4, GridUnitType.Star);
                                _tableMain.Columns[3].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[4].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[5].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[6].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[7].Width = new GridLength(6, GridUnitType.Star);
                                var row13_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (Tagent tag13 in _Anketa.Tagent)
                                {
                                    TableRow rw130 = new TableRow();
                                    rw130.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row13_).ToString()));
                                    rw130.Cells.Add(CreateCell(tag13.name + "; " + tag13.fullname + "; " + tag13.shortname));
                                    rw130.Cells.Add(CreateCell(tag13.inn + "; " + tag13.ogrn));
                                    rw130.Cells.Add(CreateCell(tag13.director + "; " + tag13.position));
                                    rw130.Cells.Add(CreateCell(Regions.GetRegionOnID(tag13.AddressFact.RegionID) + ", " + tag13.AddressFact.Index + ", " + tag13.AddressFact.City + ", " + tag13.AddressFact.Address));
                                    rw130.Cells.Add(CreateCell(Regions.GetRegionOnID(tag13.AddressPost.RegionID) + ", " + tag13.AddressPost.Index + ", " + tag13.AddressPost.City + ", " + tag13.AddressPost.Address));
                                    rw130.Cells.Add(CreateCell(Regions.GetRegionOnID(tag13.AddressLegal.RegionID) + ", " + tag13.AddressLegal.Index + ", " + tag13.AddressLegal.City + ", " + tag13.AddressLegal.Address));
                                    rw130.Cells.Add(CreateCell("Тел.: " + tag13.Contact.Phone + ", Факс: " + tag13.Contact.Fax + ", Email: " + tag13.Contact.Email + ", Интернет: " + tag13.Contact.Internet));
                                    _groupMain.Rows.Add(rw130);
                                }
                                CreateTableTwoColumn(); break;
                            // Link table between transfer agents and issuers. It resolves trag_id
                            // and fact_id to names the same way the nominal link table does.
                            case "_gridTagentEmitent": CreateParagraph(""); CreateTable(); TableRow rw14 = new TableRow(); rw14.Cells.Add(CreateCell("№")); rw14.Cells.Add(CreateCell("Наименование трансфер-агента")); rw14.Cells.Add(CreateCell("Наименование эмитента")); rw14.Cells.Add(CreateCell("Договор приема")); rw14.Cells.Add(CreateCell("Акт приема")); _groupMain.Rows.Add(rw14); for (Int32 i = 0; i < rw14.Cells.Count; i++) { _tableMain.Columns.Add(new TableColumn()); }
                                _tableMain.Columns[0].Width = new GridLength(2, GridUnitType.Star);
                                _tableMain.Columns[1].Width = new GridLength(20, GridUnitType.Star);
                                _tableMain.Columns[2].Width = new GridLength(20, GridUnitType.Star);
                                _tableMain.Columns[3].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[4].Width = new GridLength(6, GridUnitType.Star);
                                var row14_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (TagentEmitent tag14 in _Anketa.TagentEmitent)
                                {
                                    var tagentName = "";
                                    var emitentName = "";
                                    // First match wins for both names, and issuers are looked up
                                    // only in _Anketa.Emitent.
                                    foreach (Tagent tt14 in _Anketa.Tagent) { if (tt14.id == tag14.trag_id) { tagentName = tt14.fullname; break; } }
                                    foreach (Emitent emi14 in _Anketa.Emitent) { if (emi14.id == tag14.fact_id) { emitentName = emi14.fullname; break; } }
                                    // Links with either name unresolved or empty are skipped and
                                    // do not advance row14_.
                                    if (tagentName.Length > 0 && emitentName.Length > 0)
                                    {
                                        TableRow rw140 = new TableRow();
                                        rw140.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row14_).ToString()));
                                        rw140.Cells.Add(CreateCell(tagentName));
                                        rw140.Cells.Add(CreateCell(emitentName));
                                        // The contract and act cells each join a number and a date
                                        // with " от ", and are written even when those fields are
                                        // empty.
                                        rw140.Cells.Add(CreateCell(tag14.pactnum + " от " + tag14.pactdate));
                                        rw140.Cells.Add(CreateCell(tag14.actnum + " от " + tag14.actdate));
                                        _groupMain.Rows.Add(rw140);
                                    }
                                }
                                CreateTableTwoColumn(); break;
                            // The financial results table is grid-driven. Its rows come from the
                            // nested list _Anketa.FinanceResults.FinanceResult.
                            case "_gridFinanceResult": CreateParagraph(""); CreateTable(); DataGridControl gridFr = (rtf.Control as DataGridControl); TableRow rwFr = new TableRow(); rwFr.Cells.Add(CreateCell("№"));
                                for (Int32 i = 0; i < gridFr.Columns.Count; i++) { rwFr.Cells.Add(CreateCell(Convert.ToString(gridFr.Columns[i].Title))); }
                                _groupMain.Rows.Add(rwFr); var row15_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (FinanceResult fr in _Anketa.FinanceResults.FinanceResult)
                                {
                                    TableRow rw150 = new TableRow();
                                    rw150.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row15_).ToString()));
                                    foreach (Column col150 in gridFr.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(fr)) { if (pd.DisplayName == col150.FieldName) { rw150.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(fr)))); break; } } } catch (Exception) { } }
                                    _groupMain.Rows.Add(rw150);
                                }
                                CreateTableTwoColumn(); break;
                            // The software cases build no table. They gather every entry into one
                            // text and write it into _cellMain, the value cell of the last label
                            // row, so this node must come after the label row it belongs to.
                            case "_gridSoftReg":
                                var _str = "";
                                foreach (Software sof12 in _Anketa.Registr.Soft)
                                {
                                    if (_str.Length > 0) { _str += System.Environment.NewLine; }
                                    // Each entry becomes
                                    // "[Developer]-[Soft]-[CertNumber]-[CertDate]", and entries
                                    // are separated by Environment.NewLine. Two entries give two
                                    // bracketed lines. An empty list gives an empty string.
                                    _str += "[" + sof12.Developer + "]-[" + sof12.Soft + "]-[" + sof12.CertNumber + "]-[" + sof12.CertDate + "]";
                                }
                                // The text is written only when the current cell already holds at
                                // least one block. A cell with no blocks is left untouched.
                                if (_cellMain.Blocks.Count > 0)
                                {
                                    Block cell16 = _cellMain.Blocks.First();
                                    var p16 = cell16 as Paragraph;
                                    // If the first block has inlines, the whole cell is cleared so
                                    // the new paragraph replaces its content. If the first block
                                    // is empty, it stays and the new paragraph is added after it.
                                    if (p16.Inlines.Count > 0) { _cellMain.Blocks.Clear(); }
                                    p16 = new Paragraph();
                                    p16.Inlines.Add(new Run(_str));
                                    _cellMain.Blocks.Add(p16);
                                }
                                break;
                            // Same as _gridSoftReg, but the entries come from _Anketa.Depo.Soft.
                            case "_gridSoftDepo":
                                var _str17 = "";
                                foreach (Software sof17 in _Anketa.Depo.Soft)
                                {
                                    if (_str17.Length > 0) { _str17 += System.Environment.NewLine; }
                                    _str17 += "[" + sof17.Developer + "]-[" + sof17.Soft + "]-[" + sof17.CertNumber + "]-[" + sof17.CertDate + "]";
                                }
                                if (_cellMain.Blocks.Count > 0)
                                {
                                    Block cell17 = _cellMain.Blocks.First();
                                    var p17 = cell17 as Paragraph;
                                    if (p17.Inlines.Count > 0) { _cellMain.Blocks.Clear(); }
                                    p17 = new Paragraph();
                                    p17.Inlines.Add(new Run(_str17));
                                    _cellMain.Blocks.Add(p17);
                                }
                                break;
                            // Same as _gridSoftReg, but the entries come from _Anketa.Depo.SoftSD.
                            case "_gridSoftSD":
                                var _str18 = "";
                                foreach (Software sof18 in _Anketa.Depo.SoftSD)
                                {
                                    if (_str18.Length > 0) { _str18 += System.Environment.NewLine; }
                                    _str18 += "[" + sof18.Developer + "]-[" + sof18.Soft + "]-[" + sof18.CertNumber + "]-[" + sof18.CertDate + "]";
                                }
                                if (_cellMain.Blocks.Count > 0)
                                {
                                    Block cell18 = _cellMain.Blocks.First();
                                    var p18 = cell18 as Paragraph;
                                    if (p18.Inlines.Count > 0) { _cellMain.Blocks.Clear(); }
                                    p18 = new Paragraph();
                                    p18.Inlines.Add(new Run(_str18));
                                    _cellMain.Blocks.Add(p18);
                                }
                                break;
                            // The insurance table has eight fixed header cells, plus a
                            // contract-type column placed second when _MainTypeRCB is Depozitory
                            // or Specdep. The same test controls the header, the width and each
                            // body row.
                            case "_gridInsur": CreateParagraph(""); CreateTable(); TableRow rw19 = new TableRow(); rw19.Cells.Add(CreateCell("№"));
                                rw19.Cells.Add(CreateCell("Наименование страховой организации"));
                                if (_MainTypeRCB == TypeRCB.Depozitory || _MainTypeRCB == TypeRCB.Specdep) { rw19.Cells.Add(CreateCell("Вид договора страхования")); }
                                rw19.Cells.Add(CreateCell("Перечень застрахованных рисков"));
                                rw19.Cells.Add(CreateCell("Размер страхового покрытия"));
                                rw19.Cells.Add(CreateCell("Период страхования"));
                                rw19.Cells.Add(CreateCell("Сведения о регистрации"));
                                rw19.Cells.Add(CreateCell("Дата регистрации"));
                                rw19.Cells.Add(CreateCell("Наименование регистрирующей организации"));
                                _groupMain.Rows.Add(rw19); for (Int32 i = 0; i < rw19.Cells.Count; i++) { _tableMain.Columns.Add(new TableColumn()); }
                                // col19 moves forward one index per width set, so the widths stay
                                // matched to the right columns whether or not the optional column
                                // exists. Without it, the widths add up to 69; with it, they add
                                // up to 75.
                                var col19 = 0;
                                _tableMain.Columns[col19++].Width = new GridLength(2, GridUnitType.Star);
                                _tableMain.Columns[col19++].Width = new GridLength(10, GridUnitType.Star);
                                if (_MainTypeRCB == TypeRCB.Depozitory || _MainTypeRCB == TypeRCB.Specdep) { _tableMain.Columns[col19++].Width = new GridLength(6, GridUnitType.Star); }
                                _tableMain.Columns[col19++].Width = new GridLength(25, GridUnitType.Star);
                                _tableMain.Columns[col19++].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[col19++].Width = new GridLength(5, GridUnitType.Star);
                                _tableMain.Columns[col19++].Width = new GridLength(6, GridUnitType.Star);
                                _tableMain.Columns[col19++].Width = new GridLength(5, GridUnitType.Star);
                                _tableMain.Columns[col19++].Width = new GridLength(10, GridUnitType.Star);
                                var row19_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                foreach (Insur insur19 in _Anketa.Insur)
                                {
                                    TableRow rw190 = new TableRow();
                                    rw190.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row19_).ToString()));
                                    rw190.Cells.Add(CreateCell(insur19.name));
                                    // Contract-type codes 0 to 3 map to fixed texts. Any other
                                    // TypeID gives an empty cell, but the cell is still added, so
                                    // the row keeps its length.
                                    if (_MainTypeRCB == TypeRCB.Depozitory || _MainTypeRCB == TypeRCB.Specdep) { var t = ""; if (insur19.TypeID == 0) { t = "Не указан"; } else if (insur19.TypeID == 1) { t = "Имущественное страхование"; } else if (insur19.TypeID == 2) { t = "Страхование ответственности"; } else if (insur19.TypeID == 3) { t = "Комплексное страхование"; } rw190.Cells.Add(CreateCell(t)); }
                                    // The risk cell starts from the free-text risks field. For
                                    // depository and special depository exports, lines are added
                                    // after it.
                                    String s = insur19.risks;
                                    if (_MainTypeRCB == TypeRCB.Depozitory || _MainTypeRCB == TypeRCB.Specdep)
                                    {
                                        // Each of these four flags adds its risk line only when it
                                        // equals exactly 1. The lines are appended in a fixed
                                        // order, each after a newline.
                                        if (insur19.errors == 1) { s = s + System.Environment.NewLine + @"Ошибки, небрежность или упущения сотрудников"; }
                                        if (insur19.antiact == 1) { s = s + System.Environment.NewLine + @"Противоправные действия сотрудников депозитария"; }
                                        if (insur19.falsedoc == 1) { s = s + System.Environment.NewLine + @"Получение поддельных документов"; }
                                        if (insur19.compcrime == 1) { s = s + System.Environment.NewLine + @"Электронные и компьютерные преступления"; }
                                        // The two yes/no lines are always added for these export
                                        // types. Any value other than 1 prints "НЕТ".
                                        s = s + System.Environment.NewLine + @"Застрахованы ли риски, связанные с хранением документарных ЦБ: "; if (insur19.insurrisk == 1) { s += "ДА"; } else { s += "НЕТ"; }
                                        s = s + System.Environment.NewLine + @"Застрахована ли ответственность специализированного депозитария: "; if (insur19.insursd == 1) { s += "ДА"; } else { s += "НЕТ"; }
                                    }
                                    rw190.Cells.Add(CreateCell(s));
                                    // Currency text defaults to "руб." and changes only for the
                                    // exact codes "USD" and "EUR". An unknown code is therefore
                                    // shown as roubles.
                                    String val = @"руб."; if (insur19.CurrencyID == @"USD") { val = @"доллары США"; } else if (insur19.CurrencyID == @"EUR") { val = @"евро"; }
                                    // The value uses ToString with the current culture, followed
                                    // by one space and the currency text.
                                    rw190.Cells.Add(CreateCell(insur19.value.ToString() + " " + val));
                                    // The insurance period is always written as "start - end",
                                    // even when one or both dates are empty.
                                    rw190.Cells.Add(CreateCell(insur19.datestart + " - " + insur19.dateend));
                                    // Registration status codes 0, 1 and 2 map to fixed texts. Any
                                    // other RegInsurID leaves the cell empty.
                                    String reg = @""; if (insur19.RegInsurID == 0) { reg = @"Не зарегистрирован"; } else if (insur19.RegInsurID == 1) { reg = @"Зарегистрирован в ПРИМЕР-АССОЦИАЦИИ"; } else if (insur19.RegInsurID == 2) { reg = @"Другое"; }
                                    rw190.Cells.Add(CreateCell(reg));
                                    rw190.Cells.Add(CreateCell(insur19.regdate));
                                    rw190.Cells.Add(CreateCell(insur19.regorgan));
                                    _groupMain.Rows.Add(rw190);
                                }
                                CreateTableTwoColumn(); break;
                            // The four securities service tables (CbService1 to CbService4) all
                            // use the grid-driven pattern. Each takes its header from its own grid
                            // and its rows from the matching _Anketa list.
                            case "_gridCbService1": CreateParagraph(""); CreateTable(); DataGridControl grid20 = (rtf.Control as DataGridControl); TableRow rw20_ = new TableRow(); rw20_.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < grid20.Columns.Count; i++) { rw20_.Cells.Add(CreateCell(Convert.ToString(grid20.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rw20_); var row20_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (CbService cb20 in _Anketa.CbService1)
                                    {
                                        TableRow rw200 = new TableRow();
                                        rw200.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row20_).ToString()));
                                        foreach (Column col200 in grid20.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(cb20)) { if (pd.DisplayName == col200.FieldName) { rw200.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(cb20)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rw200); }
                                    CreateTableTwoColumn(); break;
                            // Same as _gridCbService1, with rows from _Anketa.CbService2.
                            case "_gridCbService2": CreateParagraph(""); CreateTable(); DataGridControl grid21 = (rtf.Control as DataGridControl); TableRow rw21_ = new TableRow(); rw21_.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < grid21.Columns.Count; i++) { rw21_.Cells.Add(CreateCell(Convert.ToString(grid21.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rw21_); var row21_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (CbService cb21 in _Anketa.CbService2)
                                    {
                                        TableRow rw210 = new TableRow();
                                        rw210.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row21_).ToString()));
                                        foreach (Column col210 in grid21.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(cb21)) { if (pd.DisplayName == col210.FieldName) { rw210.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(cb21)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rw210); }
                                    CreateTableTwoColumn(); break;
                            // Same as _gridCbService1, with rows from _Anketa.CbService3.
                            case "_gridCbService3": CreateParagraph(""); CreateTable(); DataGridControl grid22 = (rtf.Control as DataGridControl); TableRow rw22_ = new TableRow(); rw22_.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < grid22.Columns.Count; i++) { rw22_.Cells.Add(CreateCell(Convert.ToString(grid22.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rw22_); var row22_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (CbService cb22 in _Anketa.CbService3)
                                    {
                                        TableRow rw220 = new TableRow();
                                        rw220.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row22_).ToString()));
                                        foreach (Column col220 in grid22.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(cb22)) { if (pd.DisplayName == col220.FieldName) { rw220.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(cb22)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rw220);
                                    }
                                    CreateTableTwoColumn(); break;
                            // Same as _gridCbService1, with rows from _Anketa.CbService4.
                            case "_gridCbService4": CreateParagraph(""); CreateTable(); DataGridControl grid23 = (rtf.Control as DataGridControl); TableRow rw23_ = new TableRow(); rw23_.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < grid23.Columns.Count; i++) { rw23_.Cells.Add(CreateCell(Convert.ToString(grid23.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rw23_); var row23_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (CbService cb23 in _Anketa.CbService4)
                                    {
                                        TableRow rw230 = new TableRow();
                                        rw230.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row23_).ToString()));
                                        foreach (Column col230 in grid23.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(cb23)) { if (pd.DisplayName == col230.FieldName) { rw230.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(cb23)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rw230);
                                    }
                                    CreateTableTwoColumn(); break;
                            // The three accounting tables (CbUchet1 to CbUchet3) are grid-driven.
                            // Each has its own counter, so numbering restarts at 1 in every table.
                            case "_gridCbUchet1": CreateParagraph(""); CreateTable(); DataGridControl gridUC1 = (rtf.Control as DataGridControl); TableRow rwUC1 = new TableRow(); rwUC1.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < gridUC1.Columns.Count; i++) { rwUC1.Cells.Add(CreateCell(Convert.ToString(gridUC1.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rwUC1); var row24_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (CbUchet cbUc in _Anketa.CbUchet1)
                                    {
                                        TableRow rwUCC = new TableRow();
                                        rwUCC.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row24_).ToString()));
                                        foreach (Column col200 in gridUC1.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(cbUc)) { if (pd.DisplayName == col200.FieldName) { rwUCC.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(cbUc)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rwUCC); }
                                    CreateTableTwoColumn(); break;
                            // Same as _gridCbUchet1, with rows from _Anketa.CbUchet2.
                            case "_gridCbUchet2": CreateParagraph(""); CreateTable(); DataGridControl gridUC2 = (rtf.Control as DataGridControl); TableRow rwUC2 = new TableRow(); rwUC2.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < gridUC2.Columns.Count; i++) { rwUC2.Cells.Add(CreateCell(Convert.ToString(gridUC2.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rwUC2); var row25_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (CbUchet cbUc in _Anketa.CbUchet2)
                                    {
                                        TableRow rwUCC = new TableRow();
                                        rwUCC.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row25_).ToString()));
                                        foreach (Column col210 in gridUC2.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(cbUc)) { if (pd.DisplayName == col210.FieldName) { rwUCC.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(cbUc)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rwUCC); }
                                    CreateTableTwoColumn(); break;
                            // Same as _gridCbUchet1, with rows from _Anketa.CbUchet3.
                            case "_gridCbUchet3": CreateParagraph(""); CreateTable(); DataGridControl gridUC3 = (rtf.Control as DataGridControl); TableRow rwUC3 = new TableRow(); rwUC3.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < gridUC3.Columns.Count; i++) { rwUC3.Cells.Add(CreateCell(Convert.ToString(gridUC3.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rwUC3); var row26_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (CbUchet cbUc in _Anketa.CbUchet3)
                                    {
                                        TableRow rwUCC = new TableRow();
                                        rwUCC.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row26_).ToString()));
                                        foreach (Column col220 in gridUC3.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(cbUc)) { if (pd.DisplayName == col220.FieldName) { rwUCC.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(cbUc)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rwUCC); } CreateTableTwoColumn(); break;
                            // The five fund tables (Fond1 to Fond5) are grid-driven. Each is
                            // filled from the matching _Anketa list through the
                            // DisplayName-to-FieldName property match.
                            case "_gridFond1": CreateParagraph(""); CreateTable(); DataGridControl gridFF1 = (rtf.Control as DataGridControl); TableRow rwFF1 = new TableRow(); rwFF1.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < gridFF1.Columns.Count; i++) { rwFF1.Cells.Add(CreateCell(Convert.ToString(gridFF1.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rwFF1); var row27_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (Fond ff27 in _Anketa.Fond1)
                                    {
                                        TableRow rwFFF = new TableRow();
                                        rwFFF.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row27_).ToString()));
                                        foreach (Column col270 in gridFF1.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(ff27)) { if (pd.DisplayName == col270.FieldName) { rwFFF.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(ff27)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rwFFF); }
                                    CreateTableTwoColumn(); break;
                            // Same as _gridFond1, with rows from _Anketa.Fond2.
                            case "_gridFond2": CreateParagraph(""); CreateTable(); DataGridControl gridFF2 = (rtf.Control as DataGridControl); TableRow rwFF2 = new TableRow(); rwFF2.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < gridFF2.Columns.Count; i++) { rwFF2.Cells.Add(CreateCell(Convert.ToString(gridFF2.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rwFF2); var row28_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (Fond ff28 in _Anketa.Fond2)
                                    {
                                        TableRow rwFFF = new TableRow();
                                        rwFFF.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row28_).ToString()));
                                        foreach (Column col280 in gridFF2.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(ff28)) { if (pd.DisplayName == col280.FieldName) { rwFFF.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(ff28)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rwFFF); }
                                    CreateTableTwoColumn(); break;
                            // Same as _gridFond1, with rows from _Anketa.Fond3.
                            case "_gridFond3": CreateParagraph(""); CreateTable(); DataGridControl gridFF3 = (rtf.Control as DataGridControl); TableRow rwFF3 = new TableRow(); rwFF3.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < gridFF3.Columns.Count; i++) { rwFF3.Cells.Add(CreateCell(Convert.ToString(gridFF3.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rwFF3); var row29_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (Fond ff29 in _Anketa.Fond3)
                                    {
                                        TableRow rwFFF = new TableRow();
                                        rwFFF.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row29_).ToString()));
                                        foreach (Column col290 in gridFF3.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(ff29)) { if (pd.DisplayName == col290.FieldName) { rwFFF.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(ff29)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rwFFF); }
                                    CreateTableTwoColumn(); break;
                            // Same as _gridFond1, with rows from _Anketa.Fond4.
                            case "_gridFond4": CreateParagraph(""); CreateTable(); DataGridControl gridFF4 = (rtf.Control as DataGridControl); TableRow rwFF4 = new TableRow(); rwFF4.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < gridFF4.Columns.Count; i++) { rwFF4.Cells.Add(CreateCell(Convert.ToString(gridFF4.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rwFF4); var row30_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (Fond ff30 in _Anketa.Fond4)
                                    {
                                        TableRow rwFFF = new TableRow();
                                        rwFFF.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row30_).ToString()));
                                        foreach (Column col300 in gridFF4.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(ff30)) { if (pd.DisplayName == col300.FieldName) { rwFFF.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(ff30)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rwFFF);
                                    }
                                    CreateTableTwoColumn(); break;
                            // Same as _gridFond1, with rows from _Anketa.Fond5.
                            case "_gridFond5": CreateParagraph(""); CreateTable(); DataGridControl gridFF5 = (rtf.Control as DataGridControl); TableRow rwFF5 = new TableRow(); rwFF5.Cells.Add(CreateCell("№"));
                                    for (Int32 i = 0; i < gridFF5.Columns.Count; i++) { rwFF5.Cells.Add(CreateCell(Convert.ToString(gridFF5.Columns[i].Title))); }
                                    _groupMain.Rows.Add(rwFF5); var row31_ = 0; if (_partitionRTF == 0) { _partitionRTF++; }
                                    foreach (Fond ff31 in _Anketa.Fond5)
                                    {
                                        TableRow rwFFF = new TableRow();
                                        rwFFF.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + _partitionRTF.ToString() + "." + (++row31_).ToString()));
                                        foreach (Column col310 in gridFF5.Columns) { try { foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(ff31)) { if (pd.DisplayName == col310.FieldName) { rwFFF.Cells.Add(CreateCell(Convert.ToString(pd.GetValue(ff31)))); break; } } } catch (Exception) { } }
                                        _groupMain.Rows.Add(rwFFF);
                                    }
                                    CreateTableTwoColumn(); break;
                        }
                    }
                    else
                    {
                        // A check box with a title becomes its own numbered two-cell row. One
                        // without a title adds its value as another paragraph inside the current
                        // _cellMain, so several untitled boxes can stack up under one label.
                        if (rtf.Type == typeof(CheckBox))
                        {
                            if (rtf.Title != null && rtf.Title.Length > 0)
                            {
                                var title = rtf.Title;
                                // The literal prefix "System.Windows.Controls.ContentControl: " is
                                // removed, so only the text after it appears in the label.
                                title = title.Replace("System.Windows.Controls.ContentControl: ", "");
                                TableRow rw1 = new TableRow();
                                // Here the partition goes up before it is used, so each titled
                                // check box gets the next number. With section 2 and partition 3,
                                // the label reads "2.4. title". Tables that come later in the same
                                // section reuse this partition value.
                                rw1.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + (++_partitionRTF).ToString() + ". " + title));
                                // The second cell holds rtf.Value as given. This row does not
                                // become _cellMain, so later value nodes still write into the
                                // previous label's cell.
                                rw1.Cells.Add(CreateCell(rtf.Value));
                                _groupMain.Rows.Add(rw1);
                            }
                            else { Paragraph p1 = new Paragraph(); p1.Inlines.Add(new Run(rtf.Value)); _cellMain.Blocks.Add(p1); }
                        }
                        else if ((rtf.Type == typeof(TextBlock)))
                        {
                            // Text nodes with a null title are ignored, and so is the one title
                            // compared here after trimming. Children of ignored nodes are still
                            // visited.
                            if (rtf.Title != null && rtf.Title.Trim() != "В том числе с кол-вом зарег. лиц")
                            {
                                // A text node at level 3 starts a new numbered section instead of
                                // a row. Every other level either adds a unit to the current value
                                // or opens a new label row.
                                if (_level == 3)
                                {
                                    var tb = rtf.Title;
                                    tb = tb.Replace("System.Windows.Controls.ContentControl: ", "");
                                    // The partition resets to 0, so the first row or table in the
                                    // new section is numbered 1.
                                    _partitionRTF = 0;
                                    Paragraph p1 = new Paragraph();
                                    // The section number goes up before it is printed. With
                                    // _sectionRTF at 4, the bold heading reads "5. title", and
                                    // later rows in this section begin with "5.".
                                    p1.Inlines.Add(new Bold(new Run((++_sectionRTF).ToString() + ". " + tb)));
                                    _flowRTF.Blocks.Add(p1);
                                    // A new TableRowGroup is made before CreateTableTwoColumn, so
                                    // the rows that follow go into a group separate from the
                                    // previous section's rows.
                                    _groupMain = new TableRowGroup();
                                    CreateTableTwoColumn();
                                }
                                else
                                {
                                    // The label text comes from the titles of the child items,
                                    // joined by single spaces, when the node has children.
                                    // Otherwise it is the node's own title. The children are still
                                    // exported on their own by the recursion at the end.
                                    var tb = "";
                                    if (_item.Items.Count > 0)
                                    {
                                        foreach (TreeViewItem item in _item.Items)
                                        {
                                            RTF rtf_ = (item.Tag as RTF);
                                            // Children whose title is null or empty are left out,
                                            // and no space is added for them, so the joined label
                                            // has no double spaces from empty titles.
                                            if (rtf_.Title != null && rtf_.Title.Length > 0)
                                            {
                                                if (tb.Length > 0) { tb += " "; }
                                                tb += rtf_.Title;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        tb = rtf.Title;
                                    }
                                    tb = tb.Replace("System.Windows.Controls.ContentControl: ", "");
                                    // A label that is exactly "руб." or "шт." is treated as a unit
                                    // for the value just written, not as a new row. It is appended
                                    // to the text already in _cellMain.
                                    if (tb == @"руб." || tb == @"шт.")
                                    {
                                        if (_cellMain.Blocks.Count > 0)
                                        {
                                            Block cell = _cellMain.Blocks.First();
                                            var p1 = cell as Paragraph;
                                            // The unit is added only when the cell's first
                                            // paragraph already has inlines. An empty cell stays
                                            // empty, and the unit is dropped.
                                            if (p1.Inlines.Count > 0)
                                            {
                                                var cellText = "";
                                                // Every inline's text is joined with spaces,
                                                // trimmed, and then followed by the unit. A cell
                                                // holding "1500" with label "руб." becomes "1500
                                                // руб.".
                                                foreach (Run r1 in p1.Inlines) { cellText += r1.Text + " "; }
                                                p1 = new Paragraph();
                                                p1.Inlines.Add(new Run(cellText.Trim() + " " + tb));
                                                // The cell is cleared and refilled with a single
                                                // paragraph, so any further blocks it had are
                                                // replaced by the joined text.
                                                _cellMain.Blocks.Clear();
                                                _cellMain.Blocks.Add(p1);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        tb = tb.Replace("System.Windows.Controls.ContentControl: ", "");
                                        // A normal label opens the next numbered row in the
                                        // current section, for example "3.2. label" after "3.1.".
                                        TableRow rw1 = new TableRow();
                                        rw1.Cells.Add(CreateCell(_sectionRTF.ToString() + "." + (++_partitionRTF).ToString() + ". " + tb));
                                        // The empty second cell becomes the new _cellMain. Value
                                        // nodes, untitled check boxes, unit labels and software
                                        // lists that come next all write into this cell until
                                        // another label replaces it.
                                        rw1.Cells.Add(_cellMain = CreateCell(""));
                                        _groupMain.Rows.Add(rw1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other tagged control is a value node. Its rtf.Value goes into
                            // the current _cellMain, and nothing is written when the cell holds no
                            // blocks.
                            if (_cellMain.Blocks.Count > 0)
                            {
                                Block cell = _cellMain.Blocks.First();
                                var p1 = cell as Paragraph;
                                // The same replace rule as the software cases: a first block with
                                // inlines clears the cell, while an empty first block is kept and
                                // the value paragraph is added after it.
                                if (p1.Inlines.Count > 0) { _cellMain.Blocks.Clear(); }
                                p1 = new Paragraph();
                                p1.Inlines.Add(new Run(rtf.Value));
                                _cellMain.Blocks.Add(p1);
                            }
                        }
                    }
                }
            }
            // Children are visited after the node's own output, whatever the node's type or tag. A
            // section heading or label row is therefore in place before the values beneath it
            // write into _cellMain.
            if (_item.Items.Count > 0)
            {
                foreach (TreeViewItem item in _item.Items)
                {
                    // Each child is one level deeper. That level decides bold versus plain
                    // headings and which text nodes start a new section.
                    ExportRTF(item, _level + 1);
                }
            }
        }
    }
}
