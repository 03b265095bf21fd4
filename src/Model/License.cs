/*
 * Holds one license record: a company identifier, a number, start and end date text, an integer
 * Unlimit and a LicenseRCB category. Every property except CompanyID calls the inherited
 * OnPropertyChanged with its own name when its value actually changes. CompanyID is a plain
 * auto-property and raises no notification.
 */
namespace Valdeto.Anketa.Model {
    using System;
    using System.ComponentModel;

    using Valdeto.Anketa.Common;


    public class License : ViewModelBase {
        public License() : base() { }

        private string _number = string.Empty;
        /// <summary>
        /// This attribute belongs to CompanyID, not to Number, because it sits between the _number
        /// field and the property that field backs.
        /// </summary>
        [Description("")]
        public int CompanyID { get; set; }
        /// <summary>
        /// Номер лицензии по базе данных
        /// </summary>
        [Description("")]
        public string Number {
            get { return _number; }
            set {
                if (_number!=value){
                    _number = value;
                    OnPropertyChanged("Number");
                }
            }
        } 

        /// <summary>
        /// Dates are kept as text with no format check, so any string, including an empty one, is
        /// accepted and compared by ordinal value.
        /// </summary>
        private string _Date = string.Empty;
        [Description("")]
        public string Date {
            get { return _Date; }
            set {
                if (_Date!=value) {
                    _Date = value;
                    OnPropertyChanged("Date");
                }
            }
        }

        private int _Unlimit;
        [Description("")]
        public int Unlimit {
            get { return _Unlimit; }
            set {
                if (_Unlimit!=value){
                    _Unlimit = value;
                    OnPropertyChanged("Unlimit");
                }
            }
        }

        private string _DateEnd = string.Empty;
        [Description("")]
        public string DateEnd {
            get { return _DateEnd; }
            set {
                if (_DateEnd!=value){
                    _DateEnd = value;
                    OnPropertyChanged("DateEnd");
                }
            }
        }

        private LicenseRCB _type;
        [Description("")]
        public LicenseRCB Type {
            get { return _type; }
            set {
                if (_type!=value){
                    _type = value;
                    OnPropertyChanged("Type");
                }
            }
        }
    }
}
