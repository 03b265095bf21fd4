/*
 * Holds eleven independent text values for data binding. Each value is a string property backed by
 * a private field that starts as string.Empty. Every setter compares the incoming value with the
 * stored one and, only when they differ, stores it and calls the inherited OnPropertyChanged with
 * the property's own name as a literal. No property reads or changes another, so they can be set
 * in any order. Because all values are kept as plain text, any parsing or validation happens
 * outside this class.
 */
using System.ComponentModel;
using Valdeto.Anketa.Common;
using System.Windows;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// The class adds no constructor or logic beyond its properties, and it passes change
    /// notification to the OnPropertyChanged method inherited from ViewModelBase.
    /// </summary>
    public class OperVolume : ViewModelBase
    {
        /// <summary>
        /// Every property carries an empty Description, so code that reads this attribute through
        /// System.ComponentModel gets empty text rather than a label.
        /// </summary>
        [Description("")]
        public string РеестрВладельцев
        {
            get { return _РеестрВладельцев; }
            set
            {
                // String value equality is used, so assigning "5" when "5" is already stored
                // raises no notification, while assigning null over the initial empty string
                // counts as a change because null differs from "".
                if (_РеестрВладельцев != value)
                {
                    _РеестрВладельцев = value;
                    // This literal must match the property name exactly; if the property is
                    // renamed and the literal is not, listeners are notified under a name that no
                    // longer exists.
                    OnPropertyChanged("РеестрВладельцев");
                }
            }
        }
        /// <summary>
        /// Starting as string.Empty rather than null means a new instance reads as empty text until
        /// a value is set.
        /// </summary>
        private string _РеестрВладельцев = string.Empty;

        [Description("")]
        public string КолРеестров
        {
            get { return _КолРеестров; }
            set
            {
                if (_КолРеестров != value)
                {
                    _КолРеестров = value;
                    OnPropertyChanged("КолРеестров");
                }
            }
        }
        private string _КолРеестров = string.Empty;

        [Description("")]
        public string ОперОткрСчета
        {
            get { return _ОперОткрСчета; }
            set
            {
                if (_ОперОткрСчета != value)
                {
                    _ОперОткрСчета = value;
                    OnPropertyChanged("ОперОткрСчета");
                }
            }
        }
        private string _ОперОткрСчета = string.Empty;

        [Description("")]
        public string ОперПредостИнф
        {
            get { return _ОперПредостИнф; }
            set
            {
                if (_ОперПредостИнф != value)
                {
                    _ОперПредостИнф = value;
                    OnPropertyChanged("ОперПредостИнф");
                }
            }
        }
        private string _ОперПредостИнф = string.Empty;

        [Description("")]
        public string ОперВРезСвершСделки
        {
            get { return _ОперВРезСвершСделки; }
            set
            {
                if (_ОперВРезСвершСделки != value)
                {
                    _ОперВРезСвершСделки = value;
                    OnPropertyChanged("ОперВРезСвершСделки");
                }
            }
        }
        private string _ОперВРезСвершСделки = string.Empty;

        [Description("")]
        public string ОперВРезНаслед
        {
            get { return _ОперВРезНаслед; }
            set
            {
                if (_ОперВРезНаслед != value)
                {
                    _ОперВРезНаслед = value;
                    OnPropertyChanged("ОперВРезНаслед");
                }
            }
        }
        private string _ОперВРезНаслед = string.Empty;

        [Description("")]
        public string ОперПоРешСуда
        {
            get { return _ОперПоРешСуда; }
            set
            {
                if (_ОперПоРешСуда != value)
                {
                    _ОперПоРешСуда = value;
                    OnPropertyChanged("ОперПоРешСуда");
                }
            }
        }
        /// <summary>
        /// Each property is paired with its own field, so adding a value by copying a block means
        /// changing the field, the comparison, the assignment and the name literal together.
        /// </summary>
        private string _ОперПоРешСуда = string.Empty;

        [Description("")]
        public string ОперПогашИнвестПаев
        {
            get { return _ОперПогашИнвестПаев; }
            set
            {
                if (_ОперПогашИнвестПаев != value)
                {
                    _ОперПогашИнвестПаев = value;
                    OnPropertyChanged("ОперПогашИнвестПаев");
                }
            }
        }
        private string _ОперПогашИнвестПаев = string.Empty;

        [Description("")]
        public string ОперОбменИнвестПаев
        {
            get { return _ОперОбменИнвестПаев; }
            set
            {
                if (_ОперОбменИнвестПаев != value)
                {
                    _ОперОбменИнвестПаев = value;
                    OnPropertyChanged("ОперОбменИнвестПаев");
                }
            }
        }
        private string _ОперОбменИнвестПаев = string.Empty;

        [Description("")]
        public string ОперВыдачИпотСерт
        {
            get { return _ОперВыдачИпотСерт; }
            set
            {
                if (_ОперВыдачИпотСерт != value)
                {
                    _ОперВыдачИпотСерт = value;
                    OnPropertyChanged("ОперВыдачИпотСерт");
                }
            }
        }
        private string _ОперВыдачИпотСерт = string.Empty;

        [Description("")]
        public string ОперПогашИпотСерт
        {
            get { return _ОперПогашИпотСерт; }
            set
            {
                if (_ОперПогашИпотСерт != value)
                {
                    _ОперПогашИпотСерт = value;
                    OnPropertyChanged("ОперПогашИпотСерт");
                }
            }
        }
        /// <summary>
        /// Within this class the field is written only through its setter, so every change to it is
        /// paired with a notification.
        /// </summary>
        private string _ОперПогашИпотСерт = string.Empty;
    }
}
