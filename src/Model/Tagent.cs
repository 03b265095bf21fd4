/*
 * Data of one transfer agent: four plain ids, the agent's names, codes and director, and three
 * addresses with a contact block. Text properties raise change notification through the same
 * compare-then-notify setter as the other models, while the ids do not notify. The nested address
 * and contact objects are created with the agent, so they can be filled field by field on a new
 * instance.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// A transfer agent of the registrar. Its links to issuers are TagentEmitent rows with its id
    /// in trag_id.
    /// </summary>
    public class Tagent : ViewModelBase
    {
        /// <summary>
        /// id, company_id, comp_id and trag_id are plain auto-properties; they default to 0, and
        /// changing them raises no PropertyChanged.
        /// </summary>
        [Description("")]
        public int id { get; set; }

        [Description("")]
        public int company_id { get; set; }

        [Description("")]
        public int comp_id { get; set; }

        [Description("")]
        public int trag_id { get; set; }

        /// <summary>
        /// name, fullname and shortname are three independent fields, and setting one never fills
        /// the others.
        /// </summary>
        private string _name = string.Empty;
        [Description("")]
        public string name { get { return _name; } set { if (_name != value) { _name = value; OnPropertyChanged("name"); } } }

        private string _fullname = string.Empty;
        [Description("")]
        public string fullname { get { return _fullname; } set { if (_fullname != value) { _fullname = value; OnPropertyChanged("fullname"); } } }

        private string _shortname = string.Empty;
        [Description("")]
        public string shortname { get { return _shortname; } set { if (_shortname != value) { _shortname = value; OnPropertyChanged("shortname"); } } }

        /// <summary>
        /// inn and ogrn are text, so the codes are kept exactly as entered, with no length or digit
        /// check here.
        /// </summary>
        private string _inn = string.Empty;
        [Description("")]
        public string inn { get { return _inn; } set { if (_inn != value) { _inn = value; OnPropertyChanged("inn"); } } }

        private string _ogrn = string.Empty;
        [Description("")]
        public string ogrn { get { return _ogrn; } set { if (_ogrn != value) { _ogrn = value; OnPropertyChanged("ogrn"); } } }

        private string _director = string.Empty;
        [Description("")]
        public string director { get { return _director; } set { if (_director != value) { _director = value; OnPropertyChanged("director"); } } }

        private string _position = string.Empty;
        [Description("")]
        public string position { get { return _position; } set { if (_position != value) { _position = value; OnPropertyChanged("position"); } } }

        /// <summary>
        /// Each of the three addresses is a distinct object from the start, so editing one does not
        /// change the others.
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
