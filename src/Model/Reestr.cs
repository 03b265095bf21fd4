/*
 * One row of register statistics for an office, with plain id, company_id, filial_id and type
 * numbers and with change-notifying text and counts. The counts are long, so large totals fit
 * without overflow, while numregface is held as text.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// Registers kept by one office: the count of registered persons and of registers by size.
    /// </summary>
    public class Reestr : ViewModelBase
    {
        /// <summary>
        /// The three ids and type are auto-properties with no change notification, so setting them
        /// after binding leaves the view unchanged.
        /// </summary>
        [Description("")]
        public int id { get; set; }

        [Description("")]
        public int company_id { get; set; }

        [Description("")]
        public int filial_id { get; set; }

        [Description("")]
        public int type { get; set; }

        private string _numregface = string.Empty;
        [Description("")]
        public string numregface { get { return _numregface; } set { if (_numregface != value) { _numregface = value; OnPropertyChanged("numregface"); } } }

        private string _region = string.Empty;
        [Description("")]
        public string region { get { return _region; } set { if (_region != value) { _region = value; OnPropertyChanged("region"); } } }

        private string _filial = string.Empty;
        [Description("")]
        public string filial { get { return _filial; } set { if (_filial != value) { _filial = value; OnPropertyChanged("filial"); } } }

        /// <summary>
        /// Counts start at 0, and no setter relates fact50, fact50500 and fact500 to numfact, so
        /// nothing here keeps them adding up.
        /// </summary>
        private long _numfact;
        [Description("")]
        public long numfact { get { return _numfact; } set { if (_numfact != value) { _numfact = value; OnPropertyChanged("numfact"); } } }

        private long _fact50;
        [Description("")]
        public long fact50 { get { return _fact50; } set { if (_fact50 != value) { _fact50 = value; OnPropertyChanged("fact50"); } } }

        private long _fact50500;
        [Description("")]
        public long fact50500 { get { return _fact50500; } set { if (_fact50500 != value) { _fact50500 = value; OnPropertyChanged("fact50500"); } } }

        private long _fact500;
        [Description("")]
        public long fact500 { get { return _fact500; } set { if (_fact500 != value) { _fact500 = value; OnPropertyChanged("fact500"); } } }

        /// <summary>
        /// numfed and numfed25 are also stored independently; each setter only compares with the
        /// old value before raising the change.
        /// </summary>
        private long _numfed;
        [Description("")]
        public long numfed { get { return _numfed; } set { if (_numfed != value) { _numfed = value; OnPropertyChanged("numfed"); } } }

        private long _numfed25;
        [Description("")]
        public long numfed25 { get { return _numfed25; } set { if (_numfed25 != value) { _numfed25 = value; OnPropertyChanged("numfed25"); } } }
    }
}
