/*
 * Writes one table with character, numeric, date, logical and memo fields plus a deleted record
 * through DbfFile. It reads the table back with DbfHelper.ReadDBF and checks both the column types
 * chosen and the values decoded.
 */
using System;
using System.Data;
using Valdeto.Anketa.Utilites;
using Xunit;

namespace AnketaVALDETO.Tests
{
    public class DbfHelperTests
    {
        [Fact]
        public void ReadDBF_DecodesEachFieldTypeAndSkipsDeletedRecords()
        {
            // The deleted record sits between the two live ones. The memo values "1" and "2"
            // select the two texts in Memos, and "0" belongs to the deleted row.
            string path = new DbfFile()
                .Field("name", 'C', 12)
                .Field("count", 'N', 5)
                .Field("big", 'N', 12)
                .Field("share", 'N', 8, 2)
                .Field("regdate", 'D', 8)
                .Field("isspec", 'L', 1)
                .Field("total", 'N', 10)
                .Field("soft", 'M', 4)
                .Record("Ромашка", "42", "12345678901", "12.50", "20240315", "T", "3000000000", "1")
                .Deleted("Удалена", "1", "1", "1.00", "20240101", "T", "1", "0")
                .Record("Лютик", "", "", "", "", "N", "", "2")
                .Memos("[Разработчик]-[Программа]", "второй текст")
                .Write(DbfFile.NewFolder(), "registr");

            DataTable table = DbfHelper.ReadDBF(path);

            // The deleted record is dropped, so Rows[1] is the third record written.
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(typeof(string), table.Columns["name"].DataType);
            // Numeric fields without decimals map by width here: width 5 gives int and width 12
            // gives long. The share field, which has decimals, gives decimal.
            Assert.Equal(typeof(int), table.Columns["count"].DataType);
            Assert.Equal(typeof(long), table.Columns["big"].DataType);
            Assert.Equal(typeof(decimal), table.Columns["share"].DataType);
            Assert.Equal(typeof(DateTime), table.Columns["regdate"].DataType);
            Assert.Equal(typeof(bool), table.Columns["isspec"].DataType);

            DataRow first = table.Rows[0];
            // Character values come back padded to the field width, hence the Trim.
            Assert.Equal("Ромашка", first["name"].ToString().Trim());
            Assert.Equal(42, first["count"]);
            Assert.Equal(12345678901L, first["big"]);
            Assert.Equal(12.50m, first["share"]);
            Assert.Equal(new DateTime(2024, 3, 15), first["regdate"]);
            Assert.Equal(true, first["isspec"]);
            // 3000000000 is above int's range, and total, at width 10, is expected to read as
            // long.
            Assert.Equal(3000000000L, first["total"]);
            Assert.Equal("[Разработчик]-[Программа]", first["soft"]);

            DataRow blank = table.Rows[1];
            Assert.Equal("Лютик", blank["name"].ToString().Trim());
            // A blank numeric field gives 0, a blank date gives DBNull, and an "N" logical gives
            // false.
            Assert.Equal(0, blank["count"]);
            Assert.Equal(DBNull.Value, blank["regdate"]);
            Assert.Equal(false, blank["isspec"]);
            Assert.Equal("второй текст", blank["soft"]);
        }
    }
}
