/*
 * Holds one participant's identifying and contact details as bindable model objects: a Nominal
 * carries integer identifiers, text fields, three address objects and a Contact, and Contact
 * carries phone, fax, e-mail, web and extra contact text. Every property except the four integer
 * identifiers keeps a private field and calls the inherited OnPropertyChanged with its own name,
 * and only when the new value differs from the stored one. The nested objects are created with the
 * Nominal, so they are non-null until a caller assigns null, and Nominal never watches them.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// Класс описывает нормнального участника
    /// </summary>
    public class Nominal : ViewModelBase
    {
        /// <summary>
        /// The four integer identifiers are auto-properties that call no OnPropertyChanged, so
        /// listeners are not told when they change.
        /// </summary>
        [Description("")]
        public int id { get; set; }

        [Description("")]
        public int company_id { get; set; }

        /// <summary>
        /// comp_id is kept apart from company_id; nothing in the class copies one into the other or
        /// checks that they agree.
        /// </summary>
        [Description("")]
        public int comp_id { get; set; }

        [Description("")]
        public int nd_id { get; set; }

        /// <summary>
        /// Text fields start as string.Empty rather than null, so a new Nominal returns non-null
        /// strings. The setter still accepts null, and since null differs from an empty string,
        /// assigning it stores null and raises a notification.
        /// </summary>
        private string _name = string.Empty;
        [Description("")]
        public string name
        {
            get { return _name; }
            set
            {
                // string != compares contents, so assigning "ACME" over "ACME" stores nothing and
                // raises nothing.
                if (_name != value)
                {
                    // The field is written before the notification so that handlers reading the
                    // property see the new value.
                    _name = value;
                    // This string must match the property name exactly, or listeners looking
                    // properties up by name miss the change.
                    OnPropertyChanged("name");
                }
            }
        }

        private string _fullname = string.Empty;
        [Description("")]
        public string fullname
        {
            get { return _fullname; }
            set
            {
                if (_fullname != value)
                {
                    _fullname = value;
                    OnPropertyChanged("fullname");
                }
            }

        }

        private string _shortname = string.Empty;
        [Description("")]
        public string shortname
        {
            get { return _shortname; }
            set
            {
                if (_shortname != value)
                {
                    _shortname = value;
                    OnPropertyChanged("shortname");
                }
            }
        }

        private string _inn = string.Empty;
        [Description("")]
        public string inn
        {
            get { return _inn; }
            set
            {
                if (_inn != value)
                {
                    _inn = value;
                    OnPropertyChanged("inn");
                }
            }
        }

        private string _ogrn = string.Empty;
        [Description("")]
        public string ogrn
        {
            get { return _ogrn; }
            set
            {
                if (_ogrn != value)
                {
                    _ogrn = value;
                    OnPropertyChanged("ogrn");
                }
            }
        }

        private string _director = string.Empty;
        [Description("")]
        public string director
        {
            get { return _director; }
            set
            {
                if (_director != value)
                {
                    _director = value;
                    OnPropertyChanged("director");
                }
            }
        }

        private string _position = string.Empty;
        [Description("")]
        public string position
        {
            get { return _position; }
            set
            {
                if (_position != value)
                {
                    _position = value;
                    OnPropertyChanged("position");
                }
            }
        }

        /// <summary>
        /// Each address starts as its own AddressFull, so the three share one object only if a
        /// caller assigns the same instance to two of them.
        /// </summary>
        private AddressFull _AddressPost = new AddressFull();
        [Description("")]
        public AddressFull AddressPost
        {
            get { return _AddressPost; }
            set
            {
                // Only replacing the whole AddressFull reaches this check and raises
                // "AddressPost". Editing fields inside the existing instance raises nothing on
                // Nominal itself.
                if (_AddressPost != value)
                {
                    _AddressPost = value;
                    OnPropertyChanged("AddressPost");
                }
            }
        }

        private AddressFull _AddressFact = new AddressFull();
        [Description("")]
        public AddressFull AddressFact
        {
            get { return _AddressFact; }
            set
            {
                if (_AddressFact != value)
                {
                    _AddressFact = value;
                    OnPropertyChanged("AddressFact");
                }
            }
        }

        private AddressFull _AddressLegal = new AddressFull();
        [Description("")]
        public AddressFull AddressLegal
        {
            get { return _AddressLegal; }
            set
            {
                if (_AddressLegal != value)
                {
                    _AddressLegal = value;
                    OnPropertyChanged("AddressLegal");
                }
            }
        }

        /// <summary>
        /// Like the addresses, edits inside the Contact are not reported by Nominal.
        /// </summary>
        private Contact _Contact = new Contact();
        [Description("")]
        public Contact Contact
        {
            get { return _Contact; }
            set
            {
                if (_Contact != value)
                {
                    _Contact = value;
                    OnPropertyChanged("Contact");
                }
            }
        }
    }

    /// <summary>
    /// Класс описывает контактные данные
    /// </summary>
    public class Contact : ViewModelBase
    {
        /// <summary>
        /// Contact repeats the Nominal pattern for its five strings: each starts empty and notifies
        /// under its own name only on a real change.
        /// </summary>
        private string _Phone = string.Empty;
        [Description("")]
        public string Phone
        {
            get { return _Phone; }
            set
            {
                if (_Phone != value)
                {
                    _Phone = value;
                    OnPropertyChanged("Phone");
                }
            }
        }     

        private string _Fax = string.Empty;
        [Description("")]
        public string Fax
        {
            get { return _Fax; }
            set
            {
                if (_Fax != value)
                {
                    _Fax = value;
                    OnPropertyChanged("Fax");
                }
            }
        }

        private string _Email = string.Empty;
        [Description("")]
        public string Email
        {
            get { return _Email; }
            set
            {
                if (_Email != value)
                {
                    _Email = value;
                    OnPropertyChanged("Email");
                }
            }
        }

        private string _Internet = string.Empty;
        [Description("")]
        public string Internet
        {
            get { return _Internet; }
            set
            {
                if (_Internet != value)
                {
                    _Internet = value;
                    OnPropertyChanged("Internet");
                }
            }
        }
        
        private string _AddContact = string.Empty;
        [Description("")]
        public string AddContact
        {
            get { return _AddContact; }
            set
            {
                if (_AddContact != value)
                {
                    _AddContact = value;
                    OnPropertyChanged("AddContact");
                }
            }
        }
    }
}
