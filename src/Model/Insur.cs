/*
 * Holds one insurance record as bindable properties that raise change notifications through
 * ViewModelBase. Every setter compares the incoming value with its backing field. Only when they
 * differ does it store the value and call OnPropertyChanged with the property's name as a string
 * literal. String fields start as empty strings and number fields at zero, so a fresh instance
 * shows no nulls until a caller assigns one. No property validates, parses or updates any other,
 * so each changes on its own.
 */
using System.ComponentModel;
using Valdeto.Anketa.Common;
 
namespace Valdeto.Anketa.Model
{
    public class Insur : ViewModelBase
    {
        [Description("")]
        public string name
        {
            get { return _name; }
            // Setting the same text twice, e.g. name = "A" and then "A" again, raises the event
            // only the first time, because string != compares contents, not references.
            set
            {
                if (_name != value)
                {
                    _name = value;
                    // This literal must match the property name exactly, or bound listeners get a
                    // name they do not know; rename both together.
                    OnPropertyChanged("name");
                }
            }
        }

        [Description("")]
        public string risks
        {
            get { return _risks; }
            set
            {
                if (_risks != value)
                {
                    _risks = value;
                    OnPropertyChanged("risks");
                }
            }
        }

        /// <summary>
        /// As an int this starts at 0, so assigning 0 to a new instance counts as no change and
        /// raises no event.
        /// </summary>
        private int _TypeID;
        [Description("")]
        public int TypeID
        {
            get { return _TypeID; }
            set
            {
                if (_TypeID != value)
                {
                    _TypeID = value;
                    OnPropertyChanged("TypeID");
                }
            }
        }

        /// <summary>
        /// errors, falsedoc, antiact, compcrime, insurrisk and insursd follow the same int pattern;
        /// none is bounded, so a negative number is stored as given.
        /// </summary>
        private int _errors;
        [Description("")]
        public int errors
        {
            get { return _errors; }
            set
            {
                if (_errors != value)
                {
                    _errors = value;
                    OnPropertyChanged("errors");
                }
            }
        }

        private int _falsedoc;
        [Description("")]
        public int falsedoc
        {
            get { return _falsedoc; }
            set
            {
                if (_falsedoc != value)
                {
                    _falsedoc = value;
                    OnPropertyChanged("falsedoc");
                }
            }
        }

        private int _antiact;
        [Description("")]
        public int antiact
        {
            get { return _antiact; }
            set
            {
                if (_antiact != value)
                {
                    _antiact = value;
                    OnPropertyChanged("antiact");
                }
            }
        }

        private int _compcrime;
        [Description("")]
        public int compcrime
        {
            get { return _compcrime; }
            set
            {
                if (_compcrime != value)
                {
                    _compcrime = value;
                    OnPropertyChanged("compcrime");
                }
            }
        }

        private int _insurrisk;
        [Description("")]
        public int insurrisk
        {
            get { return _insurrisk; }
            set
            {
                if (_insurrisk != value)
                {
                    _insurrisk = value;
                    OnPropertyChanged("insurrisk");
                }
            }
        }

        private int _insursd;
        [Description("")]
        public int insursd
        {
            get { return _insursd; }
            set
            {
                if (_insursd != value)
                {
                    _insursd = value;
                    OnPropertyChanged("insursd");
                }
            }
        }

        private decimal _value;
        [Description("")]
        public decimal value
        {
            get { return _value; }
            set
            {
                // Inside this setter the name value means the incoming setter argument, not this
                // property, so the test compares the new decimal with _value; for example 10.50m
                // against a stored 10.5m counts as equal and raises nothing.
                if (_value != value)
                {
                    _value = value;
                    OnPropertyChanged("value");
                }
            }
        }

        [Description("")]
        public string CurrencyID
        {
            get { return _CurrencyID; }
            set
            {
                if (_CurrencyID != value)
                {
                    _CurrencyID = value;
                    OnPropertyChanged("CurrencyID");
                }
            }
        }

        /// <summary>
        /// Dates are kept as plain strings with no parsing, so datestart, dateend and regdate are
        /// never checked for format or order.
        /// </summary>
        [Description("")]
        public string datestart
        {
            get { return _datestart; }
            set
            {
                if (_datestart != value)
                {
                    _datestart = value;
                    OnPropertyChanged("datestart");
                }
            }
        }

        [Description("")]
        public string dateend
        {
            get { return _dateend; }
            set
            {
                if (_dateend != value)
                {
                    _dateend = value;
                    OnPropertyChanged("dateend");
                }
            }
        }

        private int _RegInsurID;
        [Description("")]
        public int RegInsurID
        {
            get { return _RegInsurID; }
            set
            {
                if (_RegInsurID != value)
                {
                    _RegInsurID = value;
                    OnPropertyChanged("RegInsurID");
                }
            }
        }

        [Description("")]
        public string regdate
        {
            get { return _regdate; }
            set
            {
                if (_regdate != value)
                {
                    _regdate = value;
                    OnPropertyChanged("regdate");
                }
            }
        }

        [Description("")]
        public string regorgan
        {
            get { return _regorgan; }
            set
            {
                if (_regorgan != value)
                {
                    _regorgan = value;
                    OnPropertyChanged("regorgan");
                }
            }
        }

        /// <summary>
        /// The string fields start as string.Empty, but nothing rejects null in the setters; after
        /// such an assignment the getter returns null.
        /// </summary>
        private string _name = string.Empty;
        private string _risks = string.Empty;
        private string _CurrencyID = string.Empty;
        private string _datestart = string.Empty;
        private string _dateend = string.Empty;
        private string _regdate = string.Empty;
        private string _regorgan = string.Empty;
     }
}
