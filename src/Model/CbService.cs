/*
 * Two change-notifying rows of depository figures: CbService describes one served issue with its
 * counts and holding value, and CbUchet describes one organisation with the number and value of
 * its accounted securities. Every property writes its backing field and calls OnPropertyChanged
 * with its own name only when the new value differs, so assigning the same value twice raises
 * nothing. The string passed must stay equal to the property name, or listeners watching that name
 * miss the change.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// An issue of securities served by the depository: securities in all, in safekeeping, and
    /// the value of the holding.
    /// </summary>
    public class CbService : ViewModelBase
    {
        private int _num;
        [Description("")]
        public int num { get { return _num; } set { if (_num != value) { _num = value; OnPropertyChanged("num"); } } }

        /// <summary>
        /// Strings start empty, so a new row never shows null, though the setter still stores a
        /// null if one is assigned.
        /// </summary>
        private string _name = string.Empty;
        [Description("")]
        public string name { get { return _name; } set { if (_name != value) { _name = value; OnPropertyChanged("name"); } } }

        private string _inn = string.Empty;
        [Description("")]
        public string inn { get { return _inn; } set { if (_inn != value) { _inn = value; OnPropertyChanged("inn"); } } }

        private string _kindcb = string.Empty;
        [Description("")]
        public string kindcb { get { return _kindcb; } set { if (_kindcb != value) { _kindcb = value; OnPropertyChanged("kindcb"); } } }

        private string _regnumber = string.Empty;
        [Description("")]
        public string regnumber { get { return _regnumber; } set { if (_regnumber != value) { _regnumber = value; OnPropertyChanged("regnumber"); } } }

        /// <summary>
        /// Decimal inequality compares the numeric value and ignores scale, so changing 5.0 to 5.00
        /// keeps the old field and raises no change.
        /// </summary>
        private decimal _cball;
        [Description("")]
        public decimal cball { get { return _cball; } set { if (_cball != value) { _cball = value; OnPropertyChanged("cball"); } } }

        private decimal _cbhran;
        [Description("")]
        public decimal cbhran { get { return _cbhran; } set { if (_cbhran != value) { _cbhran = value; OnPropertyChanged("cbhran"); } } }

        private decimal _costpaket;
        [Description("")]
        public decimal costpaket { get { return _costpaket; } set { if (_costpaket != value) { _costpaket = value; OnPropertyChanged("costpaket"); } } }
    }

    /// <summary>
    /// Securities accounted by the depository for one organisation: their number and value.
    /// </summary>
    public class CbUchet : ViewModelBase
    {
        private int _num;
        [Description("")]
        public int num { get { return _num; } set { if (_num != value) { _num = value; OnPropertyChanged("num"); } } }

        private string _name = string.Empty;
        [Description("")]
        public string name { get { return _name; } set { if (_name != value) { _name = value; OnPropertyChanged("name"); } } }

        private string _inn = string.Empty;
        [Description("")]
        public string inn { get { return _inn; } set { if (_inn != value) { _inn = value; OnPropertyChanged("inn"); } } }

        private decimal _number;
        [Description("")]
        public decimal number { get { return _number; } set { if (_number != value) { _number = value; OnPropertyChanged("number"); } } }

        /// <summary>
        /// Inside this setter, value is the assigned argument and not the property of the same
        /// name, so the test compares the field with the new amount.
        /// </summary>
        private decimal _value;
        [Description("")]
        public decimal value { get { return _value; } set { if (_value != value) { _value = value; OnPropertyChanged("value"); } } }
    }
}
