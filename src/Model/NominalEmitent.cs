/*
 * An item model for the NominalEmitent list. Only number and value raise change notifications
 * through ViewModelBase. The six integer id fields are plain auto-properties, so bound views are
 * not told when they change.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;
namespace Valdeto.Anketa.Model
{
#pragma warning disable 659, 1591

    public class NominalEmitent : ViewModelBase
    {
        [Description("")]
        public int id { get; set; }
        [Description("")]
        public int company_id { get; set; }
        [Description("")]
        public int comp_id { get; set; }
        [Description("")]
        public int factory_id { get; set; }
        [Description("")]
        public int nd_id { get; set; }
        [Description("")]
        public int fact_id { get; set; }
        private long _number;
        [Description("")]
        public long number
        {
            get { return _number; }
            set
            {
                // The equality check means assigning the same number again raises no
                // PropertyChanged event.
                if (_number != value)
                {
                    _number = value;
                    OnPropertyChanged("number");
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
                if (_value != value)
                {
                    _value = value;
                    // The name passed must match the property name exactly, or bindings to value
                    // will not refresh.
                    OnPropertyChanged("value");
                }
            }
        }
    }

#pragma warning restore 659, 1591
}
