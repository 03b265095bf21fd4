/*
 * Holds one record of int, long and decimal values, int-valued Is... markers and strings as
 * properties that report their changes. Every setter follows the same steps: it compares the new
 * value with the stored one, and only on a difference stores it and calls OnPropertyChanged with
 * the property's name as a literal. No setter checks ranges or touches another property, so each
 * member changes on its own and takes any value of its type.
 */
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// Every setter below calls the base class's OnPropertyChanged with a string literal; renaming
    /// a property means changing its literal too, since nothing ties them together at compile time.
    /// </summary>
    public class RatingReg : Common.ViewModelBase
    {
        /// <summary>
        /// Integer fields start at zero, so setting a fresh record's value to 0 compares equal and
        /// does not call OnPropertyChanged at all.
        /// </summary>
        private int _numEmitent;
        [Description("")]
        public int NumEmitent
        {
            get { return _numEmitent; }
            set
            {
                // Because of this check, writing the same number twice, for example 5 then 5,
                // produces one notice, not two.
                if (_numEmitent != value)
                {
                    // The field is stored before OnPropertyChanged runs, so a handler that reads
                    // NumEmitent back already sees the new value.
                    _numEmitent = value;
                    OnPropertyChanged("NumEmitent");
                }
            }
        }

        /// <summary>
        /// torgnum is a separate int with nothing in code tying it to the torg string below; each
        /// one is set on its own.
        /// </summary>
        private int _torgnum;
        [Description("")]
        public int torgnum
        {
            get { return _torgnum; }
            set
            {
                if (_torgnum != value)
                {
                    _torgnum = value;
                    // The literal keeps the lowercase name exactly as the property is declared; a
                    // capitalised literal would not match it.
                    OnPropertyChanged("torgnum");
                }
            }
        }

        /// <summary>
        /// adrnum, like torgnum, accepts any int, including negative counts, since the setter
        /// checks only for a change.
        /// </summary>
        private int _adrnum;
        [Description("")]
        public int adrnum
        {
            get { return _adrnum; }
            set
            {
                if (_adrnum != value)
                {
                    _adrnum = value;
                    OnPropertyChanged("adrnum");
                }
            }
        }

        /// <summary>
        /// pifnum is an int while pifface below is a long; int tops out at 2,147,483,647, and long
        /// at about 9.2e18.
        /// </summary>
        private int _pifnum;
        [Description("")]
        public int pifnum
        {
            get { return _pifnum; }
            set
            {
                if (_pifnum != value)
                {
                    _pifnum = value;
                    OnPropertyChanged("pifnum");
                }
            }
        }

        /// <summary>
        /// pifface, obligface and NumRegFace are long, so values above the int range, such as
        /// 3,000,000,000, are stored without overflow.
        /// </summary>
        private long _pifface;
        [Description("")]
        public long pifface
        {
            get { return _pifface; }
            set
            {
                if (_pifface != value)
                {
                    _pifface = value;
                    OnPropertyChanged("pifface");
                }
            }
        }

        /// <summary>
        /// oblignum pairs by name with the oblig string and obligface, but no setter here updates
        /// the others.
        /// </summary>
        private int _oblignum;
        [Description("")]
        public int oblignum
        {
            get { return _oblignum; }
            set
            {
                if (_oblignum != value)
                {
                    _oblignum = value;
                    OnPropertyChanged("oblignum");
                }
            }
        }

        private long _obligface;
        [Description("")]
        public long obligface
        {
            get { return _obligface; }
            set
            {
                if (_obligface != value)
                {
                    _obligface = value;
                    OnPropertyChanged("obligface");
                }
            }
        }

        /// <summary>
        /// NumRegFace has no validation; a negative long is stored and announced like any other
        /// change.
        /// </summary>
        private long _NumRegFace;
        [Description("")]
        public long NumRegFace
        {
            get { return _NumRegFace; }
            set
            {
                if (_NumRegFace != value)
                {
                    _NumRegFace = value;
                    OnPropertyChanged("NumRegFace");
                }
            }
        }
        /// <summary>
        /// NumNominal is an int while NumOperNominal below is a long. Copying NumOperNominal into
        /// it needs an explicit cast, which wraps values beyond the int range unless done in a
        /// checked context.
        /// </summary>
        private int _NumNominal;
        [Description("")]
        public int NumNominal
        {
            get { return _NumNominal; }
            set
            {
                if (_NumNominal != value)
                {
                    _NumNominal = value;
                    OnPropertyChanged("NumNominal");
                }
            }
        }
        private long _NumOperNominal;
        [Description("")]
        public long NumOperNominal
        {
            get { return _NumOperNominal; }
            set
            {
                if (_NumOperNominal != value)
                {
                    _NumOperNominal = value;
                    OnPropertyChanged("NumOperNominal");
                }
            }
        }
        /// <summary>
        /// NumRereg and NumReregOther are independent longs; nothing here sums or compares them.
        /// </summary>
        private long _NumRereg;
        [Description("")]
        public long NumRereg
        {
            get { return _NumRereg; }
            set
            {
                if (_NumRereg != value)
                {
                    _NumRereg = value;
                    OnPropertyChanged("NumRereg");
                }
            }
        }
        private long _NumReregOther;
        [Description("")]
        public long NumReregOther
        {
            get { return _NumReregOther; }
            set
            {
                if (_NumReregOther != value)
                {
                    _NumReregOther = value;
                    OnPropertyChanged("NumReregOther");
                }
            }
        }
        /// <summary>
        /// NumOperOther, NumOperTransfer and NumOperEmitent are stored separately, and this class
        /// computes no total from them.
        /// </summary>
        private long _NumOperOther;
        [Description("")]
        public long NumOperOther
        {
            get { return _NumOperOther; }
            set
            {
                if (_NumOperOther != value)
                {
                    _NumOperOther = value;
                    OnPropertyChanged("NumOperOther");
                }
            }
        }
        /// <summary>
        /// Decimal comparison ignores trailing zeros, so writing 0.50 over a stored 0.5 counts as
        /// no change, and the stored value keeps the scale of 0.5.
        /// </summary>
        private decimal _PartOperDay;
        [Description("")]
        public decimal PartOperDay
        {
            get { return _PartOperDay; }
            set
            {
                // Since equal decimals of different scale skip the assignment, the getter keeps
                // returning the earlier form, 0.5 rather than 0.50.
                if (_PartOperDay != value)
                {
                    _PartOperDay = value;
                    OnPropertyChanged("PartOperDay");
                }
            }
        }
        private long _NumOperTransfer;
        [Description("")]
        public long NumOperTransfer
        {
            get { return _NumOperTransfer; }
            set
            {
                if (_NumOperTransfer != value)
                {
                    _NumOperTransfer = value;
                    OnPropertyChanged("NumOperTransfer");
                }
            }
        }
        private long _NumOperEmitent;
        [Description("")]
        public long NumOperEmitent
        {
            get { return _NumOperEmitent; }
            set
            {
                if (_NumOperEmitent != value)
                {
                    _NumOperEmitent = value;
                    OnPropertyChanged("NumOperEmitent");
                }
            }
        }
        /// <summary>
        /// NumFilial and NumRegion are plain ints; no code here relates their counts or limits one
        /// by the other.
        /// </summary>
        private int _NumFilial;
        [Description("")]
        public int NumFilial
        {
            get { return _NumFilial; }
            set
            {
                if (_NumFilial != value)
                {
                    _NumFilial = value;
                    OnPropertyChanged("NumFilial");
                }
            }
        }
        private int _NumRegion;
        [Description("")]
        public int NumRegion
        {
            get { return _NumRegion; }
            set
            {
                if (_NumRegion != value)
                {
                    _NumRegion = value;
                    OnPropertyChanged("NumRegion");
                }
            }
        }
        /// <summary>
        /// InsurValue is decimal, so it holds base-ten values such as 0.1 exactly, which a double
        /// could not.
        /// </summary>
        private decimal _InsurValue;
        [Description("")]
        public decimal InsurValue
        {
            get { return _InsurValue; }
            set
            {
                if (_InsurValue != value)
                {
                    _InsurValue = value;
                    OnPropertyChanged("InsurValue");
                }
            }
        }
        /// <summary>
        /// CurrencyID's backing field is declared further down, beside credit, and starts as
        /// string.Empty, so the getter returns non-null until null is assigned.
        /// </summary>
        [Description("")]
        public string CurrencyID
        {
            get { return _CurrencyID; }
            set
            {
                // String != compares contents ordinally, so assigning an equal string from another
                // source raises no notice, while a case difference does count as a change.
                if (_CurrencyID != value)
                {
                    _CurrencyID = value;
                    OnPropertyChanged("CurrencyID");
                }
            }
        }
        /// <summary>
        /// NumPerson is stored alone; the PartPerson decimals that follow are set separately and
        /// are not derived from it.
        /// </summary>
        private int _NumPerson;
        [Description("")]
        public int NumPerson
        {
            get { return _NumPerson; }
            set
            {
                if (_NumPerson != value)
                {
                    _NumPerson = value;
                    OnPropertyChanged("NumPerson");
                }
            }
        }
        /// <summary>
        /// PartPersonAttestate accepts any decimal, and the setter enforces no range such as 0 to 1
        /// or 0 to 100.
        /// </summary>
        private decimal _PartPersonAttestate;
        [Description("")]
        public decimal PartPersonAttestate
        {
            get { return _PartPersonAttestate; }
            set
            {
                if (_PartPersonAttestate != value)
                {
                    _PartPersonAttestate = value;
                    OnPropertyChanged("PartPersonAttestate");
                }
            }
        }
        /// <summary>
        /// The same decimal rule as PartOperDay applies: 1.0 written over a stored 1 is treated as
        /// unchanged.
        /// </summary>
        private decimal _PartPersonQuality;
        [Description("")]
        public decimal PartPersonQuality
        {
            get { return _PartPersonQuality; }
            set
            {
                if (_PartPersonQuality != value)
                {
                    _PartPersonQuality = value;
                    OnPropertyChanged("PartPersonQuality");
                }
            }
        }
        /// <summary>
        /// The Is... members are ints rather than bools, so they can hold any integer, not just 0
        /// and 1; the setter does not clamp, and 2, for example, is stored as given.
        /// </summary>
        private int _IsStandart;
        [Description("")]
        public int IsStandart
        {
            get { return _IsStandart; }
            set
            {
                if (_IsStandart != value)
                {
                    _IsStandart = value;
                    OnPropertyChanged("IsStandart");
                }
            }
        }
        /// <summary>
        /// IsAdr has no link to adr or adrnum; setting it to 0 leaves those values as they are.
        /// </summary>
        private int _IsAdr;
        [Description("")]
        public int IsAdr
        {
            get { return _IsAdr; }
            set
            {
                if (_IsAdr != value)
                {
                    _IsAdr = value;
                    OnPropertyChanged("IsAdr");
                }
            }
        }
        /// <summary>
        /// Likewise, IsPif does not clear pif, pifnum or pifface when it changes.
        /// </summary>
        private int _IsPif;
        [Description("")]
        public int IsPif
        {
            get { return _IsPif; }
            set
            {
                if (_IsPif != value)
                {
                    _IsPif = value;
                    OnPropertyChanged("IsPif");
                }
            }
        }
        private int _IsCreditor;
        [Description("")]
        public int IsCreditor
        {
            get { return _IsCreditor; }
            set
            {
                if (_IsCreditor != value)
                {
                    _IsCreditor = value;
                    OnPropertyChanged("IsCreditor");
                }
            }
        }
        /// <summary>
        /// IsIpoteka and ipotek/ipoteknum change independently, so a record may hold ipoteknum 3
        /// with IsIpoteka 0.
        /// </summary>
        private int _IsIpoteka;
        [Description("")]
        public int IsIpoteka
        {
            get { return _IsIpoteka; }
            set
            {
                if (_IsIpoteka != value)
                {
                    _IsIpoteka = value;
                    OnPropertyChanged("IsIpoteka");
                }
            }
        }
        /// <summary>
        /// With IsPerson at 0, NumPerson and the PartPerson values keep whatever was last set.
        /// </summary>
        private int _IsPerson;
        [Description("")]
        public int IsPerson
        {
            get { return _IsPerson; }
            set
            {
                if (_IsPerson != value)
                {
                    _IsPerson = value;
                    OnPropertyChanged("IsPerson");
                }
            }
        }
        /// <summary>
        /// IsRisk and IsMonitoringRisk are separate members with their own notices; changing one
        /// raises no notice for the other.
        /// </summary>
        private int _IsRisk;
        [Description("")]
        public int IsRisk
        {
            get { return _IsRisk; }
            set
            {
                if (_IsRisk != value)
                {
                    _IsRisk = value;
                    OnPropertyChanged("IsRisk");
                }
            }
        }
        private int _IsProcedure;
        [Description("")]
        public int IsProcedure
        {
            get { return _IsProcedure; }
            set
            {
                if (_IsProcedure != value)
                {
                    _IsProcedure = value;
                    OnPropertyChanged("IsProcedure");
                }
            }
        }
        private int _IsSpecComitet;
        [Description("")]
        public int IsSpecComitet
        {
            get { return _IsSpecComitet; }
            set
            {
                if (_IsSpecComitet != value)
                {
                    _IsSpecComitet = value;
                    OnPropertyChanged("IsSpecComitet");
                }
            }
        }
        private int _IsAudit;
        [Description("")]
        public int IsAudit
        {
            get { return _IsAudit; }
            set
            {
                if (_IsAudit != value)
                {
                    _IsAudit = value;
                    OnPropertyChanged("IsAudit");
                }
            }
        }
        private int _IsMonitoringRisk;
        [Description("")]
        public int IsMonitoringRisk
        {
            get { return _IsMonitoringRisk; }
            set
            {
                if (_IsMonitoringRisk != value)
                {
                    _IsMonitoringRisk = value;
                    OnPropertyChanged("IsMonitoringRisk");
                }
            }
        }
        /// <summary>
        /// IsInsurVALDETO and InsurValue are unrelated in code; either can change without the
        /// other.
        /// </summary>
        private int _IsInsurVALDETO;
        [Description("")]
        public int IsInsurVALDETO
        {
            get { return _IsInsurVALDETO; }
            set
            {
                if (_IsInsurVALDETO != value)
                {
                    _IsInsurVALDETO = value;
                    OnPropertyChanged("IsInsurVALDETO");
                }
            }
        }
        private int _IsCompSchema;
        [Description("")]
        public int IsCompSchema
        {
            get { return _IsCompSchema; }
            set
            {
                if (_IsCompSchema != value)
                {
                    _IsCompSchema = value;
                    OnPropertyChanged("IsCompSchema");
                }
            }
        }
        /// <summary>
        /// Setting IsCertEdo from 0 to 1 stores 1 and passes "IsCertEdo"; setting 1 again does
        /// nothing, and the same holds for IsPsed, IsEdoCD and IsCertSoft.
        /// </summary>
        private int _IsCertEdo;
        [Description("")]
        public int IsCertEdo
        {
            get { return _IsCertEdo; }
            set
            {
                if (_IsCertEdo != value)
                {
                    _IsCertEdo = value;
                    OnPropertyChanged("IsCertEdo");
                }
            }
        }
        private int _IsPsed;
        [Description("")]
        public int IsPsed
        {
            get { return _IsPsed; }
            set
            {
                if (_IsPsed != value)
                {
                    _IsPsed = value;
                    OnPropertyChanged("IsPsed");
                }
            }
        }
        private int _IsEdoCD;
        [Description("")]
        public int IsEdoCD
        {
            get { return _IsEdoCD; }
            set
            {
                if (_IsEdoCD != value)
                {
                    _IsEdoCD = value;
                    OnPropertyChanged("IsEdoCD");
                }
            }
        }
        private int _IsCertSoft;
        [Description("")]
        public int IsCertSoft
        {
            get { return _IsCertSoft; }
            set
            {
                if (_IsCertSoft != value)
                {
                    _IsCertSoft = value;
                    OnPropertyChanged("IsCertSoft");
                }
            }
        }
        /// <summary>
        /// String fields start as string.Empty rather than null, so callers can use members such as
        /// Length on a fresh record's value.
        /// </summary>
        private string _torg = string.Empty;
        [Description("")]
        public string torg
        {
            get { return _torg; }
            set
            {
                // Assigning null to a field holding string.Empty counts as a change, because null
                // and an empty string are unequal, and it raises a notice.
                if (_torg != value)
                {
                    _torg = value;
                    OnPropertyChanged("torg");
                }
            }
        }

        private string _adr = string.Empty;
        [Description("")]
        public string adr
        {
            get { return _adr; }
            set
            {
                if (_adr != value)
                {
                    _adr = value;
                    OnPropertyChanged("adr");
                }
            }
        }

        /// <summary>
        /// bigfact has no count or Is... partner among the members here, unlike torg, adr, pif and
        /// oblig.
        /// </summary>
        private string _bigfact = string.Empty;
        [Description("")]
        public string bigfact
        {
            get { return _bigfact; }
            set
            {
                if (_bigfact != value)
                {
                    _bigfact = value;
                    OnPropertyChanged("bigfact");
                }
            }
        }

        private string _pif = string.Empty;
        [Description("")]
        public string pif
        {
            get { return _pif; }
            set
            {
                if (_pif != value)
                {
                    _pif = value;
                    OnPropertyChanged("pif");
                }
            }
        }

        private string _oblig = string.Empty;
        [Description("")]
        public string oblig
        {
            get { return _oblig; }
            set
            {
                if (_oblig != value)
                {
                    _oblig = value;
                    OnPropertyChanged("oblig");
                }
            }
        }

        /// <summary>
        /// Backing field for CurrencyID above; field initialisers run before any constructor body,
        /// so its position in the class does not matter.
        /// </summary>
        private string _CurrencyID = string.Empty;

        private string _credit = string.Empty;
        [Description("")]
        public string credit
        {
            get { return _credit; }
            set
            {
                if (_credit != value)
                {
                    _credit = value;
                    OnPropertyChanged("credit");
                }
            }
        }

        /// <summary>
        /// creditnum, like the other counts, starts at zero and is independent of the credit string
        /// above.
        /// </summary>
        private int _creditnum;
        [Description("")]
        public int creditnum
        {
            get { return _creditnum; }
            set
            {
                if (_creditnum != value)
                {
                    _creditnum = value;
                    OnPropertyChanged("creditnum");
                }
            }
        }

        private string _ipotek = string.Empty;
        [Description("")]
        public string ipotek
        {
            get { return _ipotek; }
            set
            {
                if (_ipotek != value)
                {
                    _ipotek = value;
                    OnPropertyChanged("ipotek");
                }
            }
        }

        /// <summary>
        /// ipoteknum is the last member; a property added after it needs the same compare, store
        /// and notify order with its own name literal.
        /// </summary>
        private int _ipoteknum;
        [Description("")]
        public int ipoteknum
        {
            get { return _ipoteknum; }
            set
            {
                if (_ipoteknum != value)
                {
                    _ipoteknum = value;
                    OnPropertyChanged("ipoteknum");
                }
            }
        }

    }
}
