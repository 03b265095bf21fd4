/*
 * Holds a set of depository rating answers as bindable properties: decimal and int counts plus a
 * long run of int flags, each backed by a private field that starts at 0. Every setter follows one
 * pattern: it compares the new value with the field, stores it only when different, and then calls
 * the inherited OnPropertyChanged with the property's own name, so a bound view refreshes just
 * that one field. Nothing here computes one value from another or checks ranges; whatever the
 * caller sets is kept as is.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;
using Valdeto.Anketa.Model;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// The string passed to OnPropertyChanged in each setter is the property's own name; renaming a
    /// property without changing that string breaks the link between them.
    /// </summary>
    public class RatingDepo : ViewModelBase
    {
        /// <summary>
        /// All backing fields start at 0, so a fresh instance reads as zero counts and every flag
        /// at 0 until something sets them.
        /// </summary>
        decimal _numValueCB = 0;
        decimal _numIssueCB = 0;
        decimal _partValueCB = 0;
        /// <summary>
        /// numPerson is int while the two related person counts below are decimal; code combining
        /// them must convert one side.
        /// </summary>
        int _numPerson = 0;
        decimal _numPersonAttestat = 0;
        decimal _numPersonQual = 0;

        /// <summary>
        /// The flags are int, not bool, and no setter limits them to 0 or 1; any int is stored.
        /// </summary>
        int _IsSroMember = 0;
        int _IsStandart = 0;
        int _IsOnlyDepo = 0;
        int _IsReduceRiskVALDETO = 0;

        int _IsInsurDepo = 0;
        int _IsInsurVALDETO = 0;
        int _IsInsur100 = 0;
        int _IsInsur25_100 = 0;
        int _IsInsur25 = 0;

        int _IsReduceRisk = 0;
        int _IsReduceRiskPerson = 0;
        int _IsReduceRiskProcedure = 0;
        int _IsReduceRiskMonitor = 0;
        int _IsReduceRiskComitet = 0;

        int _IsNotDocumCB = 0;
        int _IsDocumInsur = 0;
        int _IsCertSoft = 0;
        int _IsCertSoftSingle = 0;
        int _IsEdoReg = 0;
        int _IsEdoCd = 0;
        int _IsCertEdo = 0;

        int _IsPersonCd = 0;

        /// <summary>
        /// Example of the setter pattern: with numValueCB at 0, setting 12.5 stores it and raises
        /// numValueCB once; setting 12.5 again finds them equal and raises nothing.
        /// </summary>
        [Description("")]
        public decimal numValueCB { get { return _numValueCB; } set { if (_numValueCB != value) { _numValueCB = value; OnPropertyChanged("numValueCB"); } } }
        [Description("")]
        public decimal numIssueCB { get { return _numIssueCB; } set { if (_numIssueCB != value) { _numIssueCB = value; OnPropertyChanged("numIssueCB"); } } }
        /// <summary>
        /// partValueCB is kept as set; nothing in this class derives it from numValueCB or
        /// numIssueCB, so keeping the three consistent is up to the caller.
        /// </summary>
        [Description("")]
        public decimal partValueCB { get { return _partValueCB; } set { if (_partValueCB != value) { _partValueCB = value; OnPropertyChanged("partValueCB"); } } }

        [Description("")]
        public int numPerson { get { return _numPerson; } set { if (_numPerson != value) { _numPerson = value; OnPropertyChanged("numPerson"); } } }
        /// <summary>
        /// Decimal equality ignores trailing zeros, so changing numPersonAttestat from 3 to 3.0
        /// counts as no change and raises nothing, and the stored value keeps its old scale.
        /// </summary>
        [Description("")]
        public decimal numPersonAttestat { get { return _numPersonAttestat; } set { if (_numPersonAttestat != value) { _numPersonAttestat = value; OnPropertyChanged("numPersonAttestat"); } } }
        [Description("")]
        public decimal numPersonQual { get { return _numPersonQual; } set { if (_numPersonQual != value) { _numPersonQual = value; OnPropertyChanged("numPersonQual"); } } }

        [Description("")]
        public int IsSroMember { get { return _IsSroMember; } set { if (_IsSroMember != value) { _IsSroMember = value; OnPropertyChanged("IsSroMember"); } } }
        [Description("")]
        public int IsStandart { get { return _IsStandart; } set { if (_IsStandart != value) { _IsStandart = value; OnPropertyChanged("IsStandart"); } } }
        [Description("")]
        public int IsOnlyDepo { get { return _IsOnlyDepo; } set { if (_IsOnlyDepo != value) { _IsOnlyDepo = value; OnPropertyChanged("IsOnlyDepo"); } } }
        [Description("")]
        public int IsReduceRiskVALDETO { get { return _IsReduceRiskVALDETO; } set { if (_IsReduceRiskVALDETO != value) { _IsReduceRiskVALDETO = value; OnPropertyChanged("IsReduceRiskVALDETO"); } } }

        /// <summary>
        /// The five insurance flags are independent fields; setting one does not clear or change
        /// any other, so any rule tying them together lives outside this class.
        /// </summary>
        [Description("")]
        public int IsInsurDepo { get { return _IsInsurDepo; } set { if (_IsInsurDepo != value) { _IsInsurDepo = value; OnPropertyChanged("IsInsurDepo"); } } }
        [Description("")]
        public int IsInsurVALDETO { get { return _IsInsurVALDETO; } set { if (_IsInsurVALDETO != value) { _IsInsurVALDETO = value; OnPropertyChanged("IsInsurVALDETO"); } } }
        [Description("")]
        public int IsInsur100 { get { return _IsInsur100; } set { if (_IsInsur100 != value) { _IsInsur100 = value; OnPropertyChanged("IsInsur100"); } } }
        [Description("")]
        public int IsInsur25_100 { get { return _IsInsur25_100; } set { if (_IsInsur25_100 != value) { _IsInsur25_100 = value; OnPropertyChanged("IsInsur25_100"); } } }
        [Description("")]
        public int IsInsur25 { get { return _IsInsur25; } set { if (_IsInsur25 != value) { _IsInsur25 = value; OnPropertyChanged("IsInsur25"); } } }

        [Description("")]
        public int IsReduceRisk { get { return _IsReduceRisk; } set { if (_IsReduceRisk != value) { _IsReduceRisk = value; OnPropertyChanged("IsReduceRisk"); } } }
        [Description("")]
        public int IsReduceRiskPerson { get { return _IsReduceRiskPerson; } set { if (_IsReduceRiskPerson != value) { _IsReduceRiskPerson = value; OnPropertyChanged("IsReduceRiskPerson"); } } }
        [Description("")]
        public int IsReduceRiskProcedure { get { return _IsReduceRiskProcedure; } set { if (_IsReduceRiskProcedure != value) { _IsReduceRiskProcedure = value; OnPropertyChanged("IsReduceRiskProcedure"); } } }
        [Description("")]
        public int IsReduceRiskMonitor { get { return _IsReduceRiskMonitor; } set { if (_IsReduceRiskMonitor != value) { _IsReduceRiskMonitor = value; OnPropertyChanged("IsReduceRiskMonitor"); } } }
        [Description("")]
        public int IsReduceRiskComitet { get { return _IsReduceRiskComitet; } set { if (_IsReduceRiskComitet != value) { _IsReduceRiskComitet = value; OnPropertyChanged("IsReduceRiskComitet"); } } }

        [Description("")]
        public int IsNotDocumCB { get { return _IsNotDocumCB; } set { if (_IsNotDocumCB != value) { _IsNotDocumCB = value; OnPropertyChanged("IsNotDocumCB"); } } }
        [Description("")]
        public int IsDocumInsur { get { return _IsDocumInsur; } set { if (_IsDocumInsur != value) { _IsDocumInsur = value; OnPropertyChanged("IsDocumInsur"); } } }
        [Description("")]
        public int IsCertSoft { get { return _IsCertSoft; } set { if (_IsCertSoft != value) { _IsCertSoft = value; OnPropertyChanged("IsCertSoft"); } } }
        [Description("")]
        public int IsCertSoftSingle { get { return _IsCertSoftSingle; } set { if (_IsCertSoftSingle != value) { _IsCertSoftSingle = value; OnPropertyChanged("IsCertSoftSingle"); } } }
        [Description("")]
        public int IsEdoReg { get { return _IsEdoReg; } set { if (_IsEdoReg != value) { _IsEdoReg = value; OnPropertyChanged("IsEdoReg"); } } }
        [Description("")]
        public int IsEdoCd { get { return _IsEdoCd; } set { if (_IsEdoCd != value) { _IsEdoCd = value; OnPropertyChanged("IsEdoCd"); } } }
        [Description("")]
        public int IsCertEdo { get { return _IsCertEdo; } set { if (_IsCertEdo != value) { _IsCertEdo = value; OnPropertyChanged("IsCertEdo"); } } }

        [Description("")]
        public int IsPersonCd { get { return _IsPersonCd; } set { if (_IsPersonCd != value) { _IsPersonCd = value; OnPropertyChanged("IsPersonCd"); } } }

    }
}
