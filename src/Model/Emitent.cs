/*
 * Holds one record as a bindable object: int keys, names, string codes, long and decimal values,
 * three addresses, a contact, agreement and act details, and a set of int flags. Every property
 * except the five int keys at the top stores its value in a private field and calls
 * OnPropertyChanged from ViewModelBase with its own name, but only when the new value differs.
 * Re-assigning the same value therefore raises nothing. Strings start empty, numbers start at
 * zero, and nested objects start as fresh instances.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Valdeto.Anketa.Common;


namespace Valdeto.Anketa.Model
{
    public class Emitent: ViewModelBase
    {
        #region Свойства класса.
        
        /// <summary>
        /// The five int keys are plain auto-properties, so changing them raises no change
        /// notification and a bound view will not refresh on its own.
        /// </summary>
        [Description("")]
        public int id { get; set; }
        
        [Description("")]
        public int company_id { get; set; }                        
        
        [Description("")]
        public int factory_id { get; set; }

        [Description("")]
        public int reg_id { get; set; }

        [Description("")]
        public int comp_id { get; set; }

		/// <summary>
		/// Backing fields start as string.Empty rather than null, so bindings and string operations
		/// see an empty value until something is assigned.
		/// </summary>
		private string _factory = string.Empty;
		[Description("")]
		public string factory 
		{ 
    		get {	return _factory;}
            set { 
					// String comparison here is by value, so assigning an equal string raises no
					// event. Assigning null over an empty string does count as a change.
					if (_factory != value)
					{
						_factory = value; 
						OnPropertyChanged("factory");
					}
				}
            }
        
		private string _fullname = string.Empty;
		[Description("")]
		public string fullname 
		{ 
    		get {	return _fullname;}
            set { 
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
    		get {	return _shortname;}
            set { 
					if (_shortname != value)
					{
						_shortname = value; 
						OnPropertyChanged("shortname");
					}
				}
            }
        
		/// <summary>
		/// inn, ogrn, okpo and the other codes are free strings, and this class enforces no length
		/// or digit rule on them.
		/// </summary>
		private string _inn = string.Empty;
		[Description("")]
		public string inn 
		{ 
    		get {	return _inn;}
            set { 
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
    		get {	return _ogrn;}
            set { 
					if (_ogrn != value)
					{
						_ogrn = value; 
						OnPropertyChanged("ogrn");
					}
				}
            }
        
		private string _rts = string.Empty;
		[Description("")]
		public string rts 
		{ 
    		get {	return _rts;}
            set { 
					if (_rts != value)
					{
						_rts = value; 
						OnPropertyChanged("rts");
					}
				}
            }
        
		/// <summary>
		/// These values use long, so numbers beyond the int range fit. The setter still notifies
		/// only on a differing value; for example, going from 10 to 10 raises nothing.
		/// </summary>
		private long _numallface = 0;
		[Description("")]
		public long numallface 
		{ 
    		get {	return _numallface;}
            set { 
					if (_numallface != value)
					{
						_numallface = value; 
						OnPropertyChanged("numallface");
					}
				}
            }

		private long _numlord = 0;
		[Description("")]
		public long numlord 
		{ 
    		get {	return _numlord;}
            set { 
					if (_numlord != value)
					{
						_numlord = value; 
						OnPropertyChanged("numlord");
					}
				}
            }
        
		/// <summary>
		/// Held as a decimal, which keeps fractional values exact in base ten, unlike double.
		/// </summary>
		private decimal _fedcb = 0;
		[Description("")]
		public decimal fedcb 
		{ 
    		get {	return _fedcb;}
            set { 
					if (_fedcb != value)
					{
						_fedcb = value; 
						OnPropertyChanged("fedcb");
					}
				}
            }
        
		private string _director = string.Empty;
		[Description("")]
		public string director 
		{ 
    		get {	return _director;}
            set { 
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
    		get {	return _position;}
            set { 
					if (_position != value)
					{
						_position = value; 
						OnPropertyChanged("position");
					}
				}
            }
        
		private string _okpo = string.Empty;
		[Description("")]
		public string okpo 
		{ 
    		get {	return _okpo;}
            set { 
					if (_okpo != value)
					{
						_okpo = value; 
						OnPropertyChanged("okpo");
					}
				}
            }
        
		private string _kfs = string.Empty;
		[Description("")]
		public string kfs 
		{ 
    		get {	return _kfs;}
            set { 
					if (_kfs != value)
					{
						_kfs = value; 
						OnPropertyChanged("kfs");
					}
				}
            }
        
		/// <summary>
		/// OnPropertyChanged receives the name as a literal string, so renaming a property without
		/// changing this text would notify under the old name.
		/// </summary>
		private string _kopf = string.Empty;
		[Description("")]
		public string kopf 
		{ 
    		get {	return _kopf;}
            set { 
					if (_kopf != value)
					{
						_kopf = value; 
						OnPropertyChanged("kopf");
					}
				}
            }
        
		private string _okonh = string.Empty;
		[Description("")]
		public string okonh 
		{ 
    		get {	return _okonh;}
            set { 
					if (_okonh != value)
					{
						_okonh = value; 
						OnPropertyChanged("okonh");
					}
				}
            }
        
		private string _sector = string.Empty;
		[Description("")]
		public string sector 
		{ 
    		get {	return _sector;}
            set { 
					if (_sector != value)
					{
						_sector = value; 
						OnPropertyChanged("sector");
					}
				}
            }
        
		private string _act = string.Empty;
		[Description("")]
		public string act 
		{ 
    		get {	return _act;}
            set { 
					if (_act != value)
					{
						_act = value; 
						OnPropertyChanged("act");
					}
				}
            }
        
        /// <summary>
        /// Each address starts as its own new AddressFull, so nested fields can be set without a
        /// null check. The three addresses do not share one instance at construction.
        /// </summary>
        private AddressFull _AddressPost = new AddressFull();
		[Description("")]
		public AddressFull AddressPost 
		{ 
    		get {	return _AddressPost;}
            set { 
					// Here != uses whatever equality AddressFull defines, and without one it
					// compares references. A different object with equal contents then still
					// raises the event.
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
    		get {	return _AddressFact;}
            set { 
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
    		get {	return _AddressLegal;}
            set { 
					if (_AddressLegal != value)
					{
						_AddressLegal = value; 
						OnPropertyChanged("AddressLegal");
					}
				}
            }
        
        /// <summary>
        /// Contact likewise starts non-null. Replacing it as a whole raises Contact, but changes
        /// made inside the existing object do not pass through this setter.
        /// </summary>
        private Contact _Contact = new Contact();
		[Description("")]
		public Contact Contact 
		{ 
    		get {	return _Contact;}
            set { 
					if (_Contact != value)
					{
						_Contact = value; 
						OnPropertyChanged("Contact");
					}
				}
            }
        
		private string _pactnum = string.Empty;
		[Description("")]
		public string pactnum 
		{ 
    		get {	return _pactnum;}
            set { 
					if (_pactnum != value)
					{
						_pactnum = value; 
						OnPropertyChanged("pactnum");
					}
				}
            }
        
		/// <summary>
		/// Dates are kept as strings, so no format is checked here and any text is accepted as it
		/// is.
		/// </summary>
		private string _pactdate = string.Empty;
		[Description("")]
		public string pactdate 
		{ 
    		get {	return _pactdate;}
            set { 
					if (_pactdate != value)
					{
						_pactdate = value; 
						OnPropertyChanged("pactdate");
					}
				}
            }
        
		/// <summary>
		/// actnum and actdate are separate from act above, and each number and date is stored and
		/// notified independently.
		/// </summary>
		private string _actnum = string.Empty;
		[Description("")]
		public string actnum 
		{ 
    		get {	return _actnum;}
            set { 
					if (_actnum != value)
					{
						_actnum = value; 
						OnPropertyChanged("actnum");
					}
				}
            }
        
		private string _actdate = string.Empty;
		[Description("")]
		public string actdate 
		{ 
    		get {	return _actdate;}
            set { 
					if (_actdate != value)
					{
						_actdate = value; 
						OnPropertyChanged("actdate");
					}
				}
            }
        
		/// <summary>
		/// The int fields from ista onward start at 0. Nothing here limits them to 0 and 1, so any
		/// int is stored.
		/// </summary>
		private int _ista = 0;
		[Description("")]
		public int ista 
		{ 
    		get {	return _ista;}
            set { 
					if (_ista != value)
					{
						_ista = value; 
						OnPropertyChanged("ista");
					}
				}
            }
        
		private int _isnd = 0;
		[Description("")]
		public int isnd 
		{ 
    		get {	return _isnd;}
            set { 
					if (_isnd != value)
					{
						_isnd = value; 
						OnPropertyChanged("isnd");
					}
				}
            }
        
		private int _istorg = 0;
		[Description("")]
		public int istorg 
		{ 
    		get {	return _istorg;}
            set { 
					if (_istorg != value)
					{
						_istorg = value; 
						OnPropertyChanged("istorg");
					}
				}
            }
        
		private int _isadr = 0;
		[Description("")]
		public int isadr 
		{ 
    		get {	return _isadr;}
            set { 
					if (_isadr != value)
					{
						_isadr = value; 
						OnPropertyChanged("isadr");
					}
				}
            }
        
		private int _isbig = 0;
		[Description("")]
		public int isbig 
		{ 
    		get {	return _isbig;}
            set { 
					if (_isbig != value)
					{
						_isbig = value; 
						OnPropertyChanged("isbig");
					}
				}
            }
        
		/// <summary>
		/// This is the last flag in the region. A new property should follow the same field,
		/// compare, assign and notify pattern so bindings keep updating.
		/// </summary>
		private int _isinfo = 0;
		[Description("")]
		public int isinfo 
		{ 
    		get {	return _isinfo;}
            set { 
					if (_isinfo != value)
					{
						_isinfo = value; 
						OnPropertyChanged("isinfo");
					}
				}
            }
        #endregion Свойства класса.
    }
}
