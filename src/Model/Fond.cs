/*
 * Holds a record of six values, two integers, three strings and a decimal, as properties that
 * raise change notifications through the inherited OnPropertyChanged. Each setter stores the new
 * value and passes the property's own name only when it differs from the stored one, so assigning
 * an equal value again stays silent.
 */
namespace Valdeto.Anketa.Model {
    using System.ComponentModel;

    using Valdeto.Anketa.Common;


    public class Fond : ViewModelBase {
        public Fond() : base() { }

        private int _num;
        [Description("")]
        public int num {
            get { return _num; }
            set {
                if (_num != value) {
                    _num = value;
                    OnPropertyChanged("num");
                }
            }
        }

        /// <summary>
        /// String fields start as string.Empty, so a freshly built instance shows empty text rather
        /// than null until a value is assigned.
        /// </summary>
        private string _deponent = string.Empty;
        [Description("")]
        public string deponent {
            get { return _deponent; }
            set {
                if (_deponent != value) {
                    _deponent = value;
                    OnPropertyChanged("deponent");
                }
            }
        }

        private string _uprav = string.Empty;
        [Description("")]
        public string uprav {
            get { return _uprav; }
            set {
                if (_uprav != value) {
                    _uprav = value;
                    OnPropertyChanged("uprav");
                }
            }
        }

        private string _numdate = string.Empty;
        [Description("")]
        public string numdate {
            get { return _numdate; }
            set {
                if (_numdate != value) {
                    _numdate = value;
                    OnPropertyChanged("numdate");
                }
            }
        }

        private int _numoper;
        [Description("")]
        public int numoper {
            get { return _numoper; }
            set {
                if (_numoper != value) {
                    _numoper = value;
                    OnPropertyChanged("numoper");
                }
            }
        }

        private decimal _actives;
        [Description("")]
        public decimal actives {
            get { return _actives; }
            set {
                // Decimal equality ignores trailing zeros: with 1.0 stored, assigning 1.00
                // compares equal, so 1.0 is kept and no notification is raised.
                if (_actives != value) {
                    _actives = value;
                    OnPropertyChanged("actives");
                }
            }
        }
    }
}
