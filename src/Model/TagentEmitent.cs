/*
 * Models a record with six integer ids and four strings (pactnum, pactdate, actnum and actdate) on
 * top of ViewModelBase. Only the string properties raise change notification. The int properties
 * are plain auto-properties, so a binding shows their value when it was read and does not update
 * if code changes them later. Each string setter skips both the assignment and the notification
 * when the new text equals the old.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    public class TagentEmitent : ViewModelBase
    {

        /// <summary>
        /// id
        /// </summary>
        [Description("")]
        public int id { get; set; }

        /// <summary>
        /// company_id
        /// </summary>
        [Description("")]
        public int company_id { get; set; }

        /// <summary>
        /// comp_id
        /// </summary>
        [Description("")]
        public int comp_id { get; set; }

        /// <summary>
        /// factory_id
        /// </summary>
        [Description("")]
        public int factory_id { get; set; }

        /// <summary>
        /// trag_id
        /// </summary>
        [Description("")]
        public int trag_id { get; set; }

        /// <summary>
        /// fact_id
        /// </summary>
        [Description("")]
        public int fact_id { get; set; }
        
        /// <summary>
        /// Starts empty rather than null, so bindings and comparisons see a string before any
        /// assignment.
        /// </summary>
        private string _pactnum = string.Empty;
        /// <summary>
        /// pactnum
        /// </summary>
        [Description("")]
        public string pactnum
        {
            get { return _pactnum; }
            set
            {
                // String equality here is ordinal and case-sensitive, so changing only the letter
                // case still notifies.
                if (_pactnum != value)
                {
                    _pactnum = value;
                    OnPropertyChanged("pactnum");
                }
            }
        }

        /// <summary>
        /// Dates are kept as plain text: nothing here parses or checks the format, so any string is
        /// accepted.
        /// </summary>
        private string _pactdate = string.Empty;
        /// <summary>
        /// pactdate
        /// </summary>
        [Description("")]
        public string pactdate
        {
            get { return _pactdate; }
            set
            {
                if (_pactdate != value)
                {
                    _pactdate = value;
                    OnPropertyChanged("pactdate");
                }
            }
        }

        private string _actnum = string.Empty;
        /// <summary>
        /// actnum
        /// </summary>
        [Description("")]
        public string actnum
        {
            get { return _actnum; }
            set
            {
                if (_actnum != value)
                {
                    _actnum = value;
                    // The notification name must stay identical to the property name, or bindings
                    // to actnum stop refreshing.
                    OnPropertyChanged("actnum");
                }
            }
        }

        private string _actdate = string.Empty;
        /// <summary>
        /// actdate
        /// </summary>
        [Description("")]
        public string actdate
        {
            get { return _actdate; }
            set
            {
                if (_actdate != value)
                {
                    _actdate = value;
                    OnPropertyChanged("actdate");
                }
            }
        }

    }
}
