/*
 * A filial's record for the questionnaire: identifiers, names, director, re-registration count,
 * free-form notes and three addresses with contacts, all raising change notification except the
 * three ids. The nested AddressFull and Contact objects are created with the filial, so code can
 * write filial.AddressLegal.City straight away, as the format test does. Edits inside them notify
 * on those objects; only replacing a whole object notifies on the filial.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// A filial of the organisation. Issuers served by a filial hold its id in comp_id.
    /// </summary>
    public class Filial : ViewModelBase
    {
        /// <summary>
        /// id, company_id and filial_id are plain auto-properties, so assigning them raises no
        /// PropertyChanged and a bound view does not refresh.
        /// </summary>
        [Description("")]
        public int id { get; set; }

        [Description("")]
        public int company_id { get; set; }

        [Description("")]
        public int filial_id { get; set; }

        private string _company = string.Empty;
        [Description("")]
        public string company { get { return _company; } set { if (_company != value) { _company = value; OnPropertyChanged("company"); } } }

        private string _filname = string.Empty;
        [Description("")]
        public string filname { get { return _filname; } set { if (_filname != value) { _filname = value; OnPropertyChanged("filname"); } } }

        private string _name = string.Empty;
        [Description("")]
        public string name { get { return _name; } set { if (_name != value) { _name = value; OnPropertyChanged("name"); } } }

        private string _director = string.Empty;
        [Description("")]
        public string director { get { return _director; } set { if (_director != value) { _director = value; OnPropertyChanged("director"); } } }

        /// <summary>
        /// Re-registrations in the quarter (registrars only).
        /// </summary>
        private int _reregfil;
        [Description("")]
        public int reregfil { get { return _reregfil; } set { if (_reregfil != value) { _reregfil = value; OnPropertyChanged("reregfil"); } } }

        /// <summary>
        /// addinfo starts empty and, like the other strings, is compared by value, so retyping the
        /// same text raises nothing.
        /// </summary>
        private string _addinfo = string.Empty;
        [Description("")]
        public string addinfo { get { return _addinfo; } set { if (_addinfo != value) { _addinfo = value; OnPropertyChanged("addinfo"); } } }

        /// <summary>
        /// Each filial starts with three separate address objects, so filling the postal address
        /// leaves the legal and actual ones untouched.
        /// </summary>
        private AddressFull _AddressPost = new AddressFull();
        [Description("")]
        public AddressFull AddressPost { get { return _AddressPost; } set { if (_AddressPost != value) { _AddressPost = value; OnPropertyChanged("AddressPost"); } } }

        private AddressFull _AddressFact = new AddressFull();
        [Description("")]
        public AddressFull AddressFact { get { return _AddressFact; } set { if (_AddressFact != value) { _AddressFact = value; OnPropertyChanged("AddressFact"); } } }

        private AddressFull _AddressLegal = new AddressFull();
        [Description("")]
        public AddressFull AddressLegal { get { return _AddressLegal; } set { if (_AddressLegal != value) { _AddressLegal = value; OnPropertyChanged("AddressLegal"); } } }

        private Contact _Contact = new Contact();
        [Description("")]
        public Contact Contact { get { return _Contact; } set { if (_Contact != value) { _Contact = value; OnPropertyChanged("Contact"); } } }
    }
}
