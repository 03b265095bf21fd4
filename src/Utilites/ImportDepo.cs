/*
 * Builds a questionnaire object from a DataSet of named tables. Import puts the DataSet and a new
 * object from NewAnketaRCB.NewAnketa into the two public fields. Each Set method then looks up one
 * table in _dsMain and writes into _Anketa, so both fields must be assigned before any Set method
 * runs, and every Import call replaces them. The Depo, Period and GeneralInfo sections come from
 * the first row of the "depo" table, and every row of the other tables becomes one list entry.
 * Failures in the first-row property loops are collected and shown in a message box, while the
 * list methods and the colleg loop let conversion errors escape from Import.
 */
using System;
using System.Data;
using Valdeto.Anketa.Model;
using System.Windows;
using System.ComponentModel;
using License = Valdeto.Anketa.Model.License;

namespace Valdeto.Anketa.Utilites
{
    /// <summary>
    /// Keeps its state in two public fields between Import and the private Set methods. An instance
    /// can be reused, because each Import call starts over with a new questionnaire and the new
    /// DataSet, but two calls running at once on one instance would share both fields.
    /// </summary>
    public class ImportDepo
    {
        /// <summary>
        /// The questionnaire under construction: Import assigns it, every Set method adds to it,
        /// and the same object is returned from Import.
        /// </summary>
        public AnketaRCB _Anketa;
        /// <summary>
        /// The DataSet being read, which the Set methods search for their tables by name; Import
        /// must assign it before any of them runs.
        /// </summary>
        public DataSet _dsMain;

        /// <summary>
        /// The given type (Depozitory or Specdep) is recorded only when a "depo" table exists.
        /// Without that table, the fresh empty questionnaire from NewAnketa is returned unchanged.
        /// </summary>
        public AnketaRCB Import(TypeRCB _type, DataSet _ds)
        {
            _dsMain = _ds;

            // A new questionnaire is requested on every call, so the lists below start from
            // whatever NewAnketa puts in them rather than from an earlier import.
            _Anketa = NewAnketaRCB.NewAnketa();
            if (_dsMain.Tables.Contains("depo"))
            {
                _Anketa.Type = _type;
                // These three run whenever "depo" exists because they all read that table's first
                // row. Each call below is skipped when its table is absent, which leaves that list
                // as NewAnketa made it.
                SetDepo();
                SetPeriod();
                SetGeneralInfo();

                // Each method below writes to its own list in _Anketa, so this order only decides
                // which section fills first. If one of them throws, the later ones don't run.
                if (_dsMain.Tables.Contains("filials")) { SetFilial(); }
                if (_dsMain.Tables.Contains("license")) { SetLicense(); }
                if (_dsMain.Tables.Contains("service1")) { SetCbService1(); }
                if (_dsMain.Tables.Contains("service2")) { SetCbService2(); }
                if (_dsMain.Tables.Contains("service3")) { SetCbService3(); }
                if (_dsMain.Tables.Contains("service4")) { SetCbService4(); }
                if (_dsMain.Tables.Contains("cbuchet1")) { SetCbUchet1(); }
                if (_dsMain.Tables.Contains("cbuchet2")) { SetCbUchet2(); }
                if (_dsMain.Tables.Contains("cbuchet3")) { SetCbUchet3(); }
                if (_dsMain.Tables.Contains("fond1")) { SetFond1(); }
                if (_dsMain.Tables.Contains("fond2")) { SetFond2(); }
                if (_dsMain.Tables.Contains("fond3")) { SetFond3(); }
                if (_dsMain.Tables.Contains("fond4")) { SetFond4(); }
                if (_dsMain.Tables.Contains("fond5")) { SetFond5(); }
                if (_dsMain.Tables.Contains("insur")) { SetInsur(); }
            }
            // Reached only when no Set method threw. The list methods and the colleg loop catch
            // nothing, so a bad cell there makes Import throw instead of returning a partly filled
            // object.
            return _Anketa;
        }

        /// <summary>
        /// Fills _Anketa.Depo from row 0 of "depo" by walking the object's properties with
        /// TypeDescriptor. For most properties it reads the column whose name equals the property's
        /// DisplayName, so a property without such a column shows up as an error line rather than
        /// being skipped silently. Soft and SoftSD are parsed from multi-line text instead, and
        /// four names are left alone.
        /// </summary>
        private void SetDepo()
        {
            // Collects one line per failed property, in the form "DisplayName :: message".
            String err = "";
            // Only row 0 of this table is read; any further rows are ignored.
            DataTable _dsChast = _dsMain.Tables["depo"];

            String softText;
            String[] softLines;
            String normalized;
            String[] parts;
            Software soft = null;

            String softSdText;
            String[] softSdLines;
            String normalizedSd;
            String[] partsSd;
            Software softSd = null;

            // Every public property of Depo is visited, including the Soft and SoftSD lists and
            // the four names skipped in the switch.
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(_Anketa.Depo))
            {
                // The row check sits inside the loop, so with an empty table every property is
                // passed over and no error is reported.
                if (_dsChast.Rows.Count > 0)
                {
                    // Each property gets its own try block, so one bad column doesn't stop the
                    // rest of Depo from being filled.
                    try
                    {
                        // DisplayName is the property name unless a DisplayNameAttribute changes
                        // it, and the default branch uses the same text as the column name.
                        switch (p.DisplayName)
                        {
                            case "Soft":
                                // Expects one software entry per line, written as four bracketed
                                // pieces joined by dashes.
                                softText = _dsChast.Rows[0]["soft"].ToString().Trim();
                                // Lines are split only on the exact Environment.NewLine sequence,
                                // and empty lines are dropped.
                                softLines = softText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                                if (softLines.Length > 0)
                                {
                                    foreach (String line in softLines)
                                    {
                                        // Collapses runs of spaces and removes the spaces around
                                        // the dashes so that the separator becomes "]-[". Example:
                                        // "[Dev] - [App] - [N1] - [D1]" becomes
                                        // "[Dev]-[App]-[N1]-[D1]", which splits into "[Dev",
                                        // "App", "N1" and "D1]"; removing the brackets and
                                        // trimming then gives Dev, App, N1 and D1.
                                        normalized = line.Replace("    "," ").Replace("   ", " ").Replace("  ", " ").Replace("] -", "]-").Replace("- [", "-[");
                                        parts = normalized.Split(new String[] { "]-[" }, StringSplitOptions.None);
                                        // A line that doesn't yield exactly four pieces, such as
                                        // one with a missing field or an extra "]-[", is skipped
                                        // without any error line.
                                        if(parts.Length == 4)
                                        {
                                            soft = new Software();
                                            soft.Developer = parts[0].Replace("[", "").Replace("]", "").Trim();
                                            soft.Soft = parts[1].Replace("[", "").Replace("]", "").Trim();
                                            soft.CertNumber = parts[2].Replace("[", "").Replace("]", "").Trim();
                                            soft.CertDate = parts[3].Replace("[", "").Replace("]", "").Trim();
                                            // Entries are appended in line order, after anything
                                            // the list already held.
                                            _Anketa.Depo.Soft.Add(soft);
                                        }
                                    }
                                }
                                break;
                            case "SoftSD":
                                // Same format and parsing as the Soft case, but read from the
                                // "softsd" column and added to Depo.SoftSD.
                                softSdText = _dsChast.Rows[0]["softsd"].ToString().Trim();
                                softSdLines = softSdText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                                if (softSdLines.Length > 0)
                                {
                                    foreach (String line in softSdLines)
                                    {
                                        normalizedSd = line.Replace("    ", " ").Replace("   ", " ").Replace("  ", " ").Replace("] -", "]-").Replace("- [", "-[");
                                        partsSd = normalizedSd.Split(new String[] { "]-[" }, StringSplitOptions.None);
                                        if (partsSd.Length == 4)
                                        {
                                            softSd = new Software();
                                            softSd.Developer = partsSd[0].Replace("[", "").Replace("]", "").Trim();
                                            softSd.Soft = partsSd[1].Replace("[", "").Replace("]", "").Trim();
                                            softSd.CertNumber = partsSd[2].Replace("[", "").Replace("]", "").Trim();
                                            softSd.CertDate = partsSd[3].Replace("[", "").Replace("]", "").Trim();
                                            _Anketa.Depo.SoftSD.Add(softSd);
                                        }
                                    }
                                }
                                break;
                            // These properties are not read from the table; they keep the values
                            // NewAnketa gave them.
                            case "numviolation":
                            case "isshortsd":
                            case "isshortoper":
                            case "isshortserv":
                                break;
                            default:
                                // A decimal property accepts either text, which is trimmed and
                                // passed through the ToDecimal extension, or a value that already
                                // fits the property.
                                if (p.PropertyType == typeof(decimal))
                                {
                                    // The branch is chosen by the cell's runtime type, not by the
                                    // column's declared type. A DBNull cell takes the else branch,
                                    // where SetValue throws because DBNull doesn't fit a decimal,
                                    // and that failure is recorded as an error line.
                                    if (_dsChast.Rows[0][p.DisplayName].GetType() == typeof(string))
                                    {
                                        p.SetValue(_Anketa.Depo, _dsChast.Rows[0][p.DisplayName].ToString().Trim().ToDecimal());
                                    }
                                    else
                                    {
                                        p.SetValue(_Anketa.Depo, _dsChast.Rows[0][p.DisplayName]);
                                    }
                                }
                                else
                                {
                                    // A string property gets the trimmed cell text, and a DBNull
                                    // cell becomes an empty string because DBNull.ToString returns
                                    // one.
                                    if (p.PropertyType == typeof(String))
                                    {
                                        p.SetValue(_Anketa.Depo, _dsChast.Rows[0][p.DisplayName].ToString().Trim());
                                    }
                                    else
                                    {
                                        // Any other property type takes the raw cell value, so the
                                        // column's type must already match it, or SetValue throws
                                        // and the error is recorded.
                                        p.SetValue(_Anketa.Depo, _dsChast.Rows[0][p.DisplayName]);
                                    }
                                }
                                break;

                        }
                    }
                    catch (Exception ex)
                    {
                        // The newline goes before every entry except the first.
                        if (err.Length > 0) { err += Environment.NewLine; }
                        err += p.DisplayName + " :: " + ex.Message;
                    }
                }
            }
            if (err.Length > 0)
            {
                // Shown once after all properties have been tried, so the user sees every Depo
                // failure together, and Import then carries on.
                MessageBox.Show(err);
            }
        }

        /// <summary>
        /// Fills _Anketa.Period from the same first "depo" row, with the same property walk,
        /// per-property error lines and single message box as SetDepo. Four properties come from
        /// columns with other names or from several columns, and every other property uses its own
        /// DisplayName as the column name.
        /// </summary>
        private void SetPeriod()
        {
            String err = "";
            DataTable _dsChast = _dsMain.Tables["depo"];
            // Each Period property without a column of the same name, and without a case below,
            // adds an error line to the message.
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(_Anketa.Period))
            {
                if (_dsChast.Rows.Count > 0)
                {
                    try
                    {
                        switch (p.DisplayName)
                        {
                            case "ID":
                                // Goes through the trimmed text, so an empty or DBNull company_id
                                // fails with a FormatException, which is reported under ID.
                                p.SetValue(_Anketa.Period, Convert.ToInt32(_dsChast.Rows[0]["company_id"].ToString().Trim()));
                                break;
                            case "phone":
                                p.SetValue(_Anketa.Period, _dsChast.Rows[0]["phones"].ToString().Trim());
                                break;
                            case "quarter":
                                // Assigned from "quartal" without conversion, so the cell's type
                                // must already fit the property.
                                p.SetValue(_Anketa.Period, _dsChast.Rows[0]["quartal"]);
                                break;
                            case "fio":
                                // Each part is trimmed but the joined text is not, so an empty
                                // last part leaves a trailing space: "S", "N" and "" give "S N ".
                                p.SetValue(_Anketa.Period, _dsChast.Rows[0]["surname"].ToString().Trim() + " " +
                                    _dsChast.Rows[0]["name"].ToString().Trim() + " " +
                                    _dsChast.Rows[0]["patron"].ToString().Trim());
                                break;
                            default:
                                // Unlike SetDepo, there is no decimal branch here: any property
                                // that isn't a string takes the raw cell value.
                                if (p.PropertyType == typeof(String))
                                {
                                    p.SetValue(_Anketa.Period, _dsChast.Rows[0][p.DisplayName].ToString().Trim());
                                }
                                else
                                {
                                    p.SetValue(_Anketa.Period, _dsChast.Rows[0][p.DisplayName]);
                                }
                                break;

                        }
                    }
                    catch (Exception ex)
                    {
                        if (err.Length > 0) { err += Environment.NewLine; }
                        err += p.DisplayName + " :: " + ex.Message;
                    }
                }
            }
            if (err.Length > 0)
            {
                MessageBox.Show(err);
            }
        }

        /// <summary>
        /// Fills _Anketa.GeneralInfo from the first "depo" row, then adds one Colleg for each row
        /// of the optional "colleg" table. Errors in the property loop are collected with the table
        /// name in front. The colleg rows are read without a try block, so a failure there leaves
        /// this method with an exception, and the collected errors are then never shown.
        /// </summary>
        private void SetGeneralInfo()
        {
            String err = "";

            DataTable _dsChast = _dsMain.Tables["depo"];
            // Here the empty-table check wraps the whole loop; as in SetDepo, an empty table gives
            // no values and no errors.
            if (_dsChast.Rows.Count > 0)
            {
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(_Anketa.GeneralInfo))
                {
                    try
                    {
                        switch (p.DisplayName)
                        {
                            case "director":
                                // Built like fio in SetPeriod: three trimmed parts joined by
                                // single spaces, with the joined result itself not trimmed.
                                p.SetValue(_Anketa.GeneralInfo, _dsChast.Rows[0]["dirsurname"].ToString().Trim() + " " +
                                        _dsChast.Rows[0]["dirname"].ToString().Trim() + " " +
                                        _dsChast.Rows[0]["dirpatron"].ToString().Trim());
                                break;
                            case "regdate":
                                // DBNull gives an empty string. Any other value is cast to
                                // DateTime, so a text cell throws InvalidCastException, which is
                                // reported under regdate.
                                if (_dsChast.Rows[0]["regdate"] == DBNull.Value)
                                {
                                    p.SetValue(_Anketa.GeneralInfo, "");
                                }
                                else
                                {
                                    // Stored as text with a zero-padded two-digit day and month
                                    // and a four-digit year, separated by dots.
                                    p.SetValue(_Anketa.GeneralInfo, ((DateTime)_dsChast.Rows[0]["regdate"]).ToString("dd.MM.yyyy"));
                                }
                                break;
                            case "position":
                                // Set directly rather than through p, because the source column
                                // "dirposit" has a different name from the property.
                                _Anketa.GeneralInfo.position = _dsChast.Rows[0]["dirposit"].ToString().Trim();
                                break;
                            case "AddressPost":
                                // RegionID is set first. An empty or non-numeric "region_id"
                                // therefore throws before Index, City and Address are assigned,
                                // and all four keep their earlier values for this address.
                                _Anketa.GeneralInfo.AddressPost.RegionID = Convert.ToInt32(_dsChast.Rows[0]["region_id"].ToString()).ToRegionID();
                                _Anketa.GeneralInfo.AddressPost.Index = _dsChast.Rows[0]["postindex"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressPost.City = _dsChast.Rows[0]["city"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressPost.Address = _dsChast.Rows[0]["address"].ToString().Trim();
                                break;
                            case "AddressFact":
                                // Same layout as the postal address, with an "f" added to every
                                // column name; the legal address below adds an "l" instead.
                                _Anketa.GeneralInfo.AddressFact.RegionID = Convert.ToInt32(_dsChast.Rows[0]["regionf_id"].ToString()).ToRegionID();
                                _Anketa.GeneralInfo.AddressFact.Index = _dsChast.Rows[0]["postindexf"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressFact.City = _dsChast.Rows[0]["cityf"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressFact.Address = _dsChast.Rows[0]["addressf"].ToString().Trim();
                                break;
                            case "AddressLegal":
                                _Anketa.GeneralInfo.AddressLegal.RegionID = Convert.ToInt32(_dsChast.Rows[0]["regionl_id"].ToString()).ToRegionID();
                                _Anketa.GeneralInfo.AddressLegal.Index = _dsChast.Rows[0]["postindexl"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressLegal.City = _dsChast.Rows[0]["cityl"].ToString().Trim();
                                _Anketa.GeneralInfo.AddressLegal.Address = _dsChast.Rows[0]["addressl"].ToString().Trim();
                                break;
                            case "Contact":
                                // The contact columns are read in order, so if one is missing, the
                                // fields after it stay unset and one error is reported under
                                // Contact.
                                _Anketa.GeneralInfo.Contact.Phone = _dsChast.Rows[0]["phone"].ToString().Trim();
                                _Anketa.GeneralInfo.Contact.Fax = _dsChast.Rows[0]["fax"].ToString().Trim();
                                _Anketa.GeneralInfo.Contact.Email = _dsChast.Rows[0]["email"].ToString().Trim();
                                _Anketa.GeneralInfo.Contact.Internet = _dsChast.Rows[0]["internet"].ToString().Trim();
                                _Anketa.GeneralInfo.Contact.AddContact = _dsChast.Rows[0]["addcontact"].ToString().Trim();
                                break;
                            case "Colleg":
                                // Skipped here because the Colleg list is filled from its own
                                // table after this loop.
                                break;
                            default:
                                // Same decimal, string and raw-value handling as the default
                                // branch of SetDepo.
                                if (p.PropertyType == typeof(decimal))
                                {
                                    if (_dsChast.Rows[0][p.DisplayName].GetType() == typeof(string))
                                    {
                                        p.SetValue(_Anketa.GeneralInfo, _dsChast.Rows[0][p.DisplayName].ToString().Trim().ToDecimal());
                                    }
                                    else
                                    {
                                        p.SetValue(_Anketa.GeneralInfo, _dsChast.Rows[0][p.DisplayName]);
                                    }
                                }
                                else
                                {
                                    if (p.PropertyType == typeof(String))
                                    {
                                        p.SetValue(_Anketa.GeneralInfo, _dsChast.Rows[0][p.DisplayName].ToString().Trim());
                                    }
                                    else
                                    {
                                        p.SetValue(_Anketa.GeneralInfo, _dsChast.Rows[0][p.DisplayName]);
                                    }
                                }
                                break;

                        }
                    }
                    catch (Exception ex)
                    {
                        if (err.Length > 0) { err += Environment.NewLine; }
                        // Unlike SetDepo and SetPeriod, the line starts with the table name,
                        // giving "depo :: Name :: message".
                        err += _dsChast.TableName + " :: " + p.DisplayName + " :: " + ex.Message;
                    }
                }
            }

            // The DataTableCollection indexer returns null when no table has that name, and the
            // check below relies on this; Import doesn't test for "colleg" itself.
            _dsChast = _dsMain.Tables["colleg"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    // Each row becomes one Colleg, appended to GeneralInfo.Colleg in table order.
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        Colleg _Colleg = new Colleg();
                        _Colleg.Fio = _dsChast.Rows[i]["fio"].ToString().Trim();
                        _Colleg.Position = _dsChast.Rows[i]["position"].ToString().Trim();
                        _Anketa.GeneralInfo.Colleg.Add(_Colleg);
                    }
                }
            }
            // The message box comes after the colleg rows, so it appears only if they were all
            // read without an exception.
            if (err.Length > 0)
            {
                MessageBox.Show(err);
            }
        }

        /// <summary>
        /// Turns each "filials" row into a Filial with its own new address objects and Contact,
        /// using the same address and contact column names as the first "depo" row. There is no try
        /// block: a row that fails a conversion throws out of Import, and the rows before it are
        /// already in _Anketa.Filial.
        /// </summary>
        private void SetFilial()
        {
            DataTable _dsChast = _dsMain.Tables["filials"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        // New address and contact objects are created for every row, so no two
                        // Filial entries share an instance.
                        Filial fil = new Filial()
                        {
                            AddressPost = new AddressFull(),
                            AddressFact = new AddressFull(),
                            AddressLegal = new AddressFull(),
                            Contact = new Contact()
                        };

                        // Convert.ToInt32 receives the cell text, so an empty or DBNull cell
                        // throws FormatException rather than giving 0.
                        fil.id = Convert.ToInt32(_dsChast.Rows[i]["id"].ToString());
                        fil.company_id = Convert.ToInt32(_dsChast.Rows[i]["company_id"].ToString());
                        fil.filial_id = Convert.ToInt32(_dsChast.Rows[i]["filial_id"].ToString());

                        // Text fields are trimmed, and DBNull turns into an empty string through
                        // ToString.
                        fil.company = _dsChast.Rows[i]["company"].ToString().Trim();
                        fil.filname = _dsChast.Rows[i]["filname"].ToString().Trim();
                        fil.name = _dsChast.Rows[i]["name"].ToString().Trim();
                        fil.director = _dsChast.Rows[i]["director"].ToString().Trim();
                        fil.addinfo = _dsChast.Rows[i]["addinfo"].ToString().Trim();

                        // The region number is parsed and then passed through ToRegionID, as in
                        // SetGeneralInfo; the "f" and "l" column groups below follow the same
                        // pattern.
                        fil.AddressPost.RegionID = Convert.ToInt32(_dsChast.Rows[i]["region_id"].ToString()).ToRegionID();
                        fil.AddressPost.Index = _dsChast.Rows[i]["postindex"].ToString().Trim();
                        fil.AddressPost.City = _dsChast.Rows[i]["city"].ToString().Trim();
                        fil.AddressPost.Address = _dsChast.Rows[i]["address"].ToString().Trim();

                        fil.AddressFact.RegionID = Convert.ToInt32(_dsChast.Rows[i]["regionf_id"].ToString()).ToRegionID();
                        fil.AddressFact.Index = _dsChast.Rows[i]["postindexf"].ToString().Trim();
                        fil.AddressFact.City = _dsChast.Rows[i]["cityf"].ToString().Trim();
                        fil.AddressFact.Address = _dsChast.Rows[i]["addressf"].ToString().Trim();

                        fil.AddressLegal.RegionID = Convert.ToInt32(_dsChast.Rows[i]["regionl_id"].ToString()).ToRegionID();
                        fil.AddressLegal.Index = _dsChast.Rows[i]["postindexl"].ToString().Trim();
                        fil.AddressLegal.City = _dsChast.Rows[i]["cityl"].ToString().Trim();
                        fil.AddressLegal.Address = _dsChast.Rows[i]["addressl"].ToString().Trim();

                        fil.Contact.Phone = _dsChast.Rows[i]["phone"].ToString().Trim();
                        fil.Contact.Fax = _dsChast.Rows[i]["fax"].ToString().Trim();
                        fil.Contact.Email = _dsChast.Rows[i]["email"].ToString().Trim();
                        fil.Contact.Internet = _dsChast.Rows[i]["internet"].ToString().Trim();
                        // No additional-contact column is read for branches, so this field is
                        // always set to an empty string.
                        fil.Contact.AddContact = "";

                        _Anketa.Filial.Add(fil);
                    }                    
                }
            }
        }

        /// <summary>
        /// Builds one License per "license" row: integer company ID, trimmed number, dates as
        /// dd.MM.yyyy text (empty for DBNull), an integer Unlimit value, and a Type combined from
        /// eight "is..." flag columns. Like the other list methods, it catches nothing.
        /// </summary>
        private void SetLicense()
        {
            DataTable _dsChast = _dsMain.Tables["license"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        License lic = new License();

                        // An empty or DBNull company_id throws here, and the exception leaves
                        // Import.
                        lic.CompanyID = Convert.ToInt32(_dsChast.Rows[i]["company_id"].ToString());

                        lic.Number = _dsChast.Rows[i]["number"].ToString().Trim();

                        // DBNull gives an empty date string; otherwise the cell must hold a
                        // DateTime, or the cast throws.
                        if (_dsChast.Rows[i]["date"] == DBNull.Value)
                        {
                            lic.Date = "";
                        }
                        else
                        {
                            lic.Date = ((DateTime)_dsChast.Rows[i]["date"]).ToString("dd.MM.yyyy");
                        }

                        // Parsed as an integer after trimming, so "1" gives 1 and an empty cell
                        // throws.
                        lic.Unlimit = Convert.ToInt32(_dsChast.Rows[i]["unlimit"].ToString().Trim());

                        // The end date is read on its own, so this code doesn't tie an empty
                        // DateEnd to the Unlimit value.
                        if (_dsChast.Rows[i]["dateend"] == DBNull.Value)
                        {
                            lic.DateEnd = "";
                        }
                        else
                        {
                            lic.DateEnd = ((DateTime)_dsChast.Rows[i]["dateend"]).ToString("dd.MM.yyyy");
                        }

                        // typeSet records whether Type has been set yet. The first flag found replaces
                        // Type, and each later one is OR-ed in. For example, isdepo=1 and isclir=1
                        // give Depo | Cliring. If no flag is set, Type keeps its default value.
                        Boolean typeSet = false;

                        // A flag counts only if its trimmed text is exactly "1"; "0", an empty
                        // cell and any other text leave it out. The checks run in a fixed order,
                        // but since OR doesn't depend on order, the result depends only on which
                        // flags are set.
                        if (_dsChast.Rows[i]["isdepo"].ToString().Trim() == "1")
                        {
                            lic.Type = LicenseRCB.Depo;
                            typeSet = true;
                        }

                        if (_dsChast.Rows[i]["isbrok"].ToString().Trim() == "1")
                        {
                            if (typeSet)
                            {
                                lic.Type = lic.Type | LicenseRCB.Broker;
                            }
                            else
                            {
                                lic.Type = LicenseRCB.Broker;
                                typeSet = true;
                            }
                        }

                        if (_dsChast.Rows[i]["isdiler"].ToString().Trim() == "1")
                        {
                            if (typeSet)
                            {
                                lic.Type = lic.Type | LicenseRCB.Diler;
                            }
                            else
                            {
                                lic.Type = LicenseRCB.Diler;
                                typeSet = true;
                            }
                        }

                        if (_dsChast.Rows[i]["isupravl"].ToString().Trim() == "1")
                        {
                            if (typeSet)
                            {
                                lic.Type = lic.Type | LicenseRCB.Upravl;
                            }
                            else
                            {
                                lic.Type = LicenseRCB.Upravl;
                                typeSet = true;
                            }
                        }

                        if (_dsChast.Rows[i]["isclir"].ToString().Trim() == "1")
                        {
                            if (typeSet)
                            {
                                lic.Type = lic.Type | LicenseRCB.Cliring;
                            }
                            else
                            {
                                lic.Type = LicenseRCB.Cliring;
                                typeSet = true;
                            }
                        }

                        if (_dsChast.Rows[i]["isspecdep"].ToString().Trim() == "1")
                        {
                            if (typeSet)
                            {
                                lic.Type = lic.Type | LicenseRCB.Specdep;
                            }
                            else
                            {
                                lic.Type = LicenseRCB.Specdep;
                                typeSet = true;
                            }
                        }

                        if (_dsChast.Rows[i]["iscredit"].ToString().Trim() == "1")
                        {
                            if (typeSet)
                            {
                                lic.Type = lic.Type | LicenseRCB.Credit;
                            }
                            else
                            {
                                lic.Type = LicenseRCB.Credit;
                                typeSet = true;
                            }
                        }

                        if (_dsChast.Rows[i]["isupravpif"].ToString().Trim() == "1")
                        {
                            if (typeSet)
                            {
                                lic.Type = lic.Type | LicenseRCB.UpravlPif;
                            }
                            else
                            {
                                lic.Type = LicenseRCB.UpravlPif;
                                typeSet = true;
                            }
                        }

                        // Every row is added, whatever its flags.
                        _Anketa.License.Add(lic);
                    }
                }
            }
        }

        /// <summary>
        /// Copies each "service1" row into a CbService for the CbService1 list. The four service
        /// methods differ only in table name and target list: num must parse as an integer, the
        /// text fields are trimmed, and cball, cbhran and costpaket pass through ToDecimal without
        /// being trimmed.
        /// </summary>
        private void SetCbService1()
        {
            DataTable _dsChast = _dsMain.Tables["service1"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        CbService cb = new CbService();

                        // num is parsed strictly: an empty or DBNull cell throws, and the
                        // exception ends Import.
                        cb.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        cb.name = _dsChast.Rows[i]["name"].ToString().Trim();
                        cb.inn = _dsChast.Rows[i]["inn"].ToString().Trim();
                        cb.kindcb = _dsChast.Rows[i]["kindcb"].ToString().Trim();
                        cb.regnumber = _dsChast.Rows[i]["regnumber"].ToString().Trim();
                        // Unlike the text fields above, these cells are not trimmed before
                        // ToDecimal.
                        cb.cball = _dsChast.Rows[i]["cball"].ToString().ToDecimal();
                        cb.cbhran = _dsChast.Rows[i]["cbhran"].ToString().ToDecimal();
                        cb.costpaket = _dsChast.Rows[i]["costpaket"].ToString().ToDecimal();

                        _Anketa.CbService1.Add(cb);
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as SetCbService1, read from "service2" into CbService2.
        /// </summary>
        private void SetCbService2()
        {
            DataTable _dsChast = _dsMain.Tables["service2"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        CbService cb = new CbService();

                        cb.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        cb.name = _dsChast.Rows[i]["name"].ToString().Trim();
                        cb.inn = _dsChast.Rows[i]["inn"].ToString().Trim();
                        cb.kindcb = _dsChast.Rows[i]["kindcb"].ToString().Trim();
                        cb.regnumber = _dsChast.Rows[i]["regnumber"].ToString().Trim();
                        cb.cball = _dsChast.Rows[i]["cball"].ToString().ToDecimal();
                        cb.cbhran = _dsChast.Rows[i]["cbhran"].ToString().ToDecimal();
                        cb.costpaket = _dsChast.Rows[i]["costpaket"].ToString().ToDecimal();

                        _Anketa.CbService2.Add(cb);
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as SetCbService1, read from "service3" into CbService3.
        /// </summary>
        private void SetCbService3()
        {
            DataTable _dsChast = _dsMain.Tables["service3"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        CbService cb = new CbService();

                        cb.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        cb.name = _dsChast.Rows[i]["name"].ToString().Trim();
                        cb.inn = _dsChast.Rows[i]["inn"].ToString().Trim();
                        cb.kindcb = _dsChast.Rows[i]["kindcb"].ToString().Trim();
                        cb.regnumber = _dsChast.Rows[i]["regnumber"].ToString().Trim();
                        cb.cball = _dsChast.Rows[i]["cball"].ToString().ToDecimal();
                        cb.cbhran = _dsChast.Rows[i]["cbhran"].ToString().ToDecimal();
                        cb.costpaket = _dsChast.Rows[i]["costpaket"].ToString().ToDecimal();

                        _Anketa.CbService3.Add(cb);
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as SetCbService1, read from "service4" into CbService4.
        /// </summary>
        private void SetCbService4()
        {
            DataTable _dsChast = _dsMain.Tables["service4"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        CbService cb = new CbService();

                        cb.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        cb.name = _dsChast.Rows[i]["name"].ToString().Trim();
                        cb.inn = _dsChast.Rows[i]["inn"].ToString().Trim();
                        cb.kindcb = _dsChast.Rows[i]["kindcb"].ToString().Trim();
                        cb.regnumber = _dsChast.Rows[i]["regnumber"].ToString().Trim();
                        cb.cball = _dsChast.Rows[i]["cball"].ToString().ToDecimal();
                        cb.cbhran = _dsChast.Rows[i]["cbhran"].ToString().ToDecimal();
                        cb.costpaket = _dsChast.Rows[i]["costpaket"].ToString().ToDecimal();

                        _Anketa.CbService4.Add(cb);
                    }
                }
            }
        }

        /// <summary>
        /// Copies each "cbuchet1" row into a CbUchet for CbUchet1: an integer num, trimmed name and
        /// inn, and number and value through ToDecimal. The three uchet methods differ only in
        /// source table and target list.
        /// </summary>
        private void SetCbUchet1()
        {
            DataTable _dsChast = _dsMain.Tables["cbuchet1"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        CbUchet cu = new CbUchet();

                        // An empty num cell throws FormatException, which stops Import.
                        cu.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        cu.name = _dsChast.Rows[i]["name"].ToString().Trim();
                        cu.inn = _dsChast.Rows[i]["inn"].ToString().Trim();
                        cu.number = _dsChast.Rows[i]["number"].ToString().ToDecimal();
                        cu.value = _dsChast.Rows[i]["value"].ToString().ToDecimal();

                        _Anketa.CbUchet1.Add(cu);
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as SetCbUchet1, read from "cbuchet2" into CbUchet2.
        /// </summary>
        private void SetCbUchet2()
        {
            DataTable _dsChast = _dsMain.Tables["cbuchet2"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        CbUchet cu = new CbUchet();

                        cu.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        cu.name = _dsChast.Rows[i]["name"].ToString().Trim();
                        cu.inn = _dsChast.Rows[i]["inn"].ToString().Trim();
                        cu.number = _dsChast.Rows[i]["number"].ToString().ToDecimal();
                        cu.value = _dsChast.Rows[i]["value"].ToString().ToDecimal();

                        _Anketa.CbUchet2.Add(cu);
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as SetCbUchet1, read from "cbuchet3" into CbUchet3.
        /// </summary>
        private void SetCbUchet3()
        {
            DataTable _dsChast = _dsMain.Tables["cbuchet3"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        CbUchet cu = new CbUchet();

                        cu.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        cu.name = _dsChast.Rows[i]["name"].ToString().Trim();
                        cu.inn = _dsChast.Rows[i]["inn"].ToString().Trim();
                        cu.number = _dsChast.Rows[i]["number"].ToString().ToDecimal();
                        cu.value = _dsChast.Rows[i]["value"].ToString().ToDecimal();

                        _Anketa.CbUchet3.Add(cu);
                    }
                }
            }
        }

        /// <summary>
        /// Copies each "fond1" row into a Fond for Fond1: num and numoper are parsed as integers,
        /// numdate is kept as trimmed text, and actives goes through ToDecimal. All five fond
        /// methods share this mapping.
        /// </summary>
        private void SetFond1()
        {
            DataTable _dsChast = _dsMain.Tables["fond1"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        Fond fd = new Fond();

                        fd.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        fd.deponent = _dsChast.Rows[i]["deponent"].ToString().Trim();
                        fd.uprav = _dsChast.Rows[i]["uprav"].ToString().Trim();
                        fd.numdate = _dsChast.Rows[i]["numdate"].ToString().Trim();
                        // numoper is trimmed before parsing, but an empty cell still throws
                        // FormatException, which ends Import.
                        fd.numoper = Convert.ToInt32(_dsChast.Rows[i]["numoper"].ToString().Trim());
                        fd.actives = _dsChast.Rows[i]["actives"].ToString().ToDecimal();

                        _Anketa.Fond1.Add(fd);
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as SetFond1, read from "fond2" into Fond2.
        /// </summary>
        private void SetFond2()
        {
            DataTable _dsChast = _dsMain.Tables["fond2"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        Fond fd = new Fond();

                        fd.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        fd.deponent = _dsChast.Rows[i]["deponent"].ToString().Trim();
                        fd.uprav = _dsChast.Rows[i]["uprav"].ToString().Trim();
                        fd.numdate = _dsChast.Rows[i]["numdate"].ToString().Trim();
                        fd.numoper = Convert.ToInt32(_dsChast.Rows[i]["numoper"].ToString().Trim());
                        fd.actives = _dsChast.Rows[i]["actives"].ToString().ToDecimal();

                        _Anketa.Fond2.Add(fd);
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as SetFond1, read from "fond3" into Fond3.
        /// </summary>
        private void SetFond3()
        {
            DataTable _dsChast = _dsMain.Tables["fond3"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        Fond fd = new Fond();

                        fd.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        fd.deponent = _dsChast.Rows[i]["deponent"].ToString().Trim();
                        fd.uprav = _dsChast.Rows[i]["uprav"].ToString().Trim();
                        fd.numdate = _dsChast.Rows[i]["numdate"].ToString().Trim();
                        fd.numoper = Convert.ToInt32(_dsChast.Rows[i]["numoper"].ToString().Trim());
                        fd.actives = _dsChast.Rows[i]["actives"].ToString().ToDecimal();

                        _Anketa.Fond3.Add(fd);
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as SetFond1, read from "fond4" into Fond4.
        /// </summary>
        private void SetFond4()
        {
            DataTable _dsChast = _dsMain.Tables["fond4"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        Fond fd = new Fond();

                        fd.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        fd.deponent = _dsChast.Rows[i]["deponent"].ToString().Trim();
                        fd.uprav = _dsChast.Rows[i]["uprav"].ToString().Trim();
                        fd.numdate = _dsChast.Rows[i]["numdate"].ToString().Trim();
                        fd.numoper = Convert.ToInt32(_dsChast.Rows[i]["numoper"].ToString().Trim());
                        fd.actives = _dsChast.Rows[i]["actives"].ToString().ToDecimal();

                        _Anketa.Fond4.Add(fd);
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as SetFond1, read from "fond5" into Fond5.
        /// </summary>
        private void SetFond5()
        {
            DataTable _dsChast = _dsMain.Tables["fond5"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        Fond fd = new Fond();

                        fd.num = Convert.ToInt32(_dsChast.Rows[i]["num"].ToString());
                        fd.deponent = _dsChast.Rows[i]["deponent"].ToString().Trim();
                        fd.uprav = _dsChast.Rows[i]["uprav"].ToString().Trim();
                        fd.numdate = _dsChast.Rows[i]["numdate"].ToString().Trim();
                        fd.numoper = Convert.ToInt32(_dsChast.Rows[i]["numoper"].ToString().Trim());
                        fd.actives = _dsChast.Rows[i]["actives"].ToString().ToDecimal();

                        _Anketa.Fond5.Add(fd);
                    }
                }
            }
        }

        /// <summary>
        /// Turns each "insur" row into an Insur: trimmed name and risks, an amount through
        /// ToDecimal, a currency code chosen from two flag columns, three dates as dd.MM.yyyy text
        /// or empty, and a registry index shifted down by one.
        /// </summary>
        private void SetInsur()
        {
            DataTable _dsChast = _dsMain.Tables["insur"];
            if (_dsChast != null)
            {
                if (_dsChast.Rows.Count > 0)
                {
                    for (int i = 0; i < _dsChast.Rows.Count; i++)
                    {
                        Insur ins = new Insur();

                        ins.name = _dsChast.Rows[i]["name"].ToString().Trim();
                        ins.risks = _dsChast.Rows[i]["risks"].ToString().Trim();
                        ins.value = _dsChast.Rows[i]["value"].ToString().Trim().ToDecimal();

                        // usd is tested first, so a row with both usd and euro set to 1 becomes
                        // "USD", and a row with neither becomes "RUR". Both columns must parse as
                        // integers, so an empty usd cell throws; euro is only parsed when usd
                        // isn't 1.
                        if (Convert.ToInt32(_dsChast.Rows[i]["usd"].ToString().Trim()) == 1)
                        {
                            ins.CurrencyID = "USD";
                        }
                        else
                        {
                            if (Convert.ToInt32(_dsChast.Rows[i]["euro"].ToString().Trim()) == 1)
                            {
                                ins.CurrencyID = "EUR";
                            }
                            else
                            {
                                ins.CurrencyID = "RUR";
                            }
                        }

                        // Each date is checked for DBNull separately; a value that isn't a
                        // DateTime fails the cast and throws out of Import.
                        if (_dsChast.Rows[i]["datestart"] == DBNull.Value)
                        {
                            ins.datestart = "";
                        }
                        else
                        {
                            ins.datestart = ((DateTime)_dsChast.Rows[i]["datestart"]).ToString("dd.MM.yyyy");
                        }

                        if (_dsChast.Rows[i]["dateend"] == DBNull.Value)
                        {
                            ins.dateend = "";
                        }
                        else
                        {
                            ins.dateend = ((DateTime)_dsChast.Rows[i]["dateend"]).ToString("dd.MM.yyyy");
                        }

                        if (_dsChast.Rows[i]["regdate"] == DBNull.Value)
                        {
                            ins.regdate = "";
                        }
                        else
                        {
                            ins.regdate = ((DateTime)_dsChast.Rows[i]["regdate"]).ToString("dd.MM.yyyy");
                        }

                        // Shifted down by one and never left below 0: a cell of 3 gives 2, 1 gives
                        // 0, and 0 gives -1, which is then raised to 0.
                        ins.RegInsurID = Convert.ToInt32(_dsChast.Rows[i]["reginsur"].ToString().Trim());
                        ins.RegInsurID = ins.RegInsurID - 1;
                        if (ins.RegInsurID < 0) { ins.RegInsurID = 0; }

                        ins.regorgan = _dsChast.Rows[i]["regorgan"].ToString().Trim();

                        // Rows are appended in table order.
                        _Anketa.Insur.Add(ins);
                    }
                }
            }
        }
    }
}
