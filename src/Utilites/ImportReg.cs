/*
 * Builds a fresh AnketaRCB from a DataSet whose tables are named after sections of the form,
 * through the public Import method. Import resets the two shared fields. Only when a "registr"
 * table exists does it mark the result as a Registrator and fill the single-row sections (Registr,
 * RatingReg, Period, GeneralInfo) from the first row of that table. Those four setters walk the
 * target object's properties through TypeDescriptor, copy same-named columns, special-case the
 * names that differ, and gather per-property errors into one MessageBox per section. Each
 * remaining setter runs only when its table is present, turns every row into a new model object
 * and appends it to a collection on the result; none of them catches exceptions, so one bad cell
 * stops the import.
 */
using System;
using System.Linq;

using System.Windows;
using System.Data;
using System.ComponentModel;

using Valdeto.Anketa.Model;
using License = Valdeto.Anketa.Model.License;

namespace Valdeto.Anketa.Utilites
{
    /// <summary>
    /// Working state lives in two public fields that every setter reads and writes, so a second
    /// Import call on the same instance replaces both; the object returned by the earlier call
    /// stays with its caller but is no longer held here.
    /// </summary>
    public class ImportReg
    {
        //Заполняемая модель
        public AnketaRCB _Anketa;
        //Класс со всеми таблицами
        public DataSet _dsMain;

        //главная функция
        public AnketaRCB Import(TypeRCB _type, DataSet _ds)
        {
            // Every setter reads its tables through this field, so it must be assigned before any
            // of them runs.
            _dsMain = _ds; //save ds
            // A new model is made on each call; sections that no table fills keep whatever
            // NewAnketa put in them.
            _Anketa = NewAnketaRCB.NewAnketa(); //заполняемая модель

            // Without a "registr" table nothing else is read, even if other tables are present,
            // and the model comes back exactly as NewAnketa built it, with Type not set here.
            if (_dsMain.Tables.Contains("registr"))
            {
                _Anketa.Type = TypeRCB.Registrator;
                
                // These four always run once "registr" exists, and all read its row 0. With an
                // empty table they copy nothing, apart from RatingReg's currency, which falls back
                // to RUR, and GeneralInfo's board list, which is read from its own table.
                SetRegistr();
                SetRatingReg();

                SetPeriod();
              
                SetGeneralInfo();

                // Each presence check keeps a missing table from being indexed. Every setter below
                // writes only its own collection, so the call order matters only in that an
                // exception in one setter skips all the ones after it.
                if (_dsMain.Tables.Contains("filials")) { SetFilial(); }
                if (_dsMain.Tables.Contains("license")) { SetLicense(); }                
                
                if (_dsMain.Tables.Contains("emitent")) { SetEmitent(); }
                if (_dsMain.Tables.Contains("reestr")) { SetReestr(); }
                
                if (_dsMain.Tables.Contains("tagent")) { SetTagent(); }
                if (_dsMain.Tables.Contains("talist")) { SetTagentEmitent(); }

                if (_dsMain.Tables.Contains("nominal")) { SetNominal(); }
                if (_dsMain.Tables.Contains("ndlist")) { SetNominalEmitent(); }

                if (_dsMain.Tables.Contains("insur")) { SetInsur(); }
            }
            // Returned even when no section was filled.
            return _Anketa;
        }
        //автоматическое сопоставление колонок
        //так как все названия полей совпадают (кроме нескольких), то в цикле устанавливаю их
        private void SetRegistr()
        {
            // Collects one line per failing property, in the form "Name :: error". The loop keeps
            // going after a failure, so one bad column costs only that property.
            String _Message = "";
            DataTable _dt = _dsMain.Tables["registr"];
            // Properties are matched to columns by DisplayName, which is the property name unless
            // a DisplayName attribute sets another. A property with no column of that name throws
            // ArgumentException inside the try and is reported.
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(_Anketa.Registr))
            {
                // The row check sits inside the loop, so with zero rows every property is skipped
                // and no message appears.
                if (_dt.Rows.Count > 0)
                {
                    try
                    {
                        switch (descriptor.DisplayName)
                        {
                            case "Soft":
                                // The soft cell holds one program per line. RemoveEmptyEntries
                                // drops blank lines, including those left by a trailing newline.
                                String s1 = _dt.Rows[0]["soft"].ToString().Trim();
                                string[] softs = s1.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                                foreach (string soft in softs)
                                {
                                    // Collapses runs of spaces and removes the spaces around the
                                    // dashes, so the separator becomes exactly "]-[". Example:
                                    // "[Dev] - [App]-[N1]-[D1]" becomes "[Dev]-[App]-[N1]-[D1]",
                                    // which splits into "[Dev", "App", "N1" and "D1]"; the
                                    // leftover outer brackets are stripped below.
                                    String s = soft.Replace("    "," ").Replace("   ", " ").Replace("  ", " ").Replace("] -","]-").Replace("- [","-[");
                                    string[] strs = s.Split(new string[] { "]-[" }, StringSplitOptions.None);
                                    // A line that does not split into exactly four parts, such as
                                    // one with only three bracketed fields, is skipped without any
                                    // message.
                                    if (strs.Length == 4)
                                    {
                                        Software _Soft = new Software();
                                        _Soft.Developer = strs[0].Replace("[","").Replace("]", "").Trim();
                                        _Soft.Soft = strs[1].Replace("[", "").Replace("]", "").Trim();
                                        _Soft.CertNumber = strs[2].Replace("[", "").Replace("]", "").Trim();
                                        _Soft.CertDate = strs[3].Replace("[", "").Replace("]", "").Trim();
                                        // Soft is filled only by this append and never through
                                        // SetValue, so the collection must already exist on the
                                        // Registr object.
                                        _Anketa.Registr.Soft.Add(_Soft);
                                    }
                                }
                                break;
                            case "phone":
                                // The property and column names differ here: property phone reads
                                // column phones.
                                descriptor.SetValue(_Anketa.Registr, _dt.Rows[0]["phones"].ToString().Trim());
                                break;
                            case "quarter":
                                // Copied raw, so the cell's type must already match the property;
                                // a mismatch throws and is reported.
                                descriptor.SetValue(_Anketa.Registr, _dt.Rows[0]["quartal"]);
                                break;
                            default:
                                // Strings are trimmed, and DBNull turns into empty text on this
                                // path. Any other property type gets the raw cell, so DBNull or a
                                // cell of a different type makes SetValue throw, and the failure
                                // lands in the catch.
                                if (descriptor.PropertyType == typeof(String)) { descriptor.SetValue(_Anketa.Registr, _dt.Rows[0][descriptor.DisplayName].ToString().Trim()); }
                                else { descriptor.SetValue(_Anketa.Registr, _dt.Rows[0][descriptor.DisplayName]); }
                                
                                break;
                        }
                    }
                    catch (Exception _Exp)
                    {
                        if (_Message.Length > 0) { _Message += Environment.NewLine; }
                        _Message += descriptor.DisplayName + " :: " + _Exp.Message;
                    }
                }
            }
            // One box per section, shown only if something failed, so a single Import can show up
            // to four boxes.
            if (_Message.Length > 0) { MessageBox.Show(_Message); }
        }
        /// <summary>
        /// This fills RatingReg from the same first "registr" row. Counts and shares are read as
        /// decimal and flags as bool, then converted to the property's type, and a failed
        /// conversion is reported per property.
        /// </summary>
        private void SetRatingReg()
        {
            // Uses the same per-property loop, row check and error collection as SetRegistr,
            // applied to the RatingReg object.
            String _Message = "";
            DataTable _dt = _dsMain.Tables["registr"];
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(_Anketa.RatingReg))
            {
                if (_dt.Rows.Count > 0)
                {
                    try
                    {
                        switch (descriptor.DisplayName)
                        {
                            // Going through decimal first lets integer cells of any width, or
                            // numeric text, reach int, long or decimal properties. A fractional
                            // value headed for an integer property is rounded to the nearest whole
                            // number, with halves going to the even one, so 2.5 becomes 2. A
                            // DBNull cell throws InvalidCastException and is reported.
                            case "NumEmitent": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "NumNominal": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "NumOperNominal": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "NumRereg": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "NumReregOther": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "NumOperOther": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "PartOperDay": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "NumOperTransfer": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "NumOperEmitent": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "NumFilial": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "NumRegion": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;

                            // Whatever is copied here is overwritten after the loop by the value
                            // derived from the insurusd and insureuro columns.
                            case "CurrencyID":
                                //USD
                                //EUR
                                //RUR
                                descriptor.SetValue(_Anketa.RatingReg, _dt.Rows[0][descriptor.DisplayName].ToString());
                                break;

                            case "NumPerson": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "PartPersonAttestate": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "PartPersonQuality": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToDecimal(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;

                            // ToBoolean maps a numeric cell to true when it is nonzero. A text
                            // cell must read True or False; any other text raises FormatException,
                            // which is reported.
                            case "IsStandart": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsAdr": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsPif": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsCreditor": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsIpoteka": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsPerson": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsRisk": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsProcedure": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsSpecComitet": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsAudit": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;

                            case "IsMonitoringRisk": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsInsurVALDETO": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsCompSchema": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;

                            case "IsCertEdo": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsPsed": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsEdoCD": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;
                            case "IsCertSoft": descriptor.SetValue(_Anketa.RatingReg, Convert.ChangeType(Convert.ToBoolean(_dt.Rows[0][descriptor.DisplayName]), descriptor.PropertyType)); break;

                            default:
                                // Any property not listed above falls back to the same
                                // name-matched copy used in SetRegistr.
                                if (descriptor.PropertyType == typeof(String)) { descriptor.SetValue(_Anketa.RatingReg, _dt.Rows[0][descriptor.DisplayName].ToString().Trim()); }
                                else { descriptor.SetValue(_Anketa.RatingReg, _dt.Rows[0][descriptor.DisplayName]); }
                                break;
                        }
                    }
                    catch (Exception _Exp)
                    {
                        if (_Message.Length > 0) { _Message += Environment.NewLine; }
                        _Message += descriptor.DisplayName + " :: " + _Exp.Message;
                    }
                }
            }
            // Currency is decided from two flag columns, and USD wins when both are set. With no
            // rows, or with neither flag set, it stays RUR. Example: insurusd 0 and insureuro 1
            // give EUR. The test compares text, so only a cell whose text is exactly "1" counts.
            _Anketa.RatingReg.CurrencyID = "RUR";
            if (_dt.Rows.Count > 0)
            {
                // These two lookups sit outside the try, so a missing column here throws out of
                // Import instead of being listed in the message.
                if (_dt.Rows[0]["insurusd"].ToString().Equals("1")) { _Anketa.RatingReg.CurrencyID = "USD"; }
                else if (_dt.Rows[0]["insureuro"].ToString().Equals("1")) { _Anketa.RatingReg.CurrencyID = "EUR"; }
            }

            if (_Message.Length > 0) { MessageBox.Show(_Message); }
        }
        /// <summary>
        /// Fills Period from the first "registr" row with the same loop and error reporting as
        /// SetRegistr, and with the same phone and quarter column renames.
        /// </summary>
        private void SetPeriod()
        {
            String _Message = "";
            DataTable _dt = _dsMain.Tables["registr"];
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(_Anketa.Period))
            {
                if (_dt.Rows.Count > 0)
                {
                    try
                    {
                        switch (descriptor.DisplayName)
                        {
                            // ID comes from company_id parsed as text, so an empty or DBNull cell
                            // becomes "" and fails with FormatException, which is reported like
                            // any other property.
                            case "ID": descriptor.SetValue(_Anketa.Period, Convert.ToInt32(_dt.Rows[0]["company_id"].ToString().Trim())); break;
                            case "phone": descriptor.SetValue(_Anketa.Period, _dt.Rows[0]["phones"].ToString().Trim()); break;
                            case "quarter": descriptor.SetValue(_Anketa.Period, _dt.Rows[0]["quartal"]); break;
                            default:
                                if (descriptor.PropertyType == typeof(String)) { descriptor.SetValue(_Anketa.Period, _dt.Rows[0][descriptor.DisplayName].ToString().Trim()); }
                                else { descriptor.SetValue(_Anketa.Period, _dt.Rows[0][descriptor.DisplayName]); }
                                break;
                        }
                    }
                    catch (Exception _Exp)
                    {
                        if (_Message.Length > 0) { _Message += Environment.NewLine; }
                        _Message += descriptor.DisplayName + " :: " + _Exp.Message;
                    }
                }
            }
            if (_Message.Length > 0) { MessageBox.Show(_Message); }
        }
        /// <summary>
        /// Fills GeneralInfo from the first "registr" row, then appends the board members from a
        /// separate "colleg" table.
        /// </summary>
        private void SetGeneralInfo()
        {
            String _Message = "";
            DataTable _dt = _dsMain.Tables["registr"];
            // Here the row check wraps the whole loop rather than sitting inside it; the result is
            // the same, and nothing is copied from an empty table.
            if (_dt.Rows.Count > 0)
            {
                foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(_Anketa.GeneralInfo))
                {
                    try
                    {
                        switch (descriptor.DisplayName)
                        {
                            case "regdate":
                                // The cast needs a DateTime cell; a date stored as text throws
                                // InvalidCastException and is reported. The stored value is text
                                // with a two-digit day, a two-digit month and a four-digit year,
                                // separated by dots.
                                if (_dt.Rows[0]["regdate"] != System.DBNull.Value) { descriptor.SetValue(_Anketa.GeneralInfo, ((DateTime)_dt.Rows[0]["regdate"]).ToString("dd.MM.yyyy")); }
                                else { descriptor.SetValue(_Anketa.GeneralInfo, "");  }
                                break;
                            case "position":
                                _Anketa.GeneralInfo.position = _dt.Rows[0]["dirposit"].ToString().Trim();
                                break;
                            case "AddressPost":
                                // The address parts are written into the AddressPost object
                                // already on GeneralInfo. The region cell goes through text and
                                // int before ConverterHelper.ToRegionID, so an empty region cell
                                // throws first and the index, city and address of this block are
                                // left unset.
                                _Anketa.GeneralInfo.AddressPost.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[0]["region_id"].ToString())); 
                                _Anketa.GeneralInfo.AddressPost.Index = _dt.Rows[0]["postindex"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressPost.City = _dt.Rows[0]["city"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressPost.Address = _dt.Rows[0]["address"].ToString().Trim();
                                break;
                            // Same layout as the postal address, using the columns with suffix f;
                            // the legal address below uses suffix l.
                            case "AddressFact":
                                _Anketa.GeneralInfo.AddressFact.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[0]["regionf_id"].ToString()));
                                _Anketa.GeneralInfo.AddressFact.Index = _dt.Rows[0]["postindexf"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressFact.City = _dt.Rows[0]["cityf"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressFact.Address = _dt.Rows[0]["addressf"].ToString().Trim();
                                break;
                            case "AddressLegal":
                                _Anketa.GeneralInfo.AddressLegal.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[0]["regionl_id"].ToString()));
                                _Anketa.GeneralInfo.AddressLegal.Index = _dt.Rows[0]["postindexl"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressLegal.City = _dt.Rows[0]["cityl"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressLegal.Address = _dt.Rows[0]["addressl"].ToString().Trim();
                                break;
                            // GeneralInfo takes addcontact from its own column, while the list
                            // sections below set it to empty text.
                            case "Contact":
                                _Anketa.GeneralInfo.Contact.Phone = _dt.Rows[0]["phone"].ToString().Trim();
                                _Anketa.GeneralInfo.Contact.Fax = _dt.Rows[0]["fax"].ToString().Trim();
                                _Anketa.GeneralInfo.Contact.Email = _dt.Rows[0]["email"].ToString().Trim();
                                _Anketa.GeneralInfo.Contact.Internet = _dt.Rows[0]["internet"].ToString().Trim();
                                _Anketa.GeneralInfo.Contact.AddContact = _dt.Rows[0]["addcontact"].ToString().Trim();
                                break;
                            default:
                                // Colleg is skipped because the colleg table below fills it. The
                                // string test runs first, so this branch matters only for a
                                // non-string Colleg property.
                                if (descriptor.PropertyType == typeof(String)) { descriptor.SetValue(_Anketa.GeneralInfo, _dt.Rows[0][descriptor.DisplayName].ToString().Trim()); }
                                else if (descriptor.DisplayName.Equals("Colleg")) { }
                                else { descriptor.SetValue(_Anketa.GeneralInfo, _dt.Rows[0][descriptor.DisplayName]); }
                                break;
                        }
                    }
                    catch (Exception _Exp)
                    {
                        if (_Message.Length > 0) { _Message += Environment.NewLine; }
                        // Messages from this section also carry the table name, giving "registr ::
                        // Name :: error".
                        _Message += _dt.TableName + " :: " + descriptor.DisplayName + " :: " + _Exp.Message;
                    }
                }
            }

            // The indexer returns null for a missing table, hence the null check. This part runs
            // even when "registr" has no rows, and it appends the rows in table order.
            _dt = _dsMain.Tables["colleg"];
            if (_dt != null && _dt.Rows.Count > 0)
            {
                Colleg _Colleg;
                for(int i=0; i<_dt.Rows.Count; i++)
                {
                    _Colleg = new Colleg();
                    // These reads sit outside any try, so a missing fio or position column throws
                    // out of Import before the message box below is shown.
                    _Colleg.Fio = _dt.Rows[i]["fio"].ToString().Trim();
                    _Colleg.Position = _dt.Rows[i]["position"].ToString().Trim();
                    _Anketa.GeneralInfo.Colleg.Add(_Colleg);
                }
            }
            if (_Message.Length > 0) { MessageBox.Show(_Message); }
        }
        /// <summary>
        /// Turns each "filials" row into a Filial with its own freshly created address and contact
        /// objects, so no two branches share them.
        /// </summary>
        private void SetFilial()
        {
            DataTable _dt = _dsMain.Tables["filials"];
            if (_dt != null && _dt.Rows.Count > 0)
            {
                for(int i=0; i<_dt.Rows.Count; i++)
                {
                    Filial _Filial = new Filial();
                    _Filial.AddressPost=new AddressFull();
                    _Filial.AddressFact = new AddressFull();
                    _Filial.AddressLegal = new AddressFull();
                    _Filial.Contact = new Contact();
                    
                    // Numeric columns go through ToString before parsing, so a DBNull cell becomes
                    // "" and Convert.ToInt32 throws FormatException. Nothing here catches it, so
                    // Import stops and the later sections stay unread.
                    _Filial.id = System.Convert.ToInt32(_dt.Rows[i]["id"].ToString());
                    _Filial.company_id = System.Convert.ToInt32(_dt.Rows[i]["company_id"].ToString());
                    _Filial.filial_id = System.Convert.ToInt32(_dt.Rows[i]["filial_id"].ToString());
                    _Filial.company = _dt.Rows[i]["company"].ToString().Trim();
                    _Filial.filname = _dt.Rows[i]["filname"].ToString().Trim();
                    _Filial.name = _dt.Rows[i]["name"].ToString().Trim();
                    _Filial.director = _dt.Rows[i]["director"].ToString().Trim();
                    _Filial.reregfil = System.Convert.ToInt32(_dt.Rows[i]["reregfil"].ToString());
                    _Filial.addinfo = _dt.Rows[i]["addinfo"].ToString().Trim();

                    // The region, index, city and address columns follow the same pattern as in
                    // GeneralInfo: no suffix for AddressPost, f for AddressFact and l for
                    // AddressLegal.
                    _Filial.AddressPost.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["region_id"].ToString()));
                    _Filial.AddressPost.Index = _dt.Rows[i]["postindex"].ToString().Trim();
                    _Filial.AddressPost.City = _dt.Rows[i]["city"].ToString().Trim();
                    _Filial.AddressPost.Address = _dt.Rows[i]["address"].ToString().Trim();

                    _Filial.AddressFact.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["regionf_id"].ToString()));
                    _Filial.AddressFact.Index = _dt.Rows[i]["postindexf"].ToString().Trim();
                    _Filial.AddressFact.City = _dt.Rows[i]["cityf"].ToString().Trim();
                    _Filial.AddressFact.Address = _dt.Rows[i]["addressf"].ToString().Trim();

                    _Filial.AddressLegal.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["regionl_id"].ToString()));
                    _Filial.AddressLegal.Index = _dt.Rows[i]["postindexl"].ToString().Trim();
                    _Filial.AddressLegal.City = _dt.Rows[i]["cityl"].ToString().Trim();
                    _Filial.AddressLegal.Address = _dt.Rows[i]["addressl"].ToString().Trim();

                    _Filial.Contact.Phone = _dt.Rows[i]["phone"].ToString().Trim();
                    _Filial.Contact.Fax = _dt.Rows[i]["fax"].ToString().Trim();
                    _Filial.Contact.Email = _dt.Rows[i]["email"].ToString().Trim();
                    _Filial.Contact.Internet = _dt.Rows[i]["internet"].ToString().Trim();
                    // Branch rows carry no addcontact column, so it is set to empty text.
                    _Filial.Contact.AddContact = "";

                    // Rows are appended in the table's row order.
                    _Anketa.Filial.Add(_Filial);
                    
                }
            }
        }
        /// <summary>
        /// Reads every "license" row into a License tagged as a registrar license.
        /// </summary>
        private void SetLicense()
        {
            DataTable _dt = _dsMain.Tables["license"];
            if (_dt != null && _dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    License _License = new License();
                    _License.CompanyID = System.Convert.ToInt32(_dt.Rows[i]["company_id"].ToString());
                    _License.Number = _dt.Rows[i]["number"].ToString().Trim();
                    // A DBNull date becomes empty text. Otherwise the cell must hold a DateTime,
                    // which is formatted as a two-digit day, a two-digit month and a four-digit
                    // year.
                    if (_dt.Rows[i]["date"] == System.DBNull.Value)
                    {
                        _License.Date = "";
                    }
                    else
                    {
                        _License.Date = ((DateTime)_dt.Rows[i]["date"]).ToString("dd.MM.yyyy");
                    }
                    // Unlimit is parsed from trimmed text, so an empty or non-numeric cell throws
                    // out of Import.
                    _License.Unlimit = System.Convert.ToInt32(_dt.Rows[i]["unlimit"].ToString().Trim());
                    if (_dt.Rows[i]["dateend"] == System.DBNull.Value)
                    {
                        _License.DateEnd = "";
                    }
                    else
                    {
                        _License.DateEnd = ((DateTime)_dt.Rows[i]["dateend"]).ToString("dd.MM.yyyy");
                    }
                    // Every license imported here gets the Reg type, whatever the row contains.
                    _License.Type = LicenseRCB.Reg;

                    _Anketa.License.Add(_License);
                }
            }
        }

        /// <summary>
        /// Turns each "emitent" row into an Emitent with its own address and contact objects,
        /// following the same column layout as SetFilial plus identity, contract and flag columns.
        /// </summary>
        private void SetEmitent()
        {
            DataTable _dt = _dsMain.Tables["emitent"];
            if (_dt != null && _dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    Emitent _Emitent = new Emitent();
                    _Emitent.AddressPost=new AddressFull();
                    _Emitent.AddressFact = new AddressFull();
                    _Emitent.AddressLegal = new AddressFull();
                    _Emitent.Contact = new Contact();
                    
                    _Emitent.id = System.Convert.ToInt32(_dt.Rows[i]["id"].ToString());
                    _Emitent.company_id = System.Convert.ToInt32(_dt.Rows[i]["company_id"].ToString());
                    _Emitent.factory_id = System.Convert.ToInt32(_dt.Rows[i]["factory_id"].ToString());
                    _Emitent.reg_id = System.Convert.ToInt32(_dt.Rows[i]["reg_id"].ToString());
                    _Emitent.comp_id = System.Convert.ToInt32(_dt.Rows[i]["comp_id"].ToString());
                    _Emitent.factory = _dt.Rows[i]["factory"].ToString().Trim();
                    _Emitent.fullname = _dt.Rows[i]["fullname"].ToString().Trim();
                    _Emitent.shortname = _dt.Rows[i]["shortname"].ToString().Trim();
                    _Emitent.inn = _dt.Rows[i]["inn"].ToString().Trim();
                    _Emitent.ogrn = _dt.Rows[i]["ogrn"].ToString().Trim();
                    _Emitent.rts = _dt.Rows[i]["rts"].ToString().Trim();
                    
                    // The holder counts are parsed as Int64, so values above the int range fit
                    // here. The ids above use Int32 and would throw OverflowException for such
                    // values.
                    _Emitent.numlord = System.Convert.ToInt64(_dt.Rows[i]["numlord"].ToString());
                    
                    _Emitent.numallface = System.Convert.ToInt64(_dt.Rows[i]["numallface"].ToString());
                    // fedcb is parsed by ConverterHelper.ToDecimal rather than Convert, so that
                    // helper's rules decide how its text is read.
                    _Emitent.fedcb = ConverterHelper.ToDecimal(_dt.Rows[i]["fedcb"].ToString());
                    _Emitent.director = _dt.Rows[i]["director"].ToString().Trim();
                    _Emitent.position = _dt.Rows[i]["position"].ToString().Trim();
                    _Emitent.okpo = _dt.Rows[i]["okpo"].ToString().Trim();
                    _Emitent.kfs = _dt.Rows[i]["kfs"].ToString().Trim();
                    _Emitent.kopf = _dt.Rows[i]["kopf"].ToString().Trim();
                    _Emitent.okonh = _dt.Rows[i]["okonh"].ToString().Trim();
                    _Emitent.sector = _dt.Rows[i]["sector"].ToString().Trim();
                    _Emitent.act = _dt.Rows[i]["act"].ToString().Trim();
                    _Emitent.pactnum = _dt.Rows[i]["pactnum"].ToString().Trim();
                    // pactdate and actdate follow the same rule as the license dates: DBNull
                    // becomes empty text, and any other cell must be a DateTime.
                    if (_dt.Rows[i]["pactdate"] == System.DBNull.Value)
                    {
                        _Emitent.pactdate = "";
                    }
                    else
                    {
                        _Emitent.pactdate = ((DateTime)_dt.Rows[i]["pactdate"]).ToString("dd.MM.yyyy");
                    }
                    
                    
                    _Emitent.actnum = _dt.Rows[i]["actnum"].ToString().Trim();
                    if (_dt.Rows[i]["actdate"] == System.DBNull.Value)
                    {
                        _Emitent.actdate = "";
                    }
                    else
                    {
                        _Emitent.actdate = ((DateTime)_dt.Rows[i]["actdate"]).ToString("dd.MM.yyyy");
                    }
                    
                    _Emitent.AddressPost.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["region_id"].ToString()));
                    _Emitent.AddressPost.Index = _dt.Rows[i]["postindex"].ToString().Trim();
                    _Emitent.AddressPost.City = _dt.Rows[i]["city"].ToString().Trim();
                    _Emitent.AddressPost.Address = _dt.Rows[i]["address"].ToString().Trim();

                    _Emitent.AddressFact.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["regionf_id"].ToString()));
                    _Emitent.AddressFact.Index = _dt.Rows[i]["postindexf"].ToString().Trim();
                    _Emitent.AddressFact.City = _dt.Rows[i]["cityf"].ToString().Trim();
                    _Emitent.AddressFact.Address = _dt.Rows[i]["addressf"].ToString().Trim();

                    _Emitent.AddressLegal.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["regionl_id"].ToString()));
                    _Emitent.AddressLegal.Index = _dt.Rows[i]["postindexl"].ToString().Trim();
                    _Emitent.AddressLegal.City = _dt.Rows[i]["cityl"].ToString().Trim();
                    _Emitent.AddressLegal.Address = _dt.Rows[i]["addressl"].ToString().Trim();

                    _Emitent.Contact.Phone = _dt.Rows[i]["phone"].ToString().Trim();
                    _Emitent.Contact.Fax = _dt.Rows[i]["fax"].ToString().Trim();
                    _Emitent.Contact.Email = _dt.Rows[i]["email"].ToString().Trim();
                    _Emitent.Contact.Internet = _dt.Rows[i]["internet"].ToString().Trim();
                    _Emitent.Contact.AddContact = "";

                    // These six flags are stored as ints parsed from their text rather than as
                    // bools, so an empty cell throws.
                    _Emitent.ista = System.Convert.ToInt32(_dt.Rows[i]["ista"].ToString());
                    _Emitent.isnd = System.Convert.ToInt32(_dt.Rows[i]["isnd"].ToString());
                    _Emitent.istorg = System.Convert.ToInt32(_dt.Rows[i]["istorg"].ToString());
                    _Emitent.isadr = System.Convert.ToInt32(_dt.Rows[i]["isadr"].ToString());
                    _Emitent.isbig = System.Convert.ToInt32(_dt.Rows[i]["isbig"].ToString());
                    _Emitent.isinfo = System.Convert.ToInt32(_dt.Rows[i]["isinfo"].ToString());

                    _Anketa.Emitent.Add(_Emitent);
                }
            }
        }
        /// <summary>
        /// Each "reestr" row becomes a Reestr with Int32 ids and Int64 holder counts. No address or
        /// contact objects are created for it.
        /// </summary>
        private void SetReestr()
        {
            DataTable _dt = _dsMain.Tables["reestr"];
            if (_dt != null && _dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    Reestr _Reestr = new Reestr();
                    
                    _Reestr.id = System.Convert.ToInt32(_dt.Rows[i]["id"].ToString());
                    _Reestr.company_id = System.Convert.ToInt32(_dt.Rows[i]["company_id"].ToString());
                    _Reestr.filial_id = System.Convert.ToInt32(_dt.Rows[i]["filial_id"].ToString());
                    _Reestr.type = System.Convert.ToInt32(_dt.Rows[i]["type"].ToString());
                    // Text columns are trimmed; numregface is kept as text, not parsed.
                    _Reestr.numregface = _dt.Rows[i]["numregface"].ToString().Trim();
                    _Reestr.region = _dt.Rows[i]["region"].ToString().Trim();
                    _Reestr.filial = _dt.Rows[i]["filial"].ToString().Trim();
                    _Reestr.numfact = System.Convert.ToInt64(_dt.Rows[i]["numfact"].ToString());
                    _Reestr.fact50 = System.Convert.ToInt64(_dt.Rows[i]["fact50"].ToString());
                    _Reestr.fact50500 = System.Convert.ToInt64(_dt.Rows[i]["fact50500"].ToString());
                    _Reestr.fact500 = System.Convert.ToInt64(_dt.Rows[i]["fact500"].ToString());
                    _Reestr.numfed = System.Convert.ToInt64(_dt.Rows[i]["numfed"].ToString());
                    _Reestr.numfed25 = System.Convert.ToInt64(_dt.Rows[i]["numfed25"].ToString());

                    _Anketa.Reestr.Add(_Reestr);
                }
            }
        }
        /// <summary>
        /// Uses the same column layout, fresh address and contact objects, and empty addcontact as
        /// SetFilial, with trag_id as the agent's own id.
        /// </summary>
        private void SetTagent()
        {
            DataTable _dt = _dsMain.Tables["tagent"];
            if (_dt != null && _dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    Tagent _Tagent = new Tagent();
                    _Tagent.AddressPost=new AddressFull();
                    _Tagent.AddressFact = new AddressFull();
                    _Tagent.AddressLegal = new AddressFull();
                    _Tagent.Contact = new Contact();

                    _Tagent.id = System.Convert.ToInt32(_dt.Rows[i]["id"].ToString());
                    _Tagent.company_id = System.Convert.ToInt32(_dt.Rows[i]["company_id"].ToString());
                    _Tagent.comp_id = System.Convert.ToInt32(_dt.Rows[i]["comp_id"].ToString());
                    _Tagent.trag_id = System.Convert.ToInt32(_dt.Rows[i]["trag_id"].ToString());
                    _Tagent.name = _dt.Rows[i]["name"].ToString().Trim();
                    _Tagent.fullname = _dt.Rows[i]["fullname"].ToString().Trim();
                    _Tagent.shortname = _dt.Rows[i]["shortname"].ToString().Trim();
                    _Tagent.inn = _dt.Rows[i]["inn"].ToString().Trim();
                    _Tagent.ogrn = _dt.Rows[i]["ogrn"].ToString().Trim();
                    _Tagent.director = _dt.Rows[i]["director"].ToString().Trim();
                    _Tagent.position = _dt.Rows[i]["position"].ToString().Trim();

                    _Tagent.AddressPost.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["region_id"].ToString()));
                    _Tagent.AddressPost.Index = _dt.Rows[i]["postindex"].ToString().Trim();
                    _Tagent.AddressPost.City = _dt.Rows[i]["city"].ToString().Trim();
                    _Tagent.AddressPost.Address = _dt.Rows[i]["address"].ToString().Trim();

                    _Tagent.AddressFact.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["regionf_id"].ToString()));
                    _Tagent.AddressFact.Index = _dt.Rows[i]["postindexf"].ToString().Trim();
                    _Tagent.AddressFact.City = _dt.Rows[i]["cityf"].ToString().Trim();
                    _Tagent.AddressFact.Address = _dt.Rows[i]["addressf"].ToString().Trim();

                    _Tagent.AddressLegal.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["regionl_id"].ToString()));
                    _Tagent.AddressLegal.Index = _dt.Rows[i]["postindexl"].ToString().Trim();
                    _Tagent.AddressLegal.City = _dt.Rows[i]["cityl"].ToString().Trim();
                    _Tagent.AddressLegal.Address = _dt.Rows[i]["addressl"].ToString().Trim();

                    _Tagent.Contact.Phone = _dt.Rows[i]["phone"].ToString().Trim();
                    _Tagent.Contact.Fax = _dt.Rows[i]["fax"].ToString().Trim();
                    _Tagent.Contact.Email = _dt.Rows[i]["email"].ToString().Trim();
                    _Tagent.Contact.Internet = _dt.Rows[i]["internet"].ToString().Trim();
                    _Tagent.Contact.AddContact = "";

                    _Anketa.Tagent.Add(_Tagent);
                }
            }
        }
        /// <summary>
        /// Each "talist" row is a link carrying both trag_id and factory_id, plus a contract number
        /// and date and an act number and date.
        /// </summary>
        private void SetTagentEmitent()
        {
            DataTable _dt = _dsMain.Tables["talist"];
            if (_dt != null && _dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    TagentEmitent _TagentEmitent = new TagentEmitent();
                    
                    _TagentEmitent.id = System.Convert.ToInt32(_dt.Rows[i]["id"].ToString());
                    _TagentEmitent.company_id = System.Convert.ToInt32(_dt.Rows[i]["company_id"].ToString());
                    _TagentEmitent.comp_id = System.Convert.ToInt32(_dt.Rows[i]["comp_id"].ToString());
                    _TagentEmitent.factory_id = System.Convert.ToInt32(_dt.Rows[i]["factory_id"].ToString());
                    _TagentEmitent.trag_id = System.Convert.ToInt32(_dt.Rows[i]["trag_id"].ToString());
                    _TagentEmitent.fact_id = System.Convert.ToInt32(_dt.Rows[i]["fact_id"].ToString());
                    // pactnum and actnum are kept untrimmed here, unlike the same fields in
                    // SetEmitent.
                    _TagentEmitent.pactnum = _dt.Rows[i]["pactnum"].ToString();
                    if (_dt.Rows[i]["pactdate"] == System.DBNull.Value)
                    {
                        _TagentEmitent.pactdate = "";
                    }
                    else
                    {
                        _TagentEmitent.pactdate = ((DateTime)_dt.Rows[i]["pactdate"]).ToString("dd.MM.yyyy");
                    }
                    _TagentEmitent.actnum = _dt.Rows[i]["actnum"].ToString();
                    if (_dt.Rows[i]["actdate"] == System.DBNull.Value)
                    {
                        _TagentEmitent.actdate = "";
                    }
                    else
                    {
                        _TagentEmitent.actdate = ((DateTime)_dt.Rows[i]["actdate"]).ToString("dd.MM.yyyy");
                    }

                    _Anketa.TagentEmitent.Add(_TagentEmitent);
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as SetTagent, with nd_id in place of trag_id.
        /// </summary>
        private void SetNominal()
        {
            DataTable _dt = _dsMain.Tables["nominal"];
            if (_dt != null && _dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    Nominal _Nominal = new Nominal();
                    _Nominal.AddressPost = new AddressFull();
                    _Nominal.AddressFact = new AddressFull();
                    _Nominal.AddressLegal = new AddressFull();
                    _Nominal.Contact = new Contact();

                    _Nominal.id = System.Convert.ToInt32(_dt.Rows[i]["id"].ToString());
                    _Nominal.company_id = System.Convert.ToInt32(_dt.Rows[i]["company_id"].ToString());
                    _Nominal.comp_id = System.Convert.ToInt32(_dt.Rows[i]["comp_id"].ToString());
                    _Nominal.nd_id = System.Convert.ToInt32(_dt.Rows[i]["nd_id"].ToString());
                    _Nominal.name = _dt.Rows[i]["name"].ToString().Trim();
                    _Nominal.fullname = _dt.Rows[i]["fullname"].ToString().Trim();
                    _Nominal.shortname = _dt.Rows[i]["shortname"].ToString().Trim();
                    _Nominal.inn = _dt.Rows[i]["inn"].ToString().Trim();
                    _Nominal.ogrn = _dt.Rows[i]["ogrn"].ToString().Trim();
                    _Nominal.director = _dt.Rows[i]["director"].ToString().Trim();
                    _Nominal.position = _dt.Rows[i]["position"].ToString().Trim();

                    _Nominal.AddressPost.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["region_id"].ToString()));
                    _Nominal.AddressPost.Index = _dt.Rows[i]["postindex"].ToString().Trim();
                    _Nominal.AddressPost.City = _dt.Rows[i]["city"].ToString().Trim();
                    _Nominal.AddressPost.Address = _dt.Rows[i]["address"].ToString().Trim();

                    _Nominal.AddressFact.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["regionf_id"].ToString()));
                    _Nominal.AddressFact.Index = _dt.Rows[i]["postindexf"].ToString().Trim();
                    _Nominal.AddressFact.City = _dt.Rows[i]["cityf"].ToString().Trim();
                    _Nominal.AddressFact.Address = _dt.Rows[i]["addressf"].ToString().Trim();

                    _Nominal.AddressLegal.RegionID = ConverterHelper.ToRegionID(Convert.ToInt32(_dt.Rows[i]["regionl_id"].ToString()));
                    _Nominal.AddressLegal.Index = _dt.Rows[i]["postindexl"].ToString().Trim();
                    _Nominal.AddressLegal.City = _dt.Rows[i]["cityl"].ToString().Trim();
                    _Nominal.AddressLegal.Address = _dt.Rows[i]["addressl"].ToString().Trim();

                    _Nominal.Contact.Phone = _dt.Rows[i]["phone"].ToString().Trim();
                    _Nominal.Contact.Fax = _dt.Rows[i]["fax"].ToString().Trim();
                    _Nominal.Contact.Email = _dt.Rows[i]["email"].ToString().Trim();
                    _Nominal.Contact.Internet = _dt.Rows[i]["internet"].ToString().Trim();
                    _Nominal.Contact.AddContact = "";

                    _Anketa.Nominal.Add(_Nominal);
                }
            }
        }
        /// <summary>
        /// Each "ndlist" row links nd_id to factory_id, with a count parsed as Int64 and a value
        /// parsed by ConverterHelper.ToDecimal.
        /// </summary>
        private void SetNominalEmitent()
        {
            DataTable _dt = _dsMain.Tables["ndlist"];
            if (_dt != null && _dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    NominalEmitent _NominalEmitent = new NominalEmitent();

                    _NominalEmitent.id = System.Convert.ToInt32(_dt.Rows[i]["id"].ToString());
                    _NominalEmitent.company_id = System.Convert.ToInt32(_dt.Rows[i]["company_id"].ToString());
                    _NominalEmitent.comp_id = System.Convert.ToInt32(_dt.Rows[i]["comp_id"].ToString());
                    _NominalEmitent.factory_id = System.Convert.ToInt32(_dt.Rows[i]["factory_id"].ToString());
                    _NominalEmitent.nd_id = System.Convert.ToInt32(_dt.Rows[i]["nd_id"].ToString());
                    _NominalEmitent.fact_id = System.Convert.ToInt32(_dt.Rows[i]["fact_id"].ToString());
                    // number uses Int64 like the other holder counts; an empty cell throws
                    // FormatException.
                    _NominalEmitent.number = System.Convert.ToInt64(_dt.Rows[i]["number"].ToString());
                    _NominalEmitent.value = ConverterHelper.ToDecimal(_dt.Rows[i]["value"].ToString());

                    _Anketa.NominalEmitent.Add(_NominalEmitent);
                }
            }
        }


        /// <summary>
        /// Each "insur" row becomes an Insur with a currency code, three optional dates and a
        /// registrator index shifted to start at zero.
        /// </summary>
        private void SetInsur()
        {
            DataTable _dt = _dsMain.Tables["insur"];
            if (_dt != null && _dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    Insur _Insur = new Insur();

                    _Insur.name = _dt.Rows[i]["name"].ToString().Trim();
                    _Insur.risks = _dt.Rows[i]["risks"].ToString().Trim();
                    _Insur.value = ConverterHelper.ToDecimal(_dt.Rows[i]["value"].ToString().Trim());

                    // usd is tested before euro, so a row with both set to 1 is USD. Any other
                    // numbers in both columns mean RUR, and an empty cell in either tested column
                    // throws.
                    if (System.Convert.ToInt32(_dt.Rows[i]["usd"].ToString().Trim()) == 1)
                    {
                        _Insur.CurrencyID = "USD";
                    }
                    else if (System.Convert.ToInt32(_dt.Rows[i]["euro"].ToString().Trim()) == 1)
                    {
                        _Insur.CurrencyID = "EUR";
                    }
                    else
                    {
                        _Insur.CurrencyID = "RUR";
                    }
                    
                    // All three dates use the same rule: DBNull becomes empty text, and any other
                    // cell must be a DateTime.
                    if (_dt.Rows[i]["datestart"] == System.DBNull.Value)
                    {
                        _Insur.datestart = "";
                    }
                    else
                    {
                        _Insur.datestart = ((DateTime)_dt.Rows[i]["datestart"]).ToString("dd.MM.yyyy");
                    }
                    if (_dt.Rows[i]["dateend"] == System.DBNull.Value)
                    {
                        _Insur.dateend = "";
                    }
                    else
                    {
                        _Insur.dateend = ((DateTime)_dt.Rows[i]["dateend"]).ToString("dd.MM.yyyy");
                    }

                    if (_dt.Rows[i]["regdate"] == System.DBNull.Value)
                    {
                        _Insur.regdate = "";
                    }
                    else
                    {
                        _Insur.regdate = ((DateTime)_dt.Rows[i]["regdate"]).ToString("dd.MM.yyyy");
                    }

                    // The column value is shifted down by one and clamped at zero: 3 becomes 2, 1
                    // becomes 0, and 0 also becomes 0, because the resulting -1 is raised back to
                    // zero.
                    _Insur.RegInsurID = System.Convert.ToInt32(_dt.Rows[i]["reginsur"].ToString().Trim());
                    _Insur.RegInsurID = _Insur.RegInsurID - 1;
                    if (_Insur.RegInsurID < 0) { _Insur.RegInsurID = 0; }
                    _Insur.regorgan = _dt.Rows[i]["regorgan"].ToString().Trim();

                    _Anketa.Insur.Add(_Insur);
                }
            }
        }
    }
}
