/*
 * Loads report files the user picks into the main window's _MainXTDD list. For each file it checks
 * the root element name, settles clashes with entries already listed, and finds the schema version
 * by validating against the XSD for that form in each version folder. It also has generic
 * XmlSerializer helpers and a string-to-enum extension. All list access goes through
 * Application.Current.MainWindow cast to MainWindow, so these methods need that window to be open.
 * The last-used folder is kept in Settings.PathXTDD.
 */
using System;
using System.Xml;
using System.Text;

using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;

using Valdeto.Anketa.Model;
using System.Windows;

using Valdeto.Anketa.ViewModel;

using Valdeto.Anketa.Common;
using Valdeto.Anketa.Properties;

namespace Valdeto.Anketa.Utilites
{
    public static class XTDDHelper
    {

        /// <summary>
        /// Root element names accepted as report forms. They must match the typeXTDD members other
        /// than None, because the name that passes this check is then parsed into that enum.
        /// </summary>
        public static string[] _XTDD = { "ОКУД0420401",
                                         "ОКУД0420404",
                                         "ОКУД0420405",
                                         "ОКУД0420407",
                                         "ОКУД0420411",
                                         "ОКУД0420415",
                                         "ОКУД0420418",
                                         "ОКУД0420420" };

        /// <summary>
        /// Opens DefineXTDD as a modal dialog owned by the main window when the list is empty, or
        /// always when _anyway is true. ShowDialog blocks until the dialog closes.
        /// </summary>
        public static void TestMainXTDD(bool _anyway = false)
        {
            if ((Application.Current.MainWindow as MainWindow)._MainXTDD.Count == 0 || _anyway)
            {
                DefineXTDD DTDD = new DefineXTDD() { Owner = Application.Current.MainWindow as MainWindow };
                DTDD.ShowDialog();
            }
        }

        /// <summary>
        /// Lets the user pick several .xtdd files and merges them into the main window's list. A
        /// file that cannot be read is reported and skipped, and the rest of the batch goes on.
        /// </summary>
        public static void InitXTDD()
        {
            Settings _settings = new Settings();
            try
            {
                using (System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog())
                {
                    openFileDialog.Filter = "Отчетность Банка России (*.xtdd)|*.xtdd";
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.InitialDirectory = _settings.PathXTDD;
                    openFileDialog.Multiselect = true;


                    if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // FileName is the first selected file; all files picked in one dialog
                        // share its folder, which becomes the next starting folder.
                        string _directory = Path.GetDirectoryName(openFileDialog.FileName);
                        _settings.PathXTDD = _directory;

                        foreach (string _filename in openFileDialog.FileNames)
                        {
                            if (File.Exists(_filename))
                            {
                                XTDD _oFile = new Model.XTDD();
                                XmlDocument doc = new XmlDocument();
                                // With no resolver, external DTDs and entities referenced by the
                                // file are not fetched.
                                doc.XmlResolver = null;
                                // An exception thrown anywhere else in the loop falls through to
                                // the empty outer catch, which ends the remaining files without
                                // any message.
                                try { doc.Load(_filename); }
                                catch (Exception _Exp) { MessageBox.Show("Не удалось прочитать файл " + _filename + Environment.NewLine + _Exp.Message); continue; }
                                // LocalName drops any namespace prefix, and Array.IndexOf compares
                                // exactly, so a root name differing only in case is skipped here
                                // even though ToEnum would accept it.
                                if (Array.IndexOf(_XTDD, doc.DocumentElement.LocalName) >= 0)
                                {
                                    // _sameFile is the index of an entry with the same path, _sameType
                                    // the index of one with the same form type. With duplicates, the
                                    // last match wins.
                                    int _sameFile = -1;
                                    int _sameType = -1;
                                    for (int i = 0; i < (Application.Current.MainWindow as MainWindow)._MainXTDD.Count; i++)
                                    {
                                        if ((Application.Current.MainWindow as MainWindow)._MainXTDD[i].File.Equals(_filename)) { _sameFile = i; }
                                        // Type is compared with the parsed root name, so a listed
                                        // entry whose Type is None never matches.
                                        if ((Application.Current.MainWindow as MainWindow)._MainXTDD[i].Type.Equals(doc.DocumentElement.LocalName.ToEnum<typeXTDD>())) { _sameType = i; }
                                    }
                                    // A path already in the list is ignored. The same form from
                                    // another path replaces the old entry only after the user
                                    // confirms, and the new file's version is then found anew.
                                    if (_sameFile < 0)
                                    {
                                        if (_sameType >= 0)
                                        {
                                            MessageBoxResult messageBoxResult = MessageBox.Show("В списке указанных ранее файлов пакета отчетности уже присутствует форма [" + doc.DocumentElement.LocalName + "]" + Environment.NewLine + "Вы уверены, что хотите заменить на новый файл?", "Предупреждение о замене файла", MessageBoxButton.YesNo, MessageBoxImage.Question);
                                            if (messageBoxResult == MessageBoxResult.Yes)
                                            {
                                                (Application.Current.MainWindow as MainWindow)._MainXTDD.RemoveAt(_sameType);
                                                // Clearing _sameType lets the next block add the new
                                                // file; if the user answers No it stays non-negative
                                                // and nothing is added. Only the entry at that one
                                                // index is removed.
                                                _sameType = -1;
                                            }
                                        }
                                        if (_sameType < 0)
                                        {
                                            if (doc.DocumentElement.LocalName.ToEnum<typeXTDD>() != typeXTDD.None)
                                            {
                                                _oFile.File = _filename;
                                                _oFile.Type = doc.DocumentElement.LocalName.ToEnum<typeXTDD>();
                                                // The oldest version is kept when no folder has the
                                                // XSD or no schema validates the file.
                                                _oFile.Version = versionXTDD.v_2015_05_06__1_2_89_0;
                                                // Enum.GetValues yields the members in declaration
                                                // order, and the loop stops at the first success. If
                                                // the file fails v_2015_05_06__1_2_89_0 but passes
                                                // v_2015_07_07__1_2_90_8, Version becomes the latter
                                                // and v_2015_09_02__1_2_91_2 is never tried.
                                                foreach (versionXTDD _v in Enum.GetValues(typeof(versionXTDD)))
                                                {
                                                    // Dropping bin\Debug\ or bin\Release\ lets a run
                                                    // from build output find the Xsd folder beside the
                                                    // project. For example, ...\Proj\bin\Debug\ gives
                                                    // ...\Proj\Xsd\2.16.3\v_2015_05_06__1_2_89_0\.
                                                    string _xsdPath = AppDomain.CurrentDomain.BaseDirectory.Replace("bin\\Debug\\", "").Replace("bin\\Release\\", "") + @"Xsd\2.16.3\" + _v + @"\";
                                                    string _xsdFile = "";

                                                    // A type with no case leaves _xsdFile empty, and
                                                    // File.Exists then fails, so that version is
                                                    // skipped.
                                                    switch (_oFile.Type)
                                                    {
                                                        case typeXTDD.ОКУД0420401: _xsdFile = _xsdPath + "ПУРЦБ_ОКУД0420401.xsd"; break;
                                                        case typeXTDD.ОКУД0420404: _xsdFile = _xsdPath + "ПУРЦБ_ОКУД0420404.xsd"; break;
                                                        case typeXTDD.ОКУД0420405: _xsdFile = _xsdPath + "ПУРЦБ_ОКУД0420405.xsd"; break;
                                                        case typeXTDD.ОКУД0420407: _xsdFile = _xsdPath + "ПУРЦБ_ОКУД0420407.xsd"; break;
                                                        case typeXTDD.ОКУД0420411: _xsdFile = _xsdPath + "ПУРЦБ_ОКУД0420411.xsd"; break;
                                                        case typeXTDD.ОКУД0420415: _xsdFile = _xsdPath + "ПУРЦБ_ОКУД0420415.xsd"; break;
                                                        case typeXTDD.ОКУД0420418: _xsdFile = _xsdPath + "ПУРЦБ_ОКУД0420418.xsd"; break;
                                                        case typeXTDD.ОКУД0420420: _xsdFile = _xsdPath + "ПУРЦБ_ОКУД0420420.xsd"; break;
                                                    }

                                                    if (File.Exists(_xsdFile) && File.Exists(_filename))
                                                    {
                                                        if (VerifyXsd(_xsdFile, _filename))
                                                        {
                                                            _oFile.Version = _v;
                                                            break;
                                                        }
                                                    }
                                                }

                                                (Application.Current.MainWindow as MainWindow)._MainXTDD.Add(_oFile);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns true only when the XML parses and reading it raises no validation event at all.
        /// Because warnings are reported too, a warning also gives false, as does any exception.
        /// sErr collects line-numbered messages, but only whether it is empty is used.
        /// </summary>
        public static bool VerifyXsd(string _xsdFile, string _xmlFile)
        {
            string sErr = "";
            try
            {
                XmlDocument xsdDoc = new XmlDocument();
                xsdDoc.XmlResolver = null;
                xsdDoc.Load(_xsdFile);

                XmlReaderSettings xrs = new XmlReaderSettings();
                xrs.ValidationType = ValidationType.Schema;
                // Inline schemas in the file are also applied, warnings reach the handler, and
                // key, unique and keyref constraints are checked.
                xrs.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
                xrs.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
                xrs.ValidationFlags |= XmlSchemaValidationFlags.ProcessIdentityConstraints;
                // With a handler attached, validation problems are collected instead of thrown, so
                // reading goes on to the end of the document.
                xrs.ValidationEventHandler += delegate (object s, ValidationEventArgs err)
                {
                    sErr += Environment.NewLine + "Строка " + err.Exception.LineNumber + ": " + err.Message;
                };
                xrs.IgnoreWhitespace = false;
                xrs.ConformanceLevel = ConformanceLevel.Document;

                // The schema is read with no validation callback, so a schema that fails to read
                // throws and is caught as false.
                XmlSchema Scheme = XmlSchema.Read(new StringReader(xsdDoc.OuterXml), null); xrs.Schemas.Add(Scheme);
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    try
                    {
                        // The file is decoded as UTF-8 and passed in through a StringReader, so
                        // its encoding declaration does not choose the decoding. The empty loop
                        // reads every node, which is what drives validation; malformed XML throws
                        // and returns false.
                        using (XmlReader vr = XmlReader.Create(new StringReader(File.ReadAllText(_xmlFile, Encoding.UTF8)), xrs))
                        {
                            while (vr.Read())
                            {
                            }
                        }
                    }
                    catch { return false; }
                    if (sErr.Length == 0) { return true; }
                    else { return false; }
                }
                catch { return false; }
            }
            catch { return false; }
        }

        /// <summary>
        /// Parses a member name, ignoring case by default. Null, empty or unknown names fall back
        /// to the member named None. For typeXTDD, "окуд0420405" gives ОКУД0420405 and "X" gives
        /// None. A numeric string is taken as the underlying value, so "3" also gives ОКУД0420405.
        /// If T has no None member, the second Parse throws to the caller.
        /// </summary>
        public static T ToEnum<T>(this string value, bool ignoreCase = true)
        {
            try
            {
                return (T)Enum.Parse(typeof(T), value, ignoreCase);
            }
            catch
            {
                return (T)Enum.Parse(typeof(T), "None", ignoreCase);
            }
        }


        /// <summary>
        /// Writes a fixed XML sample to a new temporary file, reads it through ReadXML into a
        /// Model.Test and deletes the file.
        /// </summary>
        public static void TestModelXTDD()
        {
            string _xmlFile = @"<Test><Name>111</Name><FullName>222</FullName><ShortName>333</ShortName></Test>";

            Model.Test t = new Model.Test();
            string _path = Path.GetTempFileName();
            File.WriteAllText(_path, _xmlFile);
            t = ReadXML(_path, t) as Model.Test;
            File.Delete(_path);
        }

        /// <summary>
        /// Serializes the object by its runtime type into memory and reloads the result as a
        /// document. Position must be reset to 0, or Load would start reading at the end of the
        /// stream. A null _model throws at GetType.
        /// </summary>
        public static string CreateXML(object _model)
        {
            XmlDocument doc = new XmlDocument();
            XmlSerializer serializer = new XmlSerializer(_model.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, _model);
                stream.Position = 0;
                doc.Load(stream);
                return doc.InnerXml;
            }
        }

        /// <summary>
        /// Returns a new object deserialized from the file, or null on any failure; the passed
        /// instance only supplies the type. Every "av:" substring in the whole text is removed
        /// before deserializing, including inside text values.
        /// </summary>
        public static object ReadXML(string _xmlFile, object _model)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string _xmlString = "";
            try
            {
                doc.Load(_xmlFile);
                XmlSerializer xmlSerializer = new XmlSerializer(_model.GetType());
                _xmlString = doc.OuterXml;
                _xmlString = _xmlString.Replace("av:", "");
                _model = xmlSerializer.Deserialize(new StringReader(_xmlString));
            }
            catch { _model = null; }

            return _model;
        }

    }
}
