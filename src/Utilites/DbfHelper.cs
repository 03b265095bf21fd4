/*
 * Loads a dBASE/FoxPro-style table file into an in-memory DataTable, pulling memo text from a
 * companion .fpt file with the same base name when one exists. ReadDBF first collects every memo
 * into a dictionary keyed by block number through ReadFPT and GetMemo. It then marshals the fixed
 * header and the field descriptors, builds one typed column per field, and decodes each record's
 * fixed-width bytes into a row. Records flagged as deleted are skipped. RecordLoad reports
 * progress once per record, and text is decoded with code page 1251.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Valdeto.Anketa.Utilites
{
 	/// <summary>
 	/// Static-style helper: every member used for reading is static, and the only state shared
 	/// across calls is the RecordLoad subscriber list.
 	/// </summary>
 	class DbfHelper
	{
		/// <summary>
		/// Mirrors the 32-byte table header byte for byte thanks to Pack = 1; only numRecords,
		/// headerLen and recordLen drive the reading below.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct DBFHeader
		{
			public byte version;
			public byte updateYear;
			public byte updateMonth;
			public byte updateDay;
			public int numRecords;
			public short headerLen;
			public short recordLen;
			public short reserved1;
			public byte incompleteTrans;
			public byte encryptionFlag;
			public int reserved2;
			public long reserved3;
			public byte MDX;
			public byte language;
			public short reserved4;
		}

		/// <summary>
		/// One 32-byte field descriptor: an 11-byte ANSI name, a one-byte type code (char marshals
		/// as a single byte here), the width in fieldLen and the decimal places in count.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct FieldDescriptor
		{
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=11)]
			public string fieldName;
			public char fieldType;
			public int address;
			public byte fieldLen;
			public byte count;
			public byte flag;
			public int nextValue;
			public byte stepValue;
			public Int64 reserved1;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct MemoHeader
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] blockSignature;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] fieldLength;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] memoText;
		}

        /// <summary>
        /// The 512-byte memo file header; blockLength is stored big-endian and gives the block size
        /// used to address every memo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct FPTHeader
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] nextBlockID;

            public short reserved1;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] blockLength;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 504)]
            public byte[] reserved4;
        }

        public static class myData
        {
            public static int RecNo { get; set; }
            public static string Content { get; set; }
        }

        /// <summary>
        /// Progress callback receiving the 1-based record position and the header's record count.
        /// </summary>
        public delegate void LoadEventHandler(int current, int max);
        /// <summary>
        /// Raised by ReadDBF before each record is decoded, deleted ones included, so current runs
        /// from 1 to max.
        /// </summary>
        public static event LoadEventHandler RecordLoad;

        /// <summary>
        /// Returns an empty table with no columns when the file is missing; otherwise one column
        /// per field descriptor and one row per record not flagged as deleted. An unknown type code
        /// throws and no table is returned.
        /// </summary>
        public static DataTable ReadDBF(string dbfFile)
		{
            DataTable ret = new DataTable();

            if (!File.Exists(dbfFile))
            {
                return ret;
            }

            // Memos are loaded before the table is opened; when no .fpt file exists the dictionary
            // is empty and every memo cell becomes an empty string.
            Dictionary<int, string> Memos = ReadFPT(dbfFile);

            BinaryReader br = null;
            try
            {
                br = new BinaryReader(File.OpenRead(dbfFile));

                // The header bytes are pinned so PtrToStructure can copy them into the packed
                // struct; the handle is freed right after the copy.
                byte[] buffer = br.ReadBytes(Marshal.SizeOf(typeof(DBFHeader)));
                GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                DBFHeader header = (DBFHeader)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DBFHeader));
                handle.Free();

                ArrayList fieldList = new ArrayList();
                // Descriptors follow the header back to back until the 0x0D terminator byte, so
                // the count of fields comes from the file, not from headerLen.
                while (br.PeekChar() != 0x0D)
                {
                    buffer = br.ReadBytes(Marshal.SizeOf(typeof(FieldDescriptor)));
                    handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                    fieldList.Add(Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(FieldDescriptor)));
                    handle.Free();
                }

                br.BaseStream.Seek(header.headerLen + 1, SeekOrigin.Begin);
                // Only the first record is read here, past its deletion flag byte, to walk the
                // field widths while building columns; the bytes read below are not used for
                // typing.
                buffer = br.ReadBytes(header.recordLen);
                BinaryReader recordReader = new BinaryReader(new MemoryStream(buffer));

                DataColumn column = null;           
                foreach (FieldDescriptor field in fieldList)
                {
                    // Advances past this field's bytes so the reader stays aligned with the
                    // descriptor order.
                    recordReader.ReadBytes(field.fieldLen);

                    switch (field.fieldType)
                    {
                        case 'I':
                            column = new DataColumn(field.fieldName, typeof(Int32));
                            break;
                        case 'N':
                            // Numeric fields of 10 characters or more become Int64 because they
                            // can exceed Int32; any decimal places make the column Decimal
                            // whatever the width.
                            if (field.fieldLen >= 10)
                            {
                                if (field.count > 0)
                                {
                                    column = new DataColumn(field.fieldName, typeof(Decimal));
                                }
                                else
                                {
                                    column = new DataColumn(field.fieldName, typeof(Int64));
                                }
                            }
                            else
                            {
                                if (field.count > 0)
                                {
                                    column = new DataColumn(field.fieldName, typeof(Decimal));
                                }
                                else
                                {
                                    column = new DataColumn(field.fieldName, typeof(int));
                                }
                            }
                            break;
                        case 'C':
                            column = new DataColumn(field.fieldName, typeof(string));
                            break;
                        case 'M':
                            column = new DataColumn(field.fieldName, typeof(string));
                            break;
                        case 'T':
                            column = new DataColumn(field.fieldName, typeof(DateTime));
                            break;
                        case 'D':
                            column = new DataColumn(field.fieldName, typeof(DateTime));
                            break;
                        case 'L':
                            column = new DataColumn(field.fieldName, typeof(bool));
                            break;
                        case 'F':
                            column = new DataColumn(field.fieldName, typeof(Double));
                            break;
                        case 'B':
                            column = new DataColumn(field.fieldName, typeof(Double));
                            break;
                        default:
                            // Any type code outside I, N, C, M, T, D, L, F and B aborts the whole
                            // read; the message carries the offending code.
                            throw new Exception("#1: "+field.fieldType.ToString());
                    }

                    ret.Columns.Add(column);
                }

                // Records start exactly at headerLen; each is recordLen bytes and begins with a
                // one-byte deletion flag that is read before the fields.
                br.BaseStream.Seek(header.headerLen, SeekOrigin.Begin);
                for (int i = 0; i <= header.numRecords - 1; i++)
                {
                    if (RecordLoad!=null) RecordLoad(i+1, header.numRecords);

                    buffer = br.ReadBytes(header.recordLen);
                    recordReader = new BinaryReader(new MemoryStream(buffer));

                    // An asterisk in the flag byte marks a deleted record; it is skipped, but
                    // progress was already reported for it.
                    if (recordReader.ReadChar() == '*') continue;

                    // index tracks the column position, which matches fieldList order because
                    // columns were added in that same order.
                    int index = 0; 
                    DataRow row = ret.NewRow();

                    foreach (FieldDescriptor field in fieldList)
                    {
                        switch (field.fieldType)
                        {
                            case 'I':
                                // The field bytes are read as a little-endian 32-bit integer; the
                                // result is stored as a number through its string form.
                                string dd = BitConverter.ToInt32(recordReader.ReadBytes(field.fieldLen), 0).ToString();
                                if (IsNumber(dd))
                                {
                                    row[index] = int.Parse(dd);
                                }
                                else
                                {
                                    row[index] = 0;
                                }
                                break;
                            case 'N':
                                // Numeric text is space-padded ASCII; a value such as "  12.50"
                                // contains a dot and becomes decimal 12.50, while "   42" in a
                                // 10-wide field becomes Int64 and in a narrower field an int.
                                // Blank or non-numeric text stores 0.
                                string n = Encoding.GetEncoding(1251).GetString(recordReader.ReadBytes(field.fieldLen));

                                if (IsNumber(n))
                                {
                                    if (n.IndexOf(".") > -1)
                                    {
                                        row[index] = decimal.Parse(n, CultureInfo.InvariantCulture);
                                    }
                                    else if (field.fieldLen >= 10)
                                    {
                                        row[index] = Int64.Parse(n);
                                    }
                                    else
                                    {
                                        row[index] = int.Parse(n);
                                    }
                                }
                                else
                                {
                                    row[index] = 0;
                                }
                                break;
                            case 'C':
                                row[index] = Encoding.GetEncoding(1251).GetString(recordReader.ReadBytes(field.fieldLen));
                                break;
                            case 'M':
                                // The cell holds a little-endian block number; it is looked up
                                // among the blocks loaded from the memo file, and an unknown or
                                // zero block gives an empty string.
                                int mblock = BitConverter.ToInt32(recordReader.ReadBytes(field.fieldLen), 0);

                                if (Memos.ContainsKey(mblock))
                                {
                                    row[index] = Memos[mblock];
                                }
                                else
                                {
                                    row[index] = String.Empty;
                                }
                                break;
                            case 'D':
                                // Dates are eight characters, year, month and day in that order,
                                // read as 4, 2 and 2 bytes whatever fieldLen says.
                                string year = Encoding.GetEncoding(1251).GetString(recordReader.ReadBytes(4));
                                string month = Encoding.GetEncoding(1251).GetString(recordReader.ReadBytes(2));
                                string day = Encoding.GetEncoding(1251).GetString(recordReader.ReadBytes(2));
                                row[index] = DBNull.Value;
                                try
                                {
                                    // Blank dates and years of 1900 or earlier stay DBNull; an
                                    // impossible day or month makes the DateTime constructor
                                    // throw, which the empty catch turns into DBNull too.
                                    if (IsNumber(year) && IsNumber(month) && (IsNumber(day) && int.Parse(year) > 1900))
                                    {
                                        row[index] = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day));
                                    }
                                }
                                catch
                                {
                                }
                                break;
                            case 'T':
                                // A timestamp is two little-endian Int32 values, a Julian day
                                // number followed by milliseconds since midnight; multiplying by
                                // 10000 converts milliseconds to ticks.
                                long julian = recordReader.ReadInt32();
                                long timeTicks = recordReader.ReadInt32() * 10000L;
                                row[index] = DBNull.Value;
                                try
                                {
                                    row[index] = DbfHelper.JulianToDateTime(julian).AddTicks(timeTicks);
                                }
                                catch
                                {
                                }
                                break;
                            case 'L':
                                byte char1 = recordReader.ReadByte();
                                // Only bytes 89, 84 and 49 give true; every other byte, including
                                // a blank or an unset flag, gives false.
                                if (char1 == 89 || char1 == 84 || char1 == 49)
                                {
                                    row[index] = true;
                                }
                                else
                                {
                                    row[index] = false;
                                }
                                break;
                            case 'F':
                                string f = Encoding.GetEncoding(1251).GetString(recordReader.ReadBytes(field.fieldLen));
                                if (IsNumber(f))
                                {
                                    row[index] = double.Parse(f, CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    row[index] =0.0;
                                }
                                break;
                            case 'B':
                                // Binary doubles are taken as raw little-endian IEEE bytes; the
                                // field must be at least 8 bytes wide.
                                byte[] binary = recordReader.ReadBytes(field.fieldLen);
                                row[index] = BitConverter.ToDouble(binary, 0);
                                break;
                            default:
                                throw new Exception("#2: " + field.fieldType.ToString());
                        }

                        index++;
                    }

                    // The per-record reader is closed before the row is added; the row keeps the
                    // converted values, not the buffer.
                    recordReader.Close();

                    ret.Rows.Add(row);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (br != null) br.Close();
            }

            return ret;
		}

        /// <summary>
        /// Accepts only digits, '+', '-', '.' and spaces, and needs at least one digit, at most one
        /// dot and at most one sign. For example "  12.50" and "-7" pass, while "", "   " and
        /// "1.2.3" fail.
        /// </summary>
        private static bool IsNumber(string numberString)     
        {     
            char[] c=numberString.ToCharArray();
            int iDigitCount = 0;
            int iSepCount = 0;
            int iSpaceCount=0;
            int iSignCount = 0;

            foreach (char d in c)
            {
                if (d >= '0' && d <= '9')
                {
                    iDigitCount++;
                }
                else if (d == '+' || d == '-')
                {
                    iSignCount++;
                }
                else if (d == '.')
                {
                    iSepCount++;
                }
                else if (d == ' ')
                {
                    iSpaceCount++;
                }
                else
                {
                    return false;
                }
            }

            // Spaces are counted but not limited, so right- or left-padded values pass; int, Int64
            // and decimal parsing allow leading and trailing whitespace.
            if (iDigitCount > 0 && iSepCount < 2 )
                return (iSignCount < 2);

            return false;
        }

        /// <summary>
        /// Converts a Julian day number to a calendar date with integer floor arithmetic. Worked
        /// example: 2451545 gives p = 2520114, q = 68, r = 36465, s = 99, u = 337, v = 11, w = 1, x
        /// = 1, so month 1 and year 100 * 19 + 99 + 1 = 2000, that is 1 January 2000.
        /// </summary>
        private static DateTime JulianToDateTime(long lJDN)
        {
            double dJDN = Convert.ToDouble(lJDN);
            double p = dJDN + 68569;
            double q = Math.Floor(4 * p / 146097);
            double r = p - Math.Floor((146097 * q + 3) / 4);
            double s = Math.Floor(4000 * (r + 1) / 1461001);
            double u = r - Math.Floor(1461 * s / 4) + 31;
            double v = Math.Floor(80 * u / 2447);
            double w = u - Math.Floor(2447 * v / 80);
            double x = Math.Floor(v / 11);
            double m = v + 2 - 12 * x;
            double y = 100 * (q - 49) + s + x;

            return new DateTime(Convert.ToInt32(y), Convert.ToInt32(m), Convert.ToInt32(w));
        }

        /// <summary>
        /// Builds a map from memo block number to decoded text by walking the memo file block by
        /// block after its 512-byte header.
        /// </summary>
        private static Dictionary<int, string> ReadFPT(string dbfFile)
        {
            Dictionary<int, string> Memos = new Dictionary<int, string>();

            // The memo file must sit next to the table with the same base name and the .fpt
            // extension.
            string fptFile = Path.Combine(Path.GetDirectoryName(dbfFile), Path.GetFileNameWithoutExtension(dbfFile) + ".fpt");

           if(!File.Exists(fptFile))  return Memos;
            
            FileStream fs = null;
            BinaryReader br=null;
            
            try
            {
                using (fs = File.OpenRead(fptFile))
                {
                    br = new BinaryReader(fs);
                    FPTHeader header = ReadStruct<FPTHeader>(fs);

                    int i=1;

                    while (br.BaseStream.Position<br.BaseStream.Length)
                    {
                        // The header's block length is big-endian, so its two bytes are reversed
                        // before the little-endian BitConverter reads them.
                        int size = BitConverter.ToInt16(header.blockLength.Reverse().ToArray(), 0);
                        Memos.Add(i, GetMemo(fs,i,size));
                        // After a memo is read the stream sits at its end, and i advances to the
                        // first block boundary at or past that point. Example: with size 64, a
                        // memo at block 1 (offset 64) with an 8-byte prefix and 100 bytes of text
                        // ends at 172, so i moves 1, 2, 3 and the next memo is read from offset
                        // 192.
                        while (br.BaseStream.Position > size * (i ))
                        {
                            i++;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (br!=null) br.Close();
                if (fs!=null) {fs.Close();fs.Dispose();}  
            }

            return Memos;
        }

        /// <summary>
        /// Reads exactly the marshalled size of T from the current stream position and copies it
        /// into a new T through a pinned buffer; the stream is left just past the struct.
        /// </summary>
        public static T ReadStruct<T>(FileStream fs)
        {
            byte[] buffer = new byte[Marshal.SizeOf(typeof(T))];
            fs.Read(buffer, 0, Marshal.SizeOf(typeof(T)));
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            T ret = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            handle.Free();
            return ret;
        }

        /// <summary>
        /// Reads one memo whose block starts at blockNumber * blockSize, and leaves the stream
        /// positioned right after the memo text, which ReadFPT relies on to find the next block.
        /// </summary>
        public static string GetMemo(FileStream stream, int blockNumber, int blockSize)
        {
            byte[] bBlockLengthFpt = new byte[4];

            // Memo blocks are addressed in units of the header's block size from the start of the
            // file, and the 4 bytes skipped next are the block signature before the big-endian
            // length.
            stream.Seek(blockNumber * blockSize, SeekOrigin.Begin);

            stream.Seek(4, SeekOrigin.Current);

            stream.Read(bBlockLengthFpt, 0, 4);

            // The memo length is big-endian and counts only the text bytes that follow the 8-byte
            // prefix.
            int iBlockLength = BitConverter.ToInt32(bBlockLengthFpt.Reverse().ToArray(), 0);

            // The length is clamped to between zero and the bytes left in the file, so a corrupt
            // length yields a shorter or empty string instead of an oversized buffer.
            long remaining = Math.Max(0L, stream.Length - stream.Position);
            if (iBlockLength < 0)
            {
                iBlockLength = 0;
            }
            else if (iBlockLength > remaining)
            {
                iBlockLength = (int)remaining;
            }

            byte[] bMemo = new byte[iBlockLength];

            stream.Read(bMemo, 0, iBlockLength);
           
            return Encoding.GetEncoding(1251).GetString(bMemo);
        }

    }

    
}
