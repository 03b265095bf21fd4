/*
 * Stores one participant's answers to a questionnaire as integer properties that a view can bind
 * to. The private fields are declared in groups sharing a name stem, and each has a public
 * property whose setter writes the field and then calls the inherited OnPropertyChanged with the
 * property's name, only when the value changes. Nothing in the class reads, sums or validates the
 * values or keeps the entries of a group consistent with one another, so any combination of
 * integers, including several non-zero entries in one group, is stored as given.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// Класс описывает участника Specdep
    /// </summary>
    public class RatingSD : ViewModelBase
    {
        /// <summary>
        /// The IsExp fields are five separate ints that all start at 0. Setting one never clears
        /// the others, so keeping a single entry selected is left to whoever writes them.
        /// </summary>
        private int _IsExp15;
        private int _IsExp10_15;
        private int _IsExp5_10;
        private int _IsExp3_5;
        private int _IsExp3;

        /// <summary>
        /// The IsVolume fields follow the same layout: one int per entry, default 0, independent of
        /// the rest.
        /// </summary>
        private int _IsVolume500;
        private int _IsVolume100_500;
        private int _IsVolume50_100;
        private int _IsVolume10_50;
        private int _IsVolume10;

        /// <summary>
        /// The numbers in the IsFond names, as in the other groups, are part of the identifiers
        /// only; no code here compares a stored value against them.
        /// </summary>
        private int _IsFond300;
        private int _IsFond100_300;
        private int _IsFond50_100;
        private int _IsFond10_50;
        private int _IsFond10;

        /// <summary>
        /// The IsDiversy group has seven fields and no numbers in its names; several being non-zero
        /// at once is as acceptable to this class as one.
        /// </summary>
        private int _IsDiversyAif;
        private int _IsDiversyPif;
        private int _IsDiversyNpf_r;
        private int _IsDiversyNpf_n;
        private int _IsDiversyPfr;
        private int _IsDiversyVi;
        private int _IsDiversyIcb;

        /// <summary>
        /// The IsUk fields form another five-entry group with the same independence: a fresh object
        /// has all five at 0.
        /// </summary>
        private int _IsUk100;
        private int _IsUk50_100;
        private int _IsUk30_50;
        private int _IsUk10_30;
        private int _IsUk10;

        /// <summary>
        /// The IsSobcap fields are plain ints like the rest. A value written here is never scaled
        /// or converted, so it reads back exactly as set.
        /// </summary>
        private int _IsSobcap1000;
        private int _IsSobcap500_1000;
        private int _IsSobcap300_500;
        private int _IsSobcap100_300;
        private int _IsSobcap100;

        /// <summary>
        /// The IsPersonAttestat fields are a five-entry group; all five can be read or written in
        /// any order with no effect on one another.
        /// </summary>
        private int _IsPersonAttestat30;
        private int _IsPersonAttestat20_30;
        private int _IsPersonAttestat10_20;
        private int _IsPersonAttestat5_10;
        private int _IsPersonAttestat5;

        /// <summary>
        /// The three Sro fields, IsMemberSroProfile, IsMemberSroOther and IsNotMemberSro, are not
        /// tied together, so the object can hold 1 in both a member field and IsNotMemberSro.
        /// </summary>
        private int _IsMemberSroProfile;
        private int _IsMemberSroOther;
        private int _IsNotMemberSro;

        /// <summary>
        /// The three SD fields likewise carry no rule that exactly one is set; a new object has
        /// none set.
        /// </summary>
        private int _IsOnlySD;
        private int _IsSDDepo;
        private int _IsSDBank;

        /// <summary>
        /// The three IsInsurPact fields are independent ints defaulting to 0.
        /// </summary>
        private int _IsInsurPact;
        private int _IsInsurPactTrust;
        private int _IsInsurPactVALDETO;

        /// <summary>
        /// The last four fields do not form a graded group like the earlier ones; each is a
        /// standalone int and can be set alone.
        /// </summary>
        private int _IsCertSoft;
        private int _IsStandartVALDETO;
        private int _IsEdoVALDETO;
        private int _IsPsedVALDETO;

        /// <summary>
        /// Example: with _IsExp15 at 0, assigning 1 stores 1 and raises "IsExp15". Assigning 1
        /// again finds no difference and raises nothing, and assigning 0 raises again.
        /// </summary>
        [Description("")]
        public int IsExp15
        {
            get { return _IsExp15; }
            set
            {
                // The comparison stops redundant notifications, so a binding that writes back the
                // value it just read does not trigger another round of change handling.
                if (_IsExp15 != value)
                {
                    // The field is updated before OnPropertyChanged runs, so a handler that reads
                    // IsExp15 during the notification already sees the new value.
                    _IsExp15 = value;
                    // The literal must match the property name character for character. Renaming
                    // the property without changing this string leaves name-based listeners
                    // unaware of changes.
                    OnPropertyChanged("IsExp15");
                }
            }
        }

        /// <summary>
        /// Setting IsExp10_15 raises a notification for this property only. If IsExp15 was already
        /// 1 it stays 1, and no notification is raised for it.
        /// </summary>
        [Description("")]
        public int IsExp10_15
        {
            get { return _IsExp10_15; }
            set
            {
                if (_IsExp10_15 != value)
                {
                    _IsExp10_15 = value;
                    OnPropertyChanged("IsExp10_15");
                }
            }
        }

        [Description("")]
        public int IsExp5_10
        {
            get { return _IsExp5_10; }
            set
            {
                if (_IsExp5_10 != value)
                {
                    _IsExp5_10 = value;
                    OnPropertyChanged("IsExp5_10");
                }
            }
        }

        [Description("")]
        public int IsExp3_5
        {
            get { return _IsExp3_5; }
            set
            {
                if (_IsExp3_5 != value)
                {
                    _IsExp3_5 = value;
                    OnPropertyChanged("IsExp3_5");
                }
            }
        }

        [Description("")]
        public int IsExp3
        {
            get { return _IsExp3; }
            set
            {
                if (_IsExp3 != value)
                {
                    _IsExp3 = value;
                    OnPropertyChanged("IsExp3");
                }
            }
        }

        /// <summary>
        /// Any int is accepted here, not just 0 and 1: assigning 5 or -1 stores that number
        /// unchanged and raises "IsVolume500".
        /// </summary>
        [Description("")]
        public int IsVolume500
        {
            get { return _IsVolume500; }
            set
            {
                if (_IsVolume500 != value)
                {
                    _IsVolume500 = value;
                    OnPropertyChanged("IsVolume500");
                }
            }
        }

        [Description("")]
        public int IsVolume100_500
        {
            get { return _IsVolume100_500; }
            set
            {
                if (_IsVolume100_500 != value)
                {
                    _IsVolume100_500 = value;
                    OnPropertyChanged("IsVolume100_500");
                }
            }
        }

        [Description("")]
        public int IsVolume50_100
        {
            get { return _IsVolume50_100; }
            set
            {
                if (_IsVolume50_100 != value)
                {
                    _IsVolume50_100 = value;
                    OnPropertyChanged("IsVolume50_100");
                }
            }
        }

        [Description("")]
        public int IsVolume10_50
        {
            get { return _IsVolume10_50; }
            set
            {
                if (_IsVolume10_50 != value)
                {
                    _IsVolume10_50 = value;
                    OnPropertyChanged("IsVolume10_50");
                }
            }
        }

        [Description("")]
        public int IsVolume10
        {
            get { return _IsVolume10; }
            set
            {
                if (_IsVolume10 != value)
                {
                    _IsVolume10 = value;
                    OnPropertyChanged("IsVolume10");
                }
            }
        }

        /// <summary>
        /// Each property in this class has its own setter body, so an edit to the check or
        /// notification in one setter does not reach any other.
        /// </summary>
        [Description("")]
        public int IsFond300
        {
            get { return _IsFond300; }
            set
            {
                if (_IsFond300 != value)
                {
                    _IsFond300 = value;
                    OnPropertyChanged("IsFond300");
                }
            }
        }

        [Description("")]
        public int IsFond100_300
        {
            get { return _IsFond100_300; }
            set
            {
                if (_IsFond100_300 != value)
                {
                    _IsFond100_300 = value;
                    OnPropertyChanged("IsFond100_300");
                }
            }
        }

        [Description("")]
        public int IsFond50_100
        {
            get { return _IsFond50_100; }
            set
            {
                if (_IsFond50_100 != value)
                {
                    _IsFond50_100 = value;
                    OnPropertyChanged("IsFond50_100");
                }
            }
        }

        [Description("")]
        public int IsFond10_50
        {
            get { return _IsFond10_50; }
            set
            {
                if (_IsFond10_50 != value)
                {
                    _IsFond10_50 = value;
                    OnPropertyChanged("IsFond10_50");
                }
            }
        }

        [Description("")]
        public int IsFond10
        {
            get { return _IsFond10; }
            set
            {
                if (_IsFond10 != value)
                {
                    _IsFond10 = value;
                    OnPropertyChanged("IsFond10");
                }
            }
        }

        /// <summary>
        /// The IsDiversy properties may be read as a set: a caller counting non-zero entries gets
        /// whatever number was written, from zero up to all seven.
        /// </summary>
        [Description("")]
        public int IsDiversyAif
        {
            get { return _IsDiversyAif; }
            set
            {
                if (_IsDiversyAif != value)
                {
                    _IsDiversyAif = value;
                    OnPropertyChanged("IsDiversyAif");
                }
            }
        }

        [Description("")]
        public int IsDiversyPif
        {
            get { return _IsDiversyPif; }
            set
            {
                if (_IsDiversyPif != value)
                {
                    _IsDiversyPif = value;
                    OnPropertyChanged("IsDiversyPif");
                }
            }
        }

        [Description("")]
        public int IsDiversyNpf_r
        {
            get { return _IsDiversyNpf_r; }
            set
            {
                if (_IsDiversyNpf_r != value)
                {
                    _IsDiversyNpf_r = value;
                    OnPropertyChanged("IsDiversyNpf_r");
                }
            }
        }

        [Description("")]
        public int IsDiversyNpf_n
        {
            get { return _IsDiversyNpf_n; }
            set
            {
                if (_IsDiversyNpf_n != value)
                {
                    _IsDiversyNpf_n = value;
                    OnPropertyChanged("IsDiversyNpf_n");
                }
            }
        }

        [Description("")]
        public int IsDiversyPfr
        {
            get { return _IsDiversyPfr; }
            set
            {
                if (_IsDiversyPfr != value)
                {
                    _IsDiversyPfr = value;
                    OnPropertyChanged("IsDiversyPfr");
                }
            }
        }

        [Description("")]
        public int IsDiversyVi
        {
            get { return _IsDiversyVi; }
            set
            {
                if (_IsDiversyVi != value)
                {
                    _IsDiversyVi = value;
                    OnPropertyChanged("IsDiversyVi");
                }
            }
        }

        [Description("")]
        public int IsDiversyIcb
        {
            get { return _IsDiversyIcb; }
            set
            {
                if (_IsDiversyIcb != value)
                {
                    _IsDiversyIcb = value;
                    OnPropertyChanged("IsDiversyIcb");
                }
            }
        }

        /// <summary>
        /// Because ints cannot be null, an unanswered IsUk entry cannot be told apart from one
        /// explicitly set to 0; both read back as 0.
        /// </summary>
        [Description("")]
        public int IsUk100
        {
            get { return _IsUk100; }
            set
            {
                if (_IsUk100 != value)
                {
                    _IsUk100 = value;
                    OnPropertyChanged("IsUk100");
                }
            }
        }

        [Description("")]
        public int IsUk50_100
        {
            get { return _IsUk50_100; }
            set
            {
                if (_IsUk50_100 != value)
                {
                    _IsUk50_100 = value;
                    OnPropertyChanged("IsUk50_100");
                }
            }
        }

        [Description("")]
        public int IsUk30_50
        {
            get { return _IsUk30_50; }
            set
            {
                if (_IsUk30_50 != value)
                {
                    _IsUk30_50 = value;
                    OnPropertyChanged("IsUk30_50");
                }
            }
        }

        [Description("")]
        public int IsUk10_30
        {
            get { return _IsUk10_30; }
            set
            {
                if (_IsUk10_30 != value)
                {
                    _IsUk10_30 = value;
                    OnPropertyChanged("IsUk10_30");
                }
            }
        }

        [Description("")]
        public int IsUk10
        {
            get { return _IsUk10; }
            set
            {
                if (_IsUk10 != value)
                {
                    _IsUk10 = value;
                    OnPropertyChanged("IsUk10");
                }
            }
        }

        /// <summary>
        /// Setting IsSobcap1000 and then IsSobcap100 leaves both values stored, as in every other
        /// group.
        /// </summary>
        [Description("")]
        public int IsSobcap1000
        {
            get { return _IsSobcap1000; }
            set
            {
                if (_IsSobcap1000 != value)
                {
                    _IsSobcap1000 = value;
                    OnPropertyChanged("IsSobcap1000");
                }
            }
        }

        [Description("")]
        public int IsSobcap500_1000
        {
            get { return _IsSobcap500_1000; }
            set
            {
                if (_IsSobcap500_1000 != value)
                {
                    _IsSobcap500_1000 = value;
                    OnPropertyChanged("IsSobcap500_1000");
                }
            }
        }

        [Description("")]
        public int IsSobcap300_500
        {
            get { return _IsSobcap300_500; }
            set
            {
                if (_IsSobcap300_500 != value)
                {
                    _IsSobcap300_500 = value;
                    OnPropertyChanged("IsSobcap300_500");
                }
            }
        }

        [Description("")]
        public int IsSobcap100_300
        {
            get { return _IsSobcap100_300; }
            set
            {
                if (_IsSobcap100_300 != value)
                {
                    _IsSobcap100_300 = value;
                    OnPropertyChanged("IsSobcap100_300");
                }
            }
        }

        [Description("")]
        public int IsSobcap100
        {
            get { return _IsSobcap100; }
            set
            {
                if (_IsSobcap100 != value)
                {
                    _IsSobcap100 = value;
                    OnPropertyChanged("IsSobcap100");
                }
            }
        }

        /// <summary>
        /// Writing the same value twice in a row, for example 3 then 3, raises exactly one
        /// notification for IsPersonAttestat30.
        /// </summary>
        [Description("")]
        public int IsPersonAttestat30
        {
            get { return _IsPersonAttestat30; }
            set
            {
                if (_IsPersonAttestat30 != value)
                {
                    _IsPersonAttestat30 = value;
                    OnPropertyChanged("IsPersonAttestat30");
                }
            }
        }

        [Description("")]
        public int IsPersonAttestat20_30
        {
            get { return _IsPersonAttestat20_30; }
            set
            {
                if (_IsPersonAttestat20_30 != value)
                {
                    _IsPersonAttestat20_30 = value;
                    OnPropertyChanged("IsPersonAttestat20_30");
                }
            }
        }

        [Description("")]
        public int IsPersonAttestat10_20
        {
            get { return _IsPersonAttestat10_20; }
            set
            {
                if (_IsPersonAttestat10_20 != value)
                {
                    _IsPersonAttestat10_20 = value;
                    OnPropertyChanged("IsPersonAttestat10_20");
                }
            }
        }

        [Description("")]
        public int IsPersonAttestat5_10
        {
            get { return _IsPersonAttestat5_10; }
            set
            {
                if (_IsPersonAttestat5_10 != value)
                {
                    _IsPersonAttestat5_10 = value;
                    OnPropertyChanged("IsPersonAttestat5_10");
                }
            }
        }

        [Description("")]
        public int IsPersonAttestat5
        {
            get { return _IsPersonAttestat5; }
            set
            {
                if (_IsPersonAttestat5 != value)
                {
                    _IsPersonAttestat5 = value;
                    OnPropertyChanged("IsPersonAttestat5");
                }
            }
        }

        /// <summary>
        /// IsMemberSroProfile changes raise only its own name; a view that enables or disables
        /// other Sro entries from it must watch this name itself.
        /// </summary>
        [Description("")]
        public int IsMemberSroProfile
        {
            get { return _IsMemberSroProfile; }
            set
            {
                if (_IsMemberSroProfile != value)
                {
                    _IsMemberSroProfile = value;
                    OnPropertyChanged("IsMemberSroProfile");
                }
            }
        }

        [Description("")]
        public int IsMemberSroOther
        {
            get { return _IsMemberSroOther; }
            set
            {
                if (_IsMemberSroOther != value)
                {
                    _IsMemberSroOther = value;
                    OnPropertyChanged("IsMemberSroOther");
                }
            }
        }

        [Description("")]
        public int IsNotMemberSro
        {
            get { return _IsNotMemberSro; }
            set
            {
                if (_IsNotMemberSro != value)
                {
                    _IsNotMemberSro = value;
                    OnPropertyChanged("IsNotMemberSro");
                }
            }
        }

        /// <summary>
        /// IsOnlySD, IsSDDepo and IsSDBank are written and read independently; assigning one never
        /// clears the other two.
        /// </summary>
        [Description("")]
        public int IsOnlySD
        {
            get { return _IsOnlySD; }
            set
            {
                if (_IsOnlySD != value)
                {
                    _IsOnlySD = value;
                    OnPropertyChanged("IsOnlySD");
                }
            }
        }

        [Description("")]
        public int IsSDDepo
        {
            get { return _IsSDDepo; }
            set
            {
                if (_IsSDDepo != value)
                {
                    _IsSDDepo = value;
                    OnPropertyChanged("IsSDDepo");
                }
            }
        }

        [Description("")]
        public int IsSDBank
        {
            get { return _IsSDBank; }
            set
            {
                if (_IsSDBank != value)
                {
                    _IsSDBank = value;
                    OnPropertyChanged("IsSDBank");
                }
            }
        }

        /// <summary>
        /// For IsInsurPact and its two neighbours, the check-then-notify order is the same as
        /// elsewhere: compare, store, then raise the name.
        /// </summary>
        [Description("")]
        public int IsInsurPact
        {
            get { return _IsInsurPact; }
            set
            {
                if (_IsInsurPact != value)
                {
                    _IsInsurPact = value;
                    OnPropertyChanged("IsInsurPact");
                }
            }
        }

        [Description("")]
        public int IsInsurPactTrust
        {
            get { return _IsInsurPactTrust; }
            set
            {
                if (_IsInsurPactTrust != value)
                {
                    _IsInsurPactTrust = value;
                    OnPropertyChanged("IsInsurPactTrust");
                }
            }
        }

        [Description("")]
        public int IsInsurPactVALDETO
        {
            get { return _IsInsurPactVALDETO; }
            set
            {
                if (_IsInsurPactVALDETO != value)
                {
                    _IsInsurPactVALDETO = value;
                    OnPropertyChanged("IsInsurPactVALDETO");
                }
            }
        }

        /// <summary>
        /// IsCertSoft stands alone; no other property reads it or changes when it does.
        /// </summary>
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

        [Description("")]
        public int IsStandartVALDETO
        {
            get { return _IsStandartVALDETO; }
            set
            {
                if (_IsStandartVALDETO != value)
                {
                    _IsStandartVALDETO = value;
                    OnPropertyChanged("IsStandartVALDETO");
                }
            }
        }

        [Description("")]
        public int IsEdoVALDETO
        {
            get { return _IsEdoVALDETO; }
            set
            {
                if (_IsEdoVALDETO != value)
                {
                    _IsEdoVALDETO = value;
                    OnPropertyChanged("IsEdoVALDETO");
                }
            }
        }

        /// <summary>
        /// A new flag needs three matching pieces: the private field, a property like this one, and
        /// a notification string equal to the property name.
        /// </summary>
        [Description("")]
        public int IsPsedVALDETO
        {
            get { return _IsPsedVALDETO; }
            set
            {
                if (_IsPsedVALDETO != value)
                {
                    _IsPsedVALDETO = value;
                    OnPropertyChanged("IsPsedVALDETO");
                }
            }
        }
    }
}
