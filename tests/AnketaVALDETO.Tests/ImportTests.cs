/*
 * Builds DBF tables with DbfFile, reads them into one DataSet and puts that into an importer's
 * _dsMain, next to an AnketaRCB whose target collections start empty. It then calls the importer's
 * non-public filler methods by reflection and checks what they added. Each test therefore covers
 * DBF reading and field mapping together.
 */
using System;
using System.Data;
using System.Reflection;
using Valdeto.Anketa.Common;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Utilites;
using Xunit;

namespace AnketaVALDETO.Tests
{
    /// <summary>
    /// The DBF import: tables read by DbfHelper, sections filled by the importers' fillers.
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// All tables are written to one new folder. Each DataTable is renamed to the name given,
        /// so the DataSet holds tables such as "filials" and "license" under those names.
        /// </summary>
        private static DataSet Tables(params (string Table, DbfFile File)[] tables)
        {
            string folder = DbfFile.NewFolder();
            DataSet ds = new DataSet();
            foreach (var t in tables)
            {
                DataTable dt = DbfHelper.ReadDBF(t.File.Write(folder, t.Table));
                dt.TableName = t.Table;
                ds.Tables.Add(dt);
            }
            return ds;
        }

        /// <summary>
        /// The filler is found by name among non-public instance methods and called with no
        /// arguments. A wrong name makes GetMethod return null, so Invoke throws. An exception
        /// inside the filler arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void Fill(object importer, string filler)
        {
            importer.GetType().GetMethod(filler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(importer, null);
        }

        /// <summary>
        /// This adds region, index, city and address columns for the suffixes "", "f" and "l", then
        /// four contact columns, which makes 16 columns. The test shows that "" fills AddressPost
        /// and "f" fills AddressFact.
        /// </summary>
        private static DbfFile AddressColumns(DbfFile file)
        {
            foreach (string suffix in new[] { "", "f", "l" })
            {
                file.Field("region" + suffix + "_id", 'N', 3).Field("postindex" + suffix, 'C', 6)
                    .Field("city" + suffix, 'C', 20).Field("address" + suffix, 'C', 30);
            }
            return file.Field("phone", 'C', 12).Field("fax", 'C', 12).Field("email", 'C', 20).Field("internet", 'C', 20);
        }

        [Fact]
        public void RegistrarFilialsAndLicencesComeFromTheirTables()
        {
            // The record has 9 leading values and 16 address and contact values, 25 in all. The
            // factual region is -1, and the test expects it as 0.
            DbfFile filials = AddressColumns(new DbfFile()
                .Field("id", 'N', 5).Field("company_id", 'N', 5).Field("filial_id", 'N', 5)
                .Field("company", 'C', 10).Field("filname", 'C', 10).Field("name", 'C', 20)
                .Field("director", 'C', 20).Field("reregfil", 'N', 5).Field("addinfo", 'C', 10))
                .Record("7", "1", "2", "Рег", "Ф1", "Тверской филиал", "Иванов И.И.", "3", "",
                        "69", "170000", "Тверь", "ул. Ленина, 1", "-1", "", "", "", "0", "", "", "",
                        "4822-000000", "", "tver@example.ru", "");
            // The licence number carries a trailing space, and unlimit is 1 with an empty end
            // date.
            DbfFile license = new DbfFile()
                .Field("company_id", 'N', 5).Field("number", 'C', 10).Field("date", 'D', 8)
                .Field("unlimit", 'N', 1).Field("dateend", 'D', 8)
                .Record("1", "045-1234 ", "20020115", "1", "");
            // The object initializer sets the importer's fields directly. The collections must
            // exist beforehand because the fillers add to them.
            ImportReg importer = new ImportReg
            {
                _dsMain = Tables(("filials", filials), ("license", license)),
                _Anketa = new AnketaRCB { Filial = new TrulyObservableCollection<Filial>(), License = new TrulyObservableCollection<License>() }
            };

            Fill(importer, "SetFilial");
            Fill(importer, "SetLicense");

            Filial filial = Assert.Single(importer._Anketa.Filial);
            Assert.Equal(7, filial.id);
            Assert.Equal("Тверской филиал", filial.name);
            Assert.Equal(3, filial.reregfil);
            Assert.Equal(69, filial.AddressPost.RegionID);
            Assert.Equal("Тверь", filial.AddressPost.City);
            Assert.Equal("ул. Ленина, 1", filial.AddressPost.Address);
            Assert.Equal(0, filial.AddressFact.RegionID);
            Assert.Equal("tver@example.ru", filial.Contact.Email);

            License licence = Assert.Single(importer._Anketa.License);
            // The width padding from DbfFile and the trailing space are both gone from the number.
            Assert.Equal("045-1234", licence.Number);
            // The DBF date 20020115 comes back as the string "15.01.2002", and the empty end date
            // as the empty string.
            Assert.Equal("15.01.2002", licence.Date);
            Assert.Equal("", licence.DateEnd);
            Assert.Equal(LicenseRCB.Reg, licence.Type);
        }

        [Fact]
        public void DepositoryServiceTablesTakeDecimalsWithSpacesAndCommas()
        {
            // The amounts are character fields, so text such as "12 345,67" reaches the converter
            // unchanged and is expected as 12345.67; "1 000" is expected as 1000.
            DbfFile service = new DbfFile()
                .Field("num", 'N', 3).Field("name", 'C', 20).Field("inn", 'C', 10).Field("kindcb", 'C', 10)
                .Field("regnumber", 'C', 12).Field("cball", 'C', 12).Field("cbhran", 'C', 12).Field("costpaket", 'C', 14)
                .Record("1", "ОАО Ромашка", "6900000000", "акции", "1-01-00000-A", "1 000", "250,5", "12 345,67");
            ImportDepo importer = new ImportDepo
            {
                _dsMain = Tables(("service1", service)),
                _Anketa = new AnketaRCB { CbService1 = new TrulyObservableCollection<CbService>() }
            };

            Fill(importer, "SetCbService1");

            CbService row = Assert.Single(importer._Anketa.CbService1);
            Assert.Equal(1, row.num);
            Assert.Equal("ОАО Ромашка", row.name);
            Assert.Equal(1000m, row.cball);
            Assert.Equal(250.5m, row.cbhran);
            Assert.Equal(12345.67m, row.costpaket);
        }
    }
}
