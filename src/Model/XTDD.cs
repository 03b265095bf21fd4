/*
 * Holds the record kept for each report file the user picks, the enums for its form type and
 * schema version, and Period, a bindable set of reporting-period and contact fields.
 * XTDDHelper.InitXTDD builds the XTDD records from a file's root element and from the first schema
 * folder whose XSD validates the file.
 */
using System;
using Valdeto.Anketa.Common;
using System.Windows.Controls;
using System.Windows;
using Valdeto.Anketa.Utilites;
using Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    #region MainXTDD

    /// <summary>
    /// One entry of the main window's _MainXTDD list. InitXTDD compares File by exact string
    /// equality to spot a file picked twice, and compares Type to spot a second file of the same
    /// form.
    /// </summary>
    public class XTDD
    {
        [Description("")]
        public string File { get; set; }

        [Description("")]
        public versionXTDD Version { get; set; }

        [Description("")]
        public typeXTDD Type { get; set; }
    }

    /// <summary>
    /// Report form, named as the root element of its file (XTDDHelper._XTDD).
    /// </summary>
    public enum typeXTDD
    {
        /// <summary>
        /// Fallback that ToEnum parses by the literal name "None" when a string matches no member,
        /// so it must keep that name; InitXTDD adds no entry whose type is None.
        /// </summary>
        None,
        ОКУД0420401,
        ОКУД0420404,
        ОКУД0420405,
        ОКУД0420407,
        ОКУД0420411,
        ОКУД0420415,
        ОКУД0420418,
        ОКУД0420420
    }

    /// <summary>
    /// Schema version of a report file, oldest first; each names its folder under Xsd\2.16.3.
    /// </summary>
    public enum versionXTDD
    {
        /// <summary>
        /// InitXTDD starts every file at this first member and tries the members in declaration
        /// order, so reordering them changes which version a file valid under several of them gets.
        /// </summary>
        v_2015_05_06__1_2_89_0,
        v_2015_07_07__1_2_90_8,
        v_2015_09_02__1_2_91_2
    }

    #endregion

    #region BasicInfoXTDD

    /// <summary>
    /// Each setter calls OnPropertyChanged with a hard-coded name only when the value differs, so a
    /// renamed property needs its string changed too. year takes the current year when the object
    /// is created, quarter starts at 1, and strings start empty.
    /// </summary>
    public class Period : Common.ViewModelBase
    {
        private int _id;
        [Description("")]
        public int ID { get { return _id; } set { if (_id != value) { _id = value; OnPropertyChanged("ID"); } } }

        private int _quarter = 1;
        [Description("")]
        public int quarter { get { return _quarter; } set { if (_quarter != value) { _quarter = value; OnPropertyChanged("quarter"); } } }

        private int _year = DateTime.Now.Year;
        [Description("")]
        public int year { get { return _year; } set { if (_year != value) { _year = value; OnPropertyChanged("year"); } } }

        private string _savedate = string.Empty;
        [Description("")]
        public string savedate { get { return _savedate; } set { if (_savedate != value) { _savedate = value; OnPropertyChanged("savedate"); } } }

        private string _fio = string.Empty;
        [Description("")]
        public string fio { get { return _fio; } set { if (_fio != value) { _fio = value; OnPropertyChanged("fio"); } } }

        private string _position = string.Empty;
        [Description("")]
        public string position { get { return _position; } set { if (_position != value) { _position = value; OnPropertyChanged("position"); } } }

        private string _phone = string.Empty;
        [Description("")]
        public string phone { get { return _phone; } set { if (_phone != value) { _phone = value; OnPropertyChanged("phone"); } } }

        private string _email = string.Empty;
        [Description("")]
        public string email { get { return _email; } set { if (_email != value) { _email = value; OnPropertyChanged("email"); } } }

        private string _addinfo = string.Empty;
        [Description("")]
        public string addinfo { get { return _addinfo; } set { if (_addinfo != value) { _addinfo = value; OnPropertyChanged("addinfo"); } } }

        private string _version = string.Empty;
        [Description("")]
        public string version { get { return _version; } set { if (_version != value) { _version = value; OnPropertyChanged("version"); } } }

    }

    #endregion

}
