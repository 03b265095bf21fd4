/*
 * Test builder that collects field definitions, records and memo texts through chained calls.
 * Write then lays them out as a .dbf, plus an .fpt when there are memos, in a folder that
 * NewFolder creates. NewFolder must run before Write, because it registers the code-page provider
 * that Encoding.GetEncoding(1251) needs on .NET Core. Records keep their values as given, and
 * values are matched to fields by position only at write time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AnketaVALDETO.Tests
{
    /// <summary>
    /// Writes a small FoxPro table: a 32-byte header, 32-byte field descriptors, 0x0D, then
    /// fixed-width records that start with a deletion flag (' ' or '*'); memo texts go to an .fpt
    /// file of 512-byte blocks beside it, and a memo field's value is its block number.
    /// </summary>
    internal sealed class DbfFile
    {
        /// <summary>
        /// Fields are kept in declaration order, and that order fixes each column's byte offset
        /// inside a record.
        /// </summary>
        private readonly List<(string Name, char Type, byte Length, byte Decimals)> _fields = new List<(string, char, byte, byte)>();
        private readonly List<(bool Deleted, string[] Values)> _records = new List<(bool, string[])>();
        private readonly List<string> _memos = new List<string>();

        public DbfFile Field(string name, char type, byte length, byte decimals = 0)
        {
            _fields.Add((name, type, length, decimals));
            return this;
        }

        /// <summary>
        /// Give one value per field, in field order. With fewer values, Write throws
        /// IndexOutOfRangeException.
        /// </summary>
        public DbfFile Record(params string[] values)
        {
            _records.Add((false, values));
            return this;
        }

        public DbfFile Deleted(params string[] values)
        {
            _records.Add((true, values));
            return this;
        }

        /// <summary>
        /// Texts go to memo blocks 1, 2 and so on in the order given, because block 0 is the
        /// header. A memo field value of "1" therefore points to the first text.
        /// </summary>
        public DbfFile Memos(params string[] texts)
        {
            _memos.AddRange(texts);
            return this;
        }

        public string Write(string folder, string table)
        {
            // Code page 1251 stores each Cyrillic character as one byte, so padded strings fill
            // exactly their declared width.
            Encoding cp1251 = Encoding.GetEncoding(1251);
            // The record length starts at 1 for the deletion flag; for example, fields of width 12
            // and 5 give 18.
            short recordLen = 1;
            foreach (var f in _fields) recordLen += f.Length;
            // The header is 32 bytes, plus 32 per field, plus the terminator; eight fields give 32
            // + 256 + 1 = 289.
            short headerLen = (short)(32 + 32 * _fields.Count + 1);
            string path = Path.Combine(folder, table + ".dbf");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write((byte)0x30);
                w.Write(new byte[] { 124, 1, 1 });
                // The count is a 4-byte little-endian int and includes deleted records.
                w.Write(_records.Count);
                w.Write(headerLen);
                w.Write(recordLen);
                w.Write(new byte[20]);
                foreach (var f in _fields)
                {
                    // The name is zero-padded to 11 bytes. A name longer than 11 ASCII bytes makes
                    // CopyTo throw.
                    byte[] name = new byte[11];
                    Encoding.ASCII.GetBytes(f.Name).CopyTo(name, 0);
                    w.Write(name);
                    w.Write((byte)f.Type);
                    // This writes an int, four zero bytes; with name 11, type 1, length 1,
                    // decimals 1 and reserved 14, the descriptor totals 32 bytes.
                    w.Write(0);
                    w.Write(f.Length);
                    w.Write(f.Decimals);
                    w.Write(new byte[14]);
                }
                // The terminator ends the descriptor array and is counted in headerLen.
                w.Write((byte)0x0D);
                foreach (var r in _records)
                {
                    w.Write((byte)(r.Deleted ? '*' : ' '));
                    for (int i = 0; i < _fields.Count; i++)
                    {
                        var f = _fields[i];
                        string v = r.Values[i] ?? string.Empty;
                        // A memo field writes its block number as a 4-byte binary int, whatever
                        // length was declared. Memo fields must therefore be declared with length
                        // 4, and their values must be numeric for int.Parse.
                        if (f.Type == 'M') { w.Write(int.Parse(v)); continue; }
                        // Numbers are right-aligned and everything else is left-aligned with
                        // spaces; "42" in an N field of width 5 becomes "   42". Substring then
                        // cuts off longer values.
                        v = f.Type == 'N' ? v.PadLeft(f.Length) : v.PadRight(f.Length);
                        w.Write(cp1251.GetBytes(v.Substring(0, f.Length)));
                    }
                }
                // 0x1A closes the table data.
                w.Write((byte)0x1A);
            }
            if (_memos.Count == 0) return path;
            using (BinaryWriter m = new BinaryWriter(File.Create(Path.ChangeExtension(path, ".fpt"))))
            {
                byte[] block = new byte[512];
                // Bytes 6–7 of the header hold the big-endian block size: 512 >> 8 = 2 in byte 6
                // and 0 in byte 7 give 0x0200.
                block[6] = 512 >> 8;
                m.Write(block);
                foreach (string text in _memos)
                {
                    block = new byte[512];
                    byte[] data = cp1251.GetBytes(text);
                    // The 8-byte block header holds a big-endian type, where 1 means text, and a
                    // big-endian length whose low byte is written in byte 7. The text must fit the
                    // 504 bytes left in the block, or CopyTo throws.
                    block[3] = 1;
                    block[7] = (byte)data.Length;
                    data.CopyTo(block, 8);
                    m.Write(block);
                }
            }
            return path;
        }

        public static string NewFolder()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            // A new GUID-named folder for each call keeps tests apart; nothing here deletes it.
            string folder = Path.Combine(Path.GetTempPath(), "anketa-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
