/*
 * Holds four bindable string properties: Developer, Soft, CertNumber and CertDate. Each setter
 * stores the new text and calls OnPropertyChanged with the property's name, but only when the text
 * differs from the current one. All four start as empty strings, and CertDate is kept as text with
 * no date parsing.
 */
using System.ComponentModel;
using Valdeto.Anketa.Common;
 
namespace Valdeto.Anketa.Model
{
    public class Software : ViewModelBase
    {
        [Description("")]
        public string Developer
        {
            get { return _developer; }
            set
            {
                if (_developer != value)
                {
                    _developer = value;
                    // Developer and Soft are backed by lower-case fields, _developer and _soft,
                    // while the other two keep their casing; the literal passed here must follow
                    // the property name, not the field name.
                    OnPropertyChanged("Developer");
                }
            }
        }

        [Description("")]
        public string Soft
        {
            get { return _soft; }
            set
            {
                if (_soft != value)
                {
                    _soft = value;
                    OnPropertyChanged("Soft");
                }
            }
        }

        [Description("")]
        public string CertNumber
        {
            get { return _CertNumber; }
            set
            {
                if (_CertNumber != value)
                {
                    _CertNumber = value;
                    OnPropertyChanged("CertNumber");
                }
            }
        }

        [Description("")]
        public string CertDate
        {
            get { return _CertDate; }
            set
            {
                if (_CertDate != value)
                {
                    _CertDate = value;
                    OnPropertyChanged("CertDate");
                }
            }
        }

        private string _developer = string.Empty;
        private string _soft = string.Empty;
        private string _CertNumber = string.Empty;
        private string _CertDate = string.Empty;
    }
}
