/*
 * Defines the root questionnaire model and a factory that builds an empty one. NewAnketa allocates
 * every nested section and collection before anything reads them, then sets default values. It
 * copies template finance rows from a resource on the main window and zeroes that window's four ID
 * counters. So creating a questionnaire depends on, and changes, main window state. AnketaRCB
 * itself only holds data: auto-properties with no change notification of its own, whose lists are
 * TrulyObservableCollection instances.
 */
using Valdeto.Anketa.Common;
using System;
using System.ComponentModel;
using System.Windows;

namespace Valdeto.Anketa.Model
{
#pragma warning disable 1591

    public static class NewAnketaRCB
    {
        /// <summary>
        /// Must run only after Application.Current.MainWindow is a MainWindow, because it reads a
        /// resource from that window and writes its fields. Otherwise the `as` casts give null and
        /// the calls below throw.
        /// </summary>
        public static AnketaRCB NewAnketa()
        {
            // Every member except Type and Version is allocated here, including the lists inside
            // GeneralInfo, Registr, Depo and FinanceResults. This lets the default assignments
            // below dereference them safely, and lets callers add items without null checks. Type
            // is never assigned, so it keeps its default value.
            AnketaRCB newAnketa = new AnketaRCB
            {
                Period = new Period(),
                GeneralInfo = new GeneralInfo
                {
                    Colleg = new TrulyObservableCollection<Colleg>(),
                    AddressPost = new AddressFull(),
                    AddressFact = new AddressFull(),
                    AddressLegal = new AddressFull(),
                    Contact = new Contact()
                },
                License = new TrulyObservableCollection<License>(),
                Registr = new Registr
                {
                    Soft = new TrulyObservableCollection<Software>()
                },
                Depo = new Depo
                {
                    Soft = new TrulyObservableCollection<Software>(),
                    SoftSD = new TrulyObservableCollection<Software>()
                },
                Filial = new TrulyObservableCollection<Filial>(),
                Emitent = new TrulyObservableCollection<Emitent>(),
                EmitentPif = new TrulyObservableCollection<Emitent>(),
                EmitentIcu = new TrulyObservableCollection<Emitent>(),
                Reestr = new TrulyObservableCollection<Reestr>(),
                ReestrPif = new TrulyObservableCollection<Reestr>(),
                ReestrIcu = new TrulyObservableCollection<Reestr>(),
                OperVolume = new TrulyObservableCollection<OperVolume>(),
                Tagent = new TrulyObservableCollection<Tagent>(),
                TagentEmitent = new TrulyObservableCollection<TagentEmitent>(),
                Nominal = new TrulyObservableCollection<Nominal>(),
                NominalEmitent = new TrulyObservableCollection<NominalEmitent>(),
                CbService1 = new TrulyObservableCollection<CbService>(),
                CbService2 = new TrulyObservableCollection<CbService>(),
                CbService3 = new TrulyObservableCollection<CbService>(),
                CbService4 = new TrulyObservableCollection<CbService>(),
                CbUchet1 = new TrulyObservableCollection<CbUchet>(),
                CbUchet2 = new TrulyObservableCollection<CbUchet>(),
                CbUchet3 = new TrulyObservableCollection<CbUchet>(),
                Fond1 = new TrulyObservableCollection<Fond>(),
                Fond2 = new TrulyObservableCollection<Fond>(),
                Fond3 = new TrulyObservableCollection<Fond>(),
                Fond4 = new TrulyObservableCollection<Fond>(),
                Fond5 = new TrulyObservableCollection<Fond>(),
                Insur = new TrulyObservableCollection<Insur>(),
                RatingReg = new RatingReg(),
                RatingDepo = new RatingDepo(),
                RatingSD = new RatingSD(),
                FinanceResults = new FinanceResults
                {
                    FinanceResult = new TrulyObservableCollection<FinanceResult>()
                }
            };
            //Заполняем значениями по умолчанию
            newAnketa.Version = "1.0";

            // Period defaults to the first quarter of the current calendar year, matching the
            // DateStart and DateEnd pair set below.
            newAnketa.Period.year = DateTime.Now.Year;
            newAnketa.Period.quarter = 1;

            newAnketa.RatingReg.CurrencyID = "RUR";
						
            // The dates are built as dd.MM.yyyy strings by concatenation; in 2024 they become
            // "01.01.2024" and "31.03.2024". They are not derived from Period, so changing the
            // default quarter means editing both places.
            newAnketa.FinanceResults.DateStart = "01.01." + DateTime.Now.Year;
            newAnketa.FinanceResults.DateEnd = "31.03." + DateTime.Now.Year;

            // FindResource searches the window's resources and then the application's, and throws
            // if the key FinanceResultDB is missing. The explicit cast also requires that resource
            // to be a FinanceResult array. So the null check only covers a resource whose value is
            // null.
            FinanceResult[] _FinanceResult = (FinanceResult[])(Application.Current.MainWindow as MainWindow).FindResource("FinanceResultDB");
            if (_FinanceResult != null)
            {
                // The template rows become the initial contents of the new questionnaire's finance
                // result list.
                newAnketa.FinanceResults.FinanceResult.AddRange(_FinanceResult);
            }

            (Application.Current.MainWindow as MainWindow)._maxFilialID = 0;
            (Application.Current.MainWindow as MainWindow)._maxEmitentID = 0;
            (Application.Current.MainWindow as MainWindow)._maxTagentID = 0;
            (Application.Current.MainWindow as MainWindow)._maxNominalID = 0;
            
            // By this point the main window's filial, emitent, tagent and nominal max-ID fields
            // have been zeroed, so every call resets them, even if an earlier questionnaire is
            // still in use.
            return newAnketa;
        }

    }

    /// <summary>
    /// Several lists share an element type and differ only by the property holding them. Emitent
    /// has three (Emitent, EmitentPif, EmitentIcu), as does Reestr; CbService has four, CbUchet
    /// three and Fond five. Code must therefore pick the right property, not just the type.
    /// </summary>
    public class AnketaRCB
    {
        [Description("")]
        public TypeRCB Type { get; set; }

        /// <summary>
        /// NewAnketa sets this to "1.0".
        /// </summary>
        [Description("")]
        public string Version { get; set; }

        /// <summary>
        /// NewAnketa fills year and quarter; the FinanceResults date range is set separately.
        /// </summary>
        [Description("")]
        public Period Period { get; set; }

        [Description("")]
        public GeneralInfo GeneralInfo { get; set; }

        [Description("")]
        public TrulyObservableCollection<License> License { get; set; }

        [Description("")]
        public Registr Registr { get; set; }

        [Description("")]
        public Depo Depo { get; set; }

        [Description("")]
        public TrulyObservableCollection<Filial> Filial { get; set; }

        [Description("")]
        public TrulyObservableCollection<Emitent> Emitent { get; set; }
        [Description("")]
        public TrulyObservableCollection<Emitent> EmitentPif { get; set; }
        [Description("")]
        public TrulyObservableCollection<Emitent> EmitentIcu { get; set; }

        [Description("")]
        public TrulyObservableCollection<Reestr> Reestr { get; set; }
        [Description("")]
        public TrulyObservableCollection<Reestr> ReestrPif { get; set; }
        [Description("")]
        public TrulyObservableCollection<Reestr> ReestrIcu { get; set; }

        [Description("")]
        public TrulyObservableCollection<OperVolume> OperVolume { get; set; }

        [Description("")]
        public TrulyObservableCollection<Tagent> Tagent { get; set; }

        [Description("")]
        public TrulyObservableCollection<TagentEmitent> TagentEmitent { get; set; }

        [Description("")]
        public TrulyObservableCollection<Nominal> Nominal { get; set; }
        [Description("")]
        public TrulyObservableCollection<NominalEmitent> NominalEmitent { get; set; }

        [Description("")]
        public TrulyObservableCollection<CbService> CbService1 { get; set; }
        [Description("")]
        public TrulyObservableCollection<CbService> CbService2 { get; set; }
        [Description("")]
        public TrulyObservableCollection<CbService> CbService3 { get; set; }
        [Description("")]
        public TrulyObservableCollection<CbService> CbService4 { get; set; }

        [Description("")]
        public TrulyObservableCollection<CbUchet> CbUchet1 { get; set; }
        [Description("")]
        public TrulyObservableCollection<CbUchet> CbUchet2 { get; set; }
        [Description("")]
        public TrulyObservableCollection<CbUchet> CbUchet3 { get; set; }

        [Description("")]
        public TrulyObservableCollection<Fond> Fond1 { get; set; }
        [Description("")]
        public TrulyObservableCollection<Fond> Fond2 { get; set; }
        [Description("")]
        public TrulyObservableCollection<Fond> Fond3 { get; set; }
        [Description("")]
        public TrulyObservableCollection<Fond> Fond4 { get; set; }
        [Description("")]
        public TrulyObservableCollection<Fond> Fond5 { get; set; }

        [Description("")]
        public TrulyObservableCollection<Insur> Insur { get; set; }

        [Description("")]
        public RatingReg RatingReg { get; set; }

        [Description("")]
        public RatingDepo RatingDepo { get; set; }

        [Description("")]
        public RatingSD RatingSD { get; set; }

        /// <summary>
        /// NewAnketa creates this with a first-quarter date range and pre-fills its list from the
        /// FinanceResultDB resource.
        /// </summary>
        [Description("")]
        public FinanceResults FinanceResults { get; set; }

    }

#pragma warning restore 1591
}
