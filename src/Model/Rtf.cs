/*
 * Holds one entry made of Title, Value and Measure strings, a Type and a WPF FrameworkElement.
 * Each setter compares before assigning and calls ViewModelBase's OnPropertyChanged only when the
 * value differs, so reassigning the same value raises no notification. The string fields start
 * empty, so bindings read "" rather than null before anything is assigned.
 */
using System;
using Valdeto.Anketa.Common;
using System.Windows;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    public class RTF : ViewModelBase
    {

        private string _Title = string.Empty;
        [Description("")]
        public string Title
        {
            get { return _Title; }
            set
            {
                if (_Title != value)
                {
                    _Title = value;
                    // The name passed must match the property name exactly, or bound views will
                    // not refresh.
                    OnPropertyChanged("Title");
                }
            }
        }
        
        private string _Value = string.Empty;
        [Description("")]
        public string Value
        {
            get { return _Value; }
            set
            {
                if (_Value != value)
                {
                    _Value = value;
                    OnPropertyChanged("Value");
                }
            }
        }

        private string _Measure = string.Empty;
        [Description("")]
        public string Measure
        {
            get { return _Measure; }
            set
            {
                if (_Measure != value)
                {
                    _Measure = value;
                    OnPropertyChanged("Measure");
                }
            }
        }

        /// <summary>
        /// Starts null, and the != check compares Type references.
        /// </summary>
        private Type _Type;
        [Description("")]
        public Type Type
        {
            get { return _Type; }
            set
            {
                if (_Type != value)
                {
                    _Type = value;
                    OnPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// The comparison is by reference, so only assigning a different element instance notifies;
        /// the same element changed internally does not.
        /// </summary>
        private FrameworkElement _Control;
        [Description("")]
        public FrameworkElement Control
        {
            get { return _Control; }
            set
            {
                if (_Control != value)
                {
                    _Control = value;
                    OnPropertyChanged("Control");
                }
            }
        }

    }
}
