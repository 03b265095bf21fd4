/*
 * Round-trip checks of the questionnaire XML. A registrar questionnaire with a filial, licence,
 * board member and finance row is written by XTDDHelper.CreateXML as UTF-8 into a fresh folder
 * from DbfFile.NewFolder, read back by ReadXML into a new AnketaRCB, and compared at every nesting
 * level. A second test holds that ReadXML returns null, not an exception, both for XML of another
 * kind and for a path that does not exist.
 */
using System.IO;
using System.Text;
using Valdeto.Anketa.Common;
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Utilites;
using Xunit;

namespace AnketaVALDETO.Tests
{
    /// <summary>
    /// The questionnaire file that Save writes and Open reads (also the recovery copy).
    /// </summary>
    public class AnketaFormatTests
    {
        [Fact]
        public void SavedQuestionnaireOpensWithEverythingThatWasSet()
        {
            Filial filial = new Filial { id = 3, name = "Филиал в Твери", reregfil = 2 };
            // These lines write into the address and contact objects the Filial created itself, so
            // they also check that nested objects filled in place are saved.
            filial.AddressLegal.RegionID = 69;
            filial.AddressLegal.City = "Тверь";
            filial.AddressPost.Index = "170000";
            filial.Contact.Phone = "4822-000000";
            AnketaRCB anketa = new AnketaRCB
            {
                Type = TypeRCB.Registrator,
                Version = "1.0",
                Period = new Period { quarter = 2, year = 2015 },
                GeneralInfo = new GeneralInfo { fullname = "АО \"Регистратор\"", inn = "6900000000" },
                Filial = new TrulyObservableCollection<Filial> { filial },
                License = new TrulyObservableCollection<License>
                {
                    new License { Number = "045-1", Unlimit = 1, Type = LicenseRCB.Reg | LicenseRCB.Depo | LicenseRCB.Broker }
                },
                FinanceResults = new FinanceResults
                {
                    DateStart = "01.01.2015",
                    DateEnd = "30.06.2015",
                    FinanceResult = new TrulyObservableCollection<FinanceResult>
                    {
                        new FinanceResult { Code = "2110", Name = "Выручка", Current = "100", Previous = "90" }
                    }
                }
            };
            // Colleg is added after construction to the collection GeneralInfo creates, which
            // checks that a collection filled in place is written and read back.
            anketa.GeneralInfo.Colleg.Add(new Colleg { Fio = "Петров П.П.", Position = "член правления" });
            string path = Path.Combine(DbfFile.NewFolder(), "Анкета регистратора.xml");

            File.WriteAllText(path, XTDDHelper.CreateXML(anketa), Encoding.UTF8);
            // ReadXML returns an object, and the as cast turns any result that is not an AnketaRCB
            // into null, which the NotNull assertion then catches.
            AnketaRCB read = XTDDHelper.ReadXML(path, new AnketaRCB()) as AnketaRCB;

            Assert.NotNull(read);
            Assert.Equal(TypeRCB.Registrator, read.Type);
            Assert.Equal(2, read.Period.quarter);
            Assert.Equal("АО \"Регистратор\"", read.GeneralInfo.fullname);
            Assert.Equal("член правления", Assert.Single(read.GeneralInfo.Colleg).Position);
            Filial readFilial = Assert.Single(read.Filial);
            Assert.Equal(3, readFilial.id);
            Assert.Equal(2, readFilial.reregfil);
            Assert.Equal(69, readFilial.AddressLegal.RegionID);
            Assert.Equal("Тверь", readFilial.AddressLegal.City);
            Assert.Equal("170000", readFilial.AddressPost.Index);
            Assert.Equal("4822-000000", readFilial.Contact.Phone);
            License licence = Assert.Single(read.License);
            Assert.Equal(1, licence.Unlimit);
            // The licence type combines three flags, so this checks that the whole combination
            // survives, not just a single value.
            Assert.Equal(LicenseRCB.Reg | LicenseRCB.Depo | LicenseRCB.Broker, licence.Type);
            Assert.Equal("30.06.2015", read.FinanceResults.DateEnd);
            FinanceResult row = Assert.Single(read.FinanceResults.FinanceResult);
            Assert.Equal("2110", row.Code);
            Assert.Equal("90", row.Previous);
        }

        [Fact]
        public void FileThatIsNotAQuestionnaireReadsAsNothing()
        {
            string path = Path.Combine(DbfFile.NewFolder(), "report.xml");
            File.WriteAllText(path, "<ОКУД0420401><Отчетность/></ОКУД0420401>", Encoding.UTF8);

            Assert.Null(XTDDHelper.ReadXML(path, new AnketaRCB()));
            // missing.xml is never created in the new folder, so this covers the not-found path.
            Assert.Null(XTDDHelper.ReadXML(Path.Combine(Path.GetDirectoryName(path), "missing.xml"), new AnketaRCB()));
        }
    }
}
