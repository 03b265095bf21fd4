/*
 * Holds the profit and loss report of one period: FinanceResults keeps the period bounds and a
 * collection of FinanceResult lines, each with a code, a name and the current and previous year's
 * figures. Each setter compares the new value with the stored one and calls OnPropertyChanged only
 * when they differ, so assigning the same value raises no notification.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// The profit and loss figures of the reporting period, from DateStart to DateEnd.
    /// </summary>
    public class FinanceResults : ViewModelBase
    {
        /// <summary>
        /// The period bounds are kept as text rather than dates and start as an empty string, so a
        /// binding never reads null.
        /// </summary>
        private string _DateStart = string.Empty;
        [Description("")]
        public string DateStart { get { return _DateStart; } set { if (_DateStart != value) { _DateStart = value; OnPropertyChanged("DateStart"); } } }

        private string _DateEnd = string.Empty;
        [Description("")]
        public string DateEnd { get { return _DateEnd; } set { if (_DateEnd != value) { _DateEnd = value; OnPropertyChanged("DateEnd"); } } }

        /// <summary>
        /// The collection is created up front so lines can be added without a null check; assigning
        /// a different collection instance raises one change notification for the whole property.
        /// </summary>
        private TrulyObservableCollection<FinanceResult> _FinanceResult = new TrulyObservableCollection<FinanceResult>();
        [Description("")]
        public TrulyObservableCollection<FinanceResult> FinanceResult { get { return _FinanceResult; } set { if (_FinanceResult != value) { _FinanceResult = value; OnPropertyChanged("FinanceResult"); } } }
    }

    /// <summary>
    /// A line of the profit and loss report: its code, name, and the figures for the current and
    /// the previous year.
    /// </summary>
    public class FinanceResult : ViewModelBase
    {
        private string _Code = string.Empty;
        [Description("")]
        public string Code { get { return _Code; } set { if (_Code != value) { _Code = value; OnPropertyChanged("Code"); } } }

        private string _Name = string.Empty;
        [Description("")]
        public string Name { get { return _Name; } set { if (_Name != value) { _Name = value; OnPropertyChanged("Name"); } } }

        /// <summary>
        /// The figures stay as text, so a value is stored as typed and nothing here converts it to
        /// a number.
        /// </summary>
        private string _Current = string.Empty;
        [Description("")]
        public string Current { get { return _Current; } set { if (_Current != value) { _Current = value; OnPropertyChanged("Current"); } } }

        private string _Previous = string.Empty;
        [Description("")]
        public string Previous { get { return _Previous; } set { if (_Previous != value) { _Previous = value; OnPropertyChanged("Previous"); } } }
    }
}
