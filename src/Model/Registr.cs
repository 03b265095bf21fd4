/*
 * Holds registrar data as bindable properties: a software list, two int counts, four
 * reference-code strings and three long values. Each setter stores a value only when it differs
 * from the current one and then calls OnPropertyChanged with the property's name.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    public class Registr : ViewModelBase
    {
        /// <summary>
        /// Starts as an empty collection, so Soft is non-null on a new instance; assigning a
        /// different collection instance raises Soft, while adding or editing items does not go
        /// through this setter.
        /// </summary>
        private TrulyObservableCollection<Software> _Soft = new TrulyObservableCollection<Software>();
        private int _specmen = 0;
        private int _specmenq = 0;
        // Справочно
        private string _okonh = "";
        private string _okpo = "";
        private string _kfs = "";
        private string _kopf = "";

        public Registr()
        {

        }

        [Description("")]
        public TrulyObservableCollection<Software> Soft { get { return _Soft; } set { if (_Soft != value) { _Soft = value; OnPropertyChanged("Soft"); } } }

        [Description("")]
        public int specmen { get { return _specmen; } set { if (_specmen != value) { _specmen = value; OnPropertyChanged("specmen"); } } }
        [Description("")]
        public int specmenq { get { return _specmenq; } set { if (_specmenq != value) { _specmenq = value; OnPropertyChanged("specmenq"); } } }
        [Description("")]
        public string okonh { get { return _okonh; } set { if (_okonh != value) { _okonh = value; OnPropertyChanged("okonh"); } } }
        [Description("")]
        public string okpo { get { return _okpo; } set { if (_okpo != value) { _okpo = value; OnPropertyChanged("okpo"); } } }
        [Description("")]
        public string kfs { get { return _kfs; } set { if (_kfs != value) { _kfs = value; OnPropertyChanged("kfs"); } } }
        [Description("")]
        public string kopf { get { return _kopf; } set { if (_kopf != value) { _kopf = value; OnPropertyChanged("kopf"); } } }

        long _factnum = 0;
        long _reregpriv = 0;
        long _opervalue = 0;

        [Description("")]
        public long factnum { get { return _factnum; } set { if (_factnum != value) { _factnum = value; OnPropertyChanged("factnum"); } } }

        [Description("")]
        public long reregpriv { get { return _reregpriv; } set { if (_reregpriv != value) { _reregpriv = value; OnPropertyChanged("reregpriv"); } } }

        [Description("")]
        public long opervalue { get { return _opervalue; } set { if (_opervalue != value) { _opervalue = value; OnPropertyChanged("opervalue"); } } }
    }
}
