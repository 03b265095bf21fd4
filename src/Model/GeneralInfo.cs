/*
 * Model of the organisation's general data and of the small types it is built from: AddressFull
 * for each of three addresses and Colleg for each member of the executive body. Every settable
 * field follows one pattern: the setter stores the value and calls OnPropertyChanged with the
 * property name only when the value differs. The nested objects and the Colleg collection are
 * created together with the GeneralInfo, so callers add members or fill addresses without creating
 * them first. Only replacing one of them as a whole notifies on GeneralInfo itself.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// General data of the organisation: names, codes, director, addresses, contacts and the
    /// members of its collegial executive body.
    /// </summary>
    public class GeneralInfo : ViewModelBase
    {
        private string _fullname = string.Empty;
        [Description("")]
        public string fullname { get { return _fullname; } set { if (_fullname != value) { _fullname = value; OnPropertyChanged("fullname"); } } }

        private string _shortname = string.Empty;
        [Description("")]
        public string shortname { get { return _shortname; } set { if (_shortname != value) { _shortname = value; OnPropertyChanged("shortname"); } } }

        private string _inn = string.Empty;
        [Description("")]
        public string inn { get { return _inn; } set { if (_inn != value) { _inn = value; OnPropertyChanged("inn"); } } }

        private string _ogrn = string.Empty;
        [Description("")]
        public string ogrn { get { return _ogrn; } set { if (_ogrn != value) { _ogrn = value; OnPropertyChanged("ogrn"); } } }

        /// <summary>
        /// regdate is kept as text, so no date format is checked or converted here.
        /// </summary>
        private string _regdate = string.Empty;
        [Description("")]
        public string regdate { get { return _regdate; } set { if (_regdate != value) { _regdate = value; OnPropertyChanged("regdate"); } } }

        private string _director = string.Empty;
        [Description("")]
        public string director { get { return _director; } set { if (_director != value) { _director = value; OnPropertyChanged("director"); } } }

        private string _position = string.Empty;
        [Description("")]
        public string position { get { return _position; } set { if (_position != value) { _position = value; OnPropertyChanged("position"); } } }

        /// <summary>
        /// 1 when the organisation has filials.
        /// </summary>
        private int _isfilial;
        /// <summary>
        /// isfilial is an int, not a bool, and any value other than the documented 1 is stored
        /// without a check.
        /// </summary>
        [Description("")]
        public int isfilial { get { return _isfilial; } set { if (_isfilial != value) { _isfilial = value; OnPropertyChanged("isfilial"); } } }

        private AddressFull _AddressPost = new AddressFull();
        [Description("")]
        public AddressFull AddressPost { get { return _AddressPost; } set { if (_AddressPost != value) { _AddressPost = value; OnPropertyChanged("AddressPost"); } } }

        private AddressFull _AddressFact = new AddressFull();
        [Description("")]
        public AddressFull AddressFact { get { return _AddressFact; } set { if (_AddressFact != value) { _AddressFact = value; OnPropertyChanged("AddressFact"); } } }

        private AddressFull _AddressLegal = new AddressFull();
        [Description("")]
        public AddressFull AddressLegal { get { return _AddressLegal; } set { if (_AddressLegal != value) { _AddressLegal = value; OnPropertyChanged("AddressLegal"); } } }

        /// <summary>
        /// Contact is created with the record, so its fields can be set on a fresh GeneralInfo.
        /// </summary>
        private Contact _Contact = new Contact();
        [Description("")]
        public Contact Contact { get { return _Contact; } set { if (_Contact != value) { _Contact = value; OnPropertyChanged("Contact"); } } }

        /// <summary>
        /// The collection exists from the start, so Colleg.Add works on a new GeneralInfo; only
        /// assigning a different collection raises the Colleg change.
        /// </summary>
        private TrulyObservableCollection<Colleg> _Colleg = new TrulyObservableCollection<Colleg>();
        [Description("")]
        public TrulyObservableCollection<Colleg> Colleg { get { return _Colleg; } set { if (_Colleg != value) { _Colleg = value; OnPropertyChanged("Colleg"); } } }
    }

    /// <summary>
    /// An address: region code (an ID of the RegionDB list), postal index, city and the rest.
    /// </summary>
    public class AddressFull : ViewModelBase
    {
        /// <summary>
        /// RegionID defaults to 0 until set, and the value is stored as given, with no check that
        /// it exists in RegionDB.
        /// </summary>
        private int _RegionID;
        [Description("")]
        public int RegionID { get { return _RegionID; } set { if (_RegionID != value) { _RegionID = value; OnPropertyChanged("RegionID"); } } }

        /// <summary>
        /// Index is text rather than a number, so a postal index such as 170000 keeps every digit
        /// as typed, leading zeros included.
        /// </summary>
        private string _Index = string.Empty;
        [Description("")]
        public string Index { get { return _Index; } set { if (_Index != value) { _Index = value; OnPropertyChanged("Index"); } } }

        private string _City = string.Empty;
        [Description("")]
        public string City { get { return _City; } set { if (_City != value) { _City = value; OnPropertyChanged("City"); } } }

        private string _Address = string.Empty;
        [Description("")]
        public string Address { get { return _Address; } set { if (_Address != value) { _Address = value; OnPropertyChanged("Address"); } } }
    }

    /// <summary>
    /// A member of the collegial executive body.
    /// </summary>
    public class Colleg : ViewModelBase
    {
        /// <summary>
        /// Fio and Position start empty, so a member added without them carries empty strings
        /// rather than null.
        /// </summary>
        private string _Fio = string.Empty;
        [Description("")]
        public string Fio { get { return _Fio; } set { if (_Fio != value) { _Fio = value; OnPropertyChanged("Fio"); } } }

        private string _Position = string.Empty;
        [Description("")]
        public string Position { get { return _Position; } set { if (_Position != value) { _Position = value; OnPropertyChanged("Position"); } } }
    }
}
