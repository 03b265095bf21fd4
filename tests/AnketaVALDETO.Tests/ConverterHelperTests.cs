/*
 * Tests that fix how ConverterHelper turns imported text into values: decimals, whole numbers,
 * dates, fixed-length codes, names with typographic punctuation, addresses and licence kinds.
 * Input that does not match the expected form gives 0 or the empty string in every case shown
 * here, and no test expects an exception.
 */
using Valdeto.Anketa.Model;
using Valdeto.Anketa.Utilites;
using Xunit;

namespace AnketaVALDETO.Tests
{
    /// <summary>
    /// The conversions that the DBF and XTDD imports rest on.
    /// </summary>
    public class ConverterHelperTests
    {
        [Fact]
        public void NumbersAndDatesFromImportedText()
        {
            // A plain space or a no-break space between digit groups is dropped, and the comma is
            // read as the decimal mark, so "1 234,50" gives 1234.50.
            Assert.Equal(1234.50m, "1 234,50".ToDecimal());
            Assert.Equal(12345.67m, "12\u00A0345,67".ToDecimal());
            // A comma used for thousands with a point for decimals is not accepted: "1,234.5"
            // gives 0, as null does.
            Assert.Equal(0m, ConverterHelper.ToDecimal("1,234.5"));
            Assert.Equal(0m, ConverterHelper.ToDecimal(null));
            Assert.Equal(1500L, "1500".ToInt64());
            // Unlike ToDecimal, ToInt64 does not drop group spaces, so "1 500" gives 0.
            Assert.Equal(0L, "1 500".ToInt64());
            Assert.Equal("05.03.2010", "05.03.2010".ToDateTime2());
            // ToDateTime2 only passes dd.MM.yyyy with two-digit day and month; "5.3.2010" gives
            // the empty string.
            Assert.Equal("", "5.3.2010".ToDateTime2());
            // An ISO date string is rewritten as dd.MM.yyyy.
            Assert.Equal("05.03.2010", ConverterHelper.ToDateTime("2010-03-05"));
            // A negative region number becomes 0.
            Assert.Equal(0, (-1).ToRegionID());
        }

        [Fact]
        public void CodesMustHaveTheirExactLength()
        {
            Assert.Equal("6900000000", ConverterHelper.ToInn("6900000000"));
            // ToInn accepts exactly ten characters here, so a twelve-character value gives the
            // empty string. ToOgrn likewise accepts 13 and rejects 11.
            Assert.Equal("", ConverterHelper.ToInn("690000000000"));
            Assert.Equal("1026900000000", ConverterHelper.ToOgrn("1026900000000"));
            Assert.Equal("", ConverterHelper.ToOgrn("10269000000"));
            // A postal index that holds a letter gives the empty string.
            Assert.Equal("", ConverterHelper.ToIndex("17000A"));
        }

        [Fact]
        public void NamesGetPlainQuotesAndHyphens()
        {
            // Low and high typographic quotes become plain double quotes, and a spaced en dash
            // collapses to a single hyphen with no spaces.
            Assert.Equal("АО \"Тест\"-филиал", ConverterHelper.FullNameToFullName("АО „Тест“ – филиал"));
            Assert.Equal("ОАО \"Газпром\"", ConverterHelper.FullNameToFullName("ОАО “Газпром”"));
            Assert.Equal("ООО \"Ромашка\"", ConverterHelper.FullNameToFullName("ООО ‘Ромашка’"));
            // The short name drops the legal form and the quotes and is upper-cased.
            Assert.Equal("ГАЗПРОМ", ConverterHelper.FullNameToShortName("ОАО «Газпром»"));
            Assert.Equal("ГАЗПРОМ", ConverterHelper.FullNameToShortName("ОАО “Газпром”"));
        }

        [Fact]
        public void AddressLosesOnlyItsRegionAndCity()
        {
            Assert.Equal("ул. Омская, д. 5", Regions.GetAddressWithoutRegion("г. Омск, ул. Омская, д. 5", "Омская область", "Омск"));
        }

        [Fact]
        public void LicenceTextNamesItsActivity()
        {
            Assert.Equal(LicenseRCB.Reg, ConverterHelper.ToLicenseRCB("Деятельность по ведению реестра"));
            Assert.Equal(LicenseRCB.Specdep, ConverterHelper.ToLicenseRCB("Деятельность специализированного депозитария"));
            Assert.Equal(LicenseRCB.Depo, ConverterHelper.ToLicenseRCB("Депозитарная деятельность"));
            Assert.Equal(LicenseRCB.UpravlPif, ConverterHelper.ToLicenseRCB("Управление паевыми фондами"));
        }
    }
}
