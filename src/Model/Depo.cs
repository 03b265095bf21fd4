using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// Holds one member's answers to the depository questionnaire as bindable properties. Most
    /// yes/no answers are ints rather than bools, so 0 means unanswered or no. The counts, volumes
    /// and sums start at zero and the free-text fields start empty.
    /// </summary>
    public class Depo : ViewModelBase
    {
        /// <summary>
        /// Участие в АКД
        /// </summary>
        [Description("")]
        public int valdeto
        {
            get { return _valdeto; }
            set
            {
                // The setter raises a change notice only when the value really differs. Assigning
                // the same number again leaves bound controls untouched and avoids update loops
                // between two-way bindings.
                if (_valdeto != value)
                {
                    _valdeto = value;
                    // The name passed here must match the property name exactly. A mismatch would
                    // leave bindings to this property stale without any error.
                    OnPropertyChanged("valdeto");
                }
            }
        }
        /// <summary>
        /// The int defaults to 0, so a new questionnaire reads as no participation until the user
        /// sets a value.
        /// </summary>
        private int _valdeto;


        /// <summary>
        /// Participation flag with the same compare-then-notify pattern as valdeto. 0 is the
        /// starting value.
        /// </summary>
        [Description("")]
        public int naufor
        {
            get { return _naufor; }
            set
            {
                if (_naufor != value)
                {
                    _naufor = value;
                    OnPropertyChanged("naufor");
                }
            }
        }
        private int _naufor;


        /// <summary>
        /// Participation flag, stored as int. The check before assigning keeps repeated equal
        /// writes silent.
        /// </summary>
        [Description("")]
        public int nfa
        {
            get { return _nfa; }
            set
            {
                if (_nfa != value)
                {
                    _nfa = value;
                    OnPropertyChanged("nfa");
                }
            }
        }
        private int _nfa;


        /// <summary>
        /// Participation flag, stored as int and notifying under its own name.
        /// </summary>
        [Description("")]
        public int nva
        {
            get { return _nva; }
            set
            {
                if (_nva != value)
                {
                    _nva = value;
                    OnPropertyChanged("nva");
                }
            }
        }
        private int _nva;


        /// <summary>
        /// Participation flag, stored as int. The notification string has to stay in step with the
        /// property name if it is renamed.
        /// </summary>
        [Description("")]
        public int rts
        {
            get { return _rts; }
            set
            {
                if (_rts != value)
                {
                    _rts = value;
                    OnPropertyChanged("rts");
                }
            }
        }
        private int _rts;


        /// <summary>
        /// Participation flag, stored as int, default 0.
        /// </summary>
        [Description("")]
        public int auver
        {
            get { return _auver; }
            set
            {
                if (_auver != value)
                {
                    _auver = value;
                    OnPropertyChanged("auver");
                }
            }
        }
        private int _auver;


        /// <summary>
        /// Participation flag, stored as int, default 0.
        /// </summary>
        [Description("")]
        public int pard
        {
            get { return _pard; }
            set
            {
                if (_pard != value)
                {
                    _pard = value;
                    OnPropertyChanged("pard");
                }
            }
        }
        private int _pard;


        /// <summary>
        /// Участие в Междепозитарной форме безналичного обращения
        /// </summary>
        [Description("")]
        public int mfb
        {
            get { return _mfb; }
            set
            {
                // mfb and mcfb carry the same summary text but are separate values, each notifying
                // under its own name.
                if (_mfb != value)
                {
                    _mfb = value;
                    OnPropertyChanged("mfb");
                }
            }
        }
        private int _mfb;


        /// <summary>
        /// Участие в Междепозитарной форме безналичного обращения
        /// </summary>
        [Description("")]
        public int mcfb
        {
            get { return _mcfb; }
            set
            {
                // Kept apart from mfb, so changing one never raises a notice for the other.
                if (_mcfb != value)
                {
                    _mcfb = value;
                    OnPropertyChanged("mcfb");
                }
            }
        }
        private int _mcfb;


        /// <summary>
        /// Участие в Другом
        /// </summary>
        [Description("")]
        public int another
        {
            get { return _another; }
            set
            {
                // When this flag is set, the programme is described in the anothertxt text field.
                if (_another != value)
                {
                    _another = value;
                    OnPropertyChanged("another");
                }
            }
        }
        private int _another;


        /// <summary>
        /// Текст описания Другоих Программ инвестирования
        /// </summary>
        [Description("")]
        public string anothertxt
        {
            get { return _anothertxt; }
            set
            {
                // String comparison here is by value. Assigning an equal string raises no notice,
                // while switching between null and empty does.
                if (_anothertxt != value)
                {
                    _anothertxt = value;
                    OnPropertyChanged("anothertxt");
                }
            }
        }
        /// <summary>
        /// Starts empty rather than null, so bound text boxes and string operations see a real
        /// string before any input.
        /// </summary>
        private string _anothertxt = string.Empty;


        /// <summary>
        /// Вид соглашения - Кредитный депозитарный договор
        /// </summary>
        [Description("")]
        public int iscredit
        {
            get { return _iscredit; }
            set
            {
                // One of several contract-type flags. Each is independent, so more than one can be
                // set at once.
                if (_iscredit != value)
                {
                    _iscredit = value;
                    OnPropertyChanged("iscredit");
                }
            }
        }
        private int _iscredit;


        /// <summary>
        /// Вид соглашения - Депозитарный договор (брокер)
        /// </summary>
        [Description("")]
        public int isbrok
        {
            get { return _isbrok; }
            set
            {
                // Contract-type flag, independent of the other is* flags.
                if (_isbrok != value)
                {
                    _isbrok = value;
                    OnPropertyChanged("isbrok");
                }
            }
        }
        private int _isbrok;


        /// <summary>
        /// Вид соглашения - Депозитарный договор
        /// </summary>
        [Description("")]
        public int isdepono
        {
            get { return _isdepono; }
            set
            {
                // Contract-type flag, default 0 until chosen.
                if (_isdepono != value)
                {
                    _isdepono = value;
                    OnPropertyChanged("isdepono");
                }
            }
        }
        private int _isdepono;


        /// <summary>
        /// Вид соглашения - Договор об открытии и ведении счета депо
        /// </summary>
        [Description("")]
        public int israschet
        {
            get { return _israschet; }
            set
            {
                // Contract-type flag, default 0.
                if (_israschet != value)
                {
                    _israschet = value;
                    OnPropertyChanged("israschet");
                }
            }
        }
        private int _israschet;


        /// <summary>
        /// Вид соглашения - Договор о выполнении функций попечителя
        /// </summary>
        [Description("")]
        public int iscustody
        {
            get { return _iscustody; }
            set
            {
                // Contract-type flag, default 0.
                if (_iscustody != value)
                {
                    _iscustody = value;
                    OnPropertyChanged("iscustody");
                }
            }
        }
        private int _iscustody;


        /// <summary>
        /// Вид соглашения - Дополнительное соглашение / иное
        /// </summary>
        [Description("")]
        public int isspec
        {
            get { return _isspec; }
            set
            {
                // Catch-all contract-type flag, independent of the others.
                if (_isspec != value)
                {
                    _isspec = value;
                    OnPropertyChanged("isspec");
                }
            }
        }
        private int _isspec;


        /// <summary>
        /// Уровень обслуживания в качестве депонента
        /// </summary>
        [Description("")]
        public int deponent
        {
            get { return _deponent; }
            set
            {
                // Service level as a depositor, held as an int code. The meaning of each number is
                // set where it is bound, not here.
                if (_deponent != value)
                {
                    _deponent = value;
                    OnPropertyChanged("deponent");
                }
            }
        }
        private int _deponent;


        /// <summary>
        /// Был ли в качестве кредитной организации
        /// </summary>
        [Description("")]
        public int wasbank
        {
            get { return _wasbank; }
            set
            {
                // The was* properties are independent int flags for the client categories served.
                // Each pairs with a num* count further down.
                if (_wasbank != value)
                {
                    _wasbank = value;
                    OnPropertyChanged("wasbank");
                }
            }
        }
        private int _wasbank;


        /// <summary>
        /// Был ли в качестве инвестиционного компании
        /// </summary>
        [Description("")]
        public int wasik
        {
            get { return _wasik; }
            set
            {
                // Client-category flag that pairs with numik.
                if (_wasik != value)
                {
                    _wasik = value;
                    OnPropertyChanged("wasik");
                }
            }
        }
        private int _wasik;


        /// <summary>
        /// Был ли в качестве брокера
        /// </summary>
        [Description("")]
        public int wasbrok
        {
            get { return _wasbrok; }
            set
            {
                // Client-category flag that pairs with numbrok.
                if (_wasbrok != value)
                {
                    _wasbrok = value;
                    OnPropertyChanged("wasbrok");
                }
            }
        }
        private int _wasbrok;


        /// <summary>
        /// Был ли в качестве управляющего компанией ПИФ
        /// </summary>
        [Description("")]
        public int waspif
        {
            get { return _waspif; }
            set
            {
                // Client-category flag that pairs with numpif.
                if (_waspif != value)
                {
                    _waspif = value;
                    OnPropertyChanged("waspif");
                }
            }
        }
        private int _waspif;


        /// <summary>
        /// Был ли в качестве управляющего компанией ПАЕВОГО ФОНДА
        /// </summary>
        [Description("")]
        public int wassd
        {
            get { return _wassd; }
            set
            {
                // Client-category flag that pairs with numsd.
                if (_wassd != value)
                {
                    _wassd = value;
                    OnPropertyChanged("wassd");
                }
            }
        }
        private int _wassd;


        /// <summary>
        /// Был ли в качестве негосударственного пенсионного фонда
        /// </summary>
        [Description("")]
        public int waspf
        {
            get { return _waspf; }
            set
            {
                // Client-category flag that pairs with numpf.
                if (_waspf != value)
                {
                    _waspf = value;
                    OnPropertyChanged("waspf");
                }
            }
        }
        private int _waspf;


        /// <summary>
        /// Был ли в качестве специализированного депозитария
        /// </summary>
        [Description("")]
        public int wassk
        {
            get { return _wassk; }
            set
            {
                // Client-category flag that pairs with numsk.
                if (_wassk != value)
                {
                    _wassk = value;
                    OnPropertyChanged("wassk");
                }
            }
        }
        private int _wassk;


        private int _wasdepo;


        /// <summary>
        /// Был ли в качестве управляющего компанией
        /// </summary>
        [Description("")]
        public int wasurl
        {
            get { return _wasurl; }
            set
            {
                // Client-category flag that pairs with numurl.
                if (_wasurl != value)
                {
                    _wasurl = value;
                    OnPropertyChanged("wasurl");
                }
            }
        }
        private int _wasurl;


        private int _wasfl;


        private int _wasner;


        /// <summary>
        /// Количество депонентов - кредитных организаций
        /// </summary>
        [Description("")]
        public int numbank
        {
            get { return _numbank; }
            set
            {
                // Count of clients in this category. Nothing here checks it against the matching
                // was* flag or rejects negative numbers.
                if (_numbank != value)
                {
                    _numbank = value;
                    OnPropertyChanged("numbank");
                }
            }
        }
        private int _numbank;


        /// <summary>
        /// Количество депонентов - инвестиционные компании
        /// </summary>
        [Description("")]
        public int numik
        {
            get { return _numik; }
            set
            {
                // Count for the investment-company category, int range.
                if (_numik != value)
                {
                    _numik = value;
                    OnPropertyChanged("numik");
                }
            }
        }
        private int _numik;


        /// <summary>
        /// Количество депонентов - брокеры
        /// </summary>
        [Description("")]
        public int numbrok
        {
            get { return _numbrok; }
            set
            {
                // Count for the broker category, int range.
                if (_numbrok != value)
                {
                    _numbrok = value;
                    OnPropertyChanged("numbrok");
                }
            }
        }
        private int _numbrok;


        /// <summary>
        /// Количество депонентов - управляющие компании
        /// </summary>
        [Description("")]
        public int numpif
        {
            get { return _numpif; }
            set
            {
                // Count for the management-company category.
                if (_numpif != value)
                {
                    _numpif = value;
                    OnPropertyChanged("numpif");
                }
            }
        }
        private int _numpif;


        /// <summary>
        /// Количество депонентов - паевые фонды
        /// </summary>
        [Description("")]
        public int numsd
        {
            get { return _numsd; }
            set
            {
                // Count for the unit-fund category.
                if (_numsd != value)
                {
                    _numsd = value;
                    OnPropertyChanged("numsd");
                }
            }
        }
        private int _numsd;


        /// <summary>
        /// Количество депонентов - негосударственные пенсионные фонды
        /// </summary>
        [Description("")]
        public int numpf
        {
            get { return _numpf; }
            set
            {
                // Count for the pension-fund category.
                if (_numpf != value)
                {
                    _numpf = value;
                    OnPropertyChanged("numpf");
                }
            }
        }
        private int _numpf;


        /// <summary>
        /// Количество депонентов - трастовые управляющие
        /// </summary>
        [Description("")]
        public int numsk
        {
            get { return _numsk; }
            set
            {
                // Count for the trust-manager category.
                if (_numsk != value)
                {
                    _numsk = value;
                    OnPropertyChanged("numsk");
                }
            }
        }
        private int _numsk;


        private int _numdepo;


        /// <summary>
        /// Количество депонентов - управляющие
        /// </summary>
        [Description("")]
        public int numurl
        {
            get { return _numurl; }
            set
            {
                // Count for the manager category.
                if (_numurl != value)
                {
                    _numurl = value;
                    OnPropertyChanged("numurl");
                }
            }
        }
        private int _numurl;


        private int _numfl;


        private int _numner;


        /// <summary>
        /// В пересчете на “резидентов Российской Федерации"
        /// </summary>
        [Description("")]
        public long fizrez
        {
            // The five volume figures below are long rather than int, so totals above about 2.1
            // billion do not overflow.
            get { return _fizrez; }
            set
            {
                if (_fizrez != value)
                {
                    _fizrez = value;
                    OnPropertyChanged("fizrez");
                }
            }
        }
        private long _fizrez;


        /// <summary>
        /// В пересчете на “нерезидентов Российской Федерации"
        /// </summary>
        [Description("")]
        public long fiznorez
        {
            get { return _fiznorez; }
            set
            {
                // Volume for non-residents, long like its neighbours.
                if (_fiznorez != value)
                {
                    _fiznorez = value;
                    OnPropertyChanged("fiznorez");
                }
            }
        }
        private long _fiznorez;


        /// <summary>
        /// В пересчете на “ участников Российской Федерации "
        /// </summary>
        [Description("")]
        public long urrez
        {
            get { return _urrez; }
            set
            {
                // Volume for resident participants, long.
                if (_urrez != value)
                {
                    _urrez = value;
                    OnPropertyChanged("urrez");
                }
            }
        }
        private long _urrez;


        /// <summary>
        /// В пересчете на “ Участников, являющихся Иностранными Депозитариями”
        /// </summary>
        [Description("")]
        public long mezhdepo
        {
            get { return _mezhdepo; }
            set
            {
                // Volume for foreign-depository participants, long.
                if (_mezhdepo != value)
                {
                    _mezhdepo = value;
                    OnPropertyChanged("mezhdepo");
                }
            }
        }
        private long _mezhdepo;


        /// <summary>
        /// В пересчете на “ Участников, не являющихся резидентами Российской Федерации "
        /// </summary>
        [Description("")]
        public long urnorez
        {
            get { return _urnorez; }
            set
            {
                // Volume for non-resident participants, long.
                if (_urnorez != value)
                {
                    _urnorez = value;
                    OnPropertyChanged("urnorez");
                }
            }
        }
        private long _urnorez;


        /// <summary>
        /// Состояние клиента перестал быть в качестве регистратора
        /// </summary>
        [Description("")]
        public int statesd
        {
            get { return _statesd; }
            set
            {
                // The state* properties are independent int flags describing the client's status.
                if (_statesd != value)
                {
                    _statesd = value;
                    OnPropertyChanged("statesd");
                }
            }
        }
        private int _statesd;


        /// <summary>
        /// Состояние клиента перестал быть в качестве регистратора в другой депо
        /// </summary>
        [Description("")]
        public int statesdq
        {
            get { return _statesdq; }
            set
            {
                // Status flag, independent of statesd.
                if (_statesdq != value)
                {
                    _statesdq = value;
                    OnPropertyChanged("statesdq");
                }
            }
        }
        private int _statesdq;


        /// <summary>
        /// Клиент перестал быть регистратором в другой депо за последние полгода
        /// </summary>
        [Description("")]
        public int statedepoq
        {
            get { return _statedepoq; }
            set
            {
                // Status flag, default 0.
                if (_statedepoq != value)
                {
                    _statedepoq = value;
                    OnPropertyChanged("statedepoq");
                }
            }
        }
        private int _statedepoq;


        /// <summary>
        /// нужен высокий уровень обслуживания
        /// </summary>
        [Description("")]
        public int statehigh
        {
            get { return _statehigh; }
            set
            {
                // Status flag, default 0.
                if (_statehigh != value)
                {
                    _statehigh = value;
                    OnPropertyChanged("statehigh");
                }
            }
        }
        private int _statehigh;


        /// <summary>
        /// Является регистратором в других депо уже больше двух лет
        /// </summary>
        [Description("")]
        public int state2year
        {
            get { return _state2year; }
            set
            {
                // Status flag, default 0.
                if (_state2year != value)
                {
                    _state2year = value;
                    OnPropertyChanged("state2year");
                }
            }
        }
        private int _state2year;


        /// <summary>
        /// Состояние Уровня обслуживания регистратор 
        /// </summary>
        [Description("")]
        public int wasreg
        {
            get { return _wasreg; }
            set
            {
                // The was* service-level values for the registrar pair with the num* issuer counts
                // below: wasreg with numreg, wasrd with numrd, wasimd with numimd and wasid with
                // numid.
                if (_wasreg != value)
                {
                    _wasreg = value;
                    OnPropertyChanged("wasreg");
                }
            }
        }
        private int _wasreg;


        /// <summary>
        /// Состояние Уровня обслуживания регистратор резидентов
        /// </summary>
        [Description("")]
        public int wasrd
        {
            get { return _wasrd; }
            set
            {
                // Service-level value that pairs with numrd.
                if (_wasrd != value)
                {
                    _wasrd = value;
                    OnPropertyChanged("wasrd");
                }
            }
        }
        private int _wasrd;


        /// <summary>
        /// Состояние Уровня обслуживания регистратор иностранных депозитариев
        /// </summary>
        [Description("")]
        public int wasimd
        {
            get { return _wasimd; }
            set
            {
                // Service-level value that pairs with numimd.
                if (_wasimd != value)
                {
                    _wasimd = value;
                    OnPropertyChanged("wasimd");
                }
            }
        }
        private int _wasimd;


        /// <summary>
        /// Состояние Уровня обслуживания регистратор иностранных владельцев
        /// </summary>
        [Description("")]
        public int wasid
        {
            get { return _wasid; }
            set
            {
                // Service-level value that pairs with numid.
                if (_wasid != value)
                {
                    _wasid = value;
                    OnPropertyChanged("wasid");
                }
            }
        }
        private int _wasid;


        /// <summary>
        /// Количество эмитентов регистратор 
        /// </summary>
        [Description("")]
        public int numreg
        {
            get { return _numreg; }
            set
            {
                // Issuer count, int. Nothing checks its range.
                if (_numreg != value)
                {
                    _numreg = value;
                    OnPropertyChanged("numreg");
                }
            }
        }
        private int _numreg;


        /// <summary>
        /// Количество эмитентов регистратор резидентов
        /// </summary>
        [Description("")]
        public int numrd
        {
            get { return _numrd; }
            set
            {
                // Issuer count for residents.
                if (_numrd != value)
                {
                    _numrd = value;
                    OnPropertyChanged("numrd");
                }
            }
        }
        private int _numrd;


        /// <summary>
        /// Количество эмитентов регистратор иностранных депозитариев
        /// </summary>
        [Description("")]
        public int numimd
        {
            get { return _numimd; }
            set
            {
                // Issuer count for foreign depositories.
                if (_numimd != value)
                {
                    _numimd = value;
                    OnPropertyChanged("numimd");
                }
            }
        }
        private int _numimd;


        /// <summary>
        /// Количество эмитентов регистратор иностранных владельцев
        /// </summary>
        [Description("")]
        public int numid
        {
            get { return _numid; }
            set
            {
                // Issuer count for foreign owners.
                if (_numid != value)
                {
                    _numid = value;
                    OnPropertyChanged("numid");
                }
            }
        }
        private int _numid;


        /// <summary>
        /// Для регистраторов. Перечень клиентов регистраторов
        /// </summary>
        [Description("")]
        public string listreg
        {
            get { return _listreg; }
            set
            {
                // Free-text client list. It starts as an empty string and holds whatever text is
                // entered.
                if (_listreg != value)
                {
                    _listreg = value;
                    OnPropertyChanged("listreg");
                }
            }
        }
        private string _listreg = string.Empty;


        /// <summary>
        /// Для регистраторов резиденты. Перечень клиентов регистраторов
        /// </summary>
        [Description("")]
        public string listrd
        {
            get { return _listrd; }
            set
            {
                // Free-text list that starts empty.
                if (_listrd != value)
                {
                    _listrd = value;
                    OnPropertyChanged("listrd");
                }
            }
        }
        private string _listrd = string.Empty;


        /// <summary>
        /// Определены ли в других депо в качестве участников? Перечень есть
        /// </summary>
        [Description("")]
        public string listindepo
        {
            get { return _listindepo; }
            set
            {
                // Free-text list for the yes answer. listother holds the no answer.
                if (_listindepo != value)
                {
                    _listindepo = value;
                    OnPropertyChanged("listindepo");
                }
            }
        }
        private string _listindepo = string.Empty;


        /// <summary>
        /// Определены ли в других депо в качестве участников? Перечень нет
        /// </summary>
        [Description("")]
        public string listother
        {
            get { return _listother; }
            set
            {
                // Free-text list for the no answer, starting empty.
                if (_listother != value)
                {
                    _listother = value;
                    OnPropertyChanged("listother");
                }
            }
        }
        private string _listother = string.Empty;


        /// <summary>
        /// Субъекты Центральной банк - Государственные и муниципальные ценные бумаги
        /// </summary>
        [Description("")]
        public int isgoscb
        {
            get { return _isgoscb; }
            set
            {
                // The is* securities-type flags are independent ints, so several types can be
                // marked together.
                if (_isgoscb != value)
                {
                    _isgoscb = value;
                    OnPropertyChanged("isgoscb");
                }
            }
        }
        private int _isgoscb;


        /// <summary>
        /// Субъекты Центральной банк - Облигации субъектов
        /// </summary>
        [Description("")]
        public int issubmuncb
        {
            get { return _issubmuncb; }
            set
            {
                // Securities-type flag.
                if (_issubmuncb != value)
                {
                    _issubmuncb = value;
                    OnPropertyChanged("issubmuncb");
                }
            }
        }
        private int _issubmuncb;


        /// <summary>
        /// Субъекты Центральной банк - Акции
        /// </summary>
        [Description("")]
        public int isakcii
        {
            get { return _isakcii; }
            set
            {
                // Securities-type flag.
                if (_isakcii != value)
                {
                    _isakcii = value;
                    OnPropertyChanged("isakcii");
                }
            }
        }
        private int _isakcii;


        /// <summary>
        /// Субъекты Центральной банк - Корпоративные облигации
        /// </summary>
        [Description("")]
        public int iscorp
        {
            get { return _iscorp; }
            set
            {
                // Securities-type flag.
                if (_iscorp != value)
                {
                    _iscorp = value;
                    OnPropertyChanged("iscorp");
                }
            }
        }
        private int _iscorp;


        /// <summary>
        /// Субъекты Центральной банк - Ценные бумаги, не подлежащие эмиссии в Реестры или на Счета депо в ДЦБ совместно с Небанковскими кредитными организациями
        /// </summary>
        [Description("")]
        public int isnoemis
        {
            get { return _isnoemis; }
            set
            {
                // Securities-type flag.
                if (_isnoemis != value)
                {
                    _isnoemis = value;
                    OnPropertyChanged("isnoemis");
                }
            }
        }
        private int _isnoemis;


        /// <summary>
        /// Субъекты Центральной банк - Другое
        /// </summary>
        [Description("")]
        public int isothercb
        {
            get { return _isothercb; }
            set
            {
                // Catch-all securities-type flag.
                if (_isothercb != value)
                {
                    _isothercb = value;
                    OnPropertyChanged("isothercb");
                }
            }
        }
        private int _isothercb;


        /// <summary>
        ///  Субъекты Центральной банк - Общая сумма ценных бумаг в выпусках, принадлежащих субъектам, не превышающей 10 млн. рублей   
        /// </summary>
        [Description("")]
        public decimal valuecb
        {
            get { return _valuecb; }
            set
            {
                // Money amounts use decimal, so sums in roubles keep exact cents without binary
                // rounding. For example, 0.1 + 0.2 is exactly 0.3.
                if (_valuecb != value)
                {
                    _valuecb = value;
                    OnPropertyChanged("valuecb");
                }
            }
        }
        private decimal _valuecb;


        /// <summary>
        /// Субъекты Центральной банк - В том числе хранящиеся на счетах депо в НДЦ всего"
        /// </summary>
        [Description("")]
        public decimal cball
        {
            get { return _cball; }
            set
            {
                // Amount held in accounts, decimal. Nothing checks that it stays within valuecb.
                if (_cball != value)
                {
                    _cball = value;
                    OnPropertyChanged("cball");
                }
            }
        }
        private decimal _cball;


        /// <summary>
        ///  Субъекты Центральной банк - В том числе хранящиеся на счетах депо в НДЦ кроме ограниченных в обороте и погашения    
        /// </summary>
        [Description("")]
        public decimal cbhran
        {
            get { return _cbhran; }
            set
            {
                // Amount held excluding restricted and redeemed issues, decimal.
                if (_cbhran != value)
                {
                    _cbhran = value;
                    OnPropertyChanged("cbhran");
                }
            }
        }
        private decimal _cbhran;


        /// <summary>
        ///  на 1 ая дату - Субъекты Центральной банк - Общая сумма ценных бумаг в выпусках, принадлежащих субъектам, не превышающей 10 млн. рублей   
        /// </summary>
        [Description("")]
        public decimal valuecb1
        {
            get { return _valuecb1; }
            set
            {
                // The suffixes 1 to 3 are the same figure at successive reporting dates, and 4 is
                // the latest period. Each is stored separately with no totals worked out here.
                if (_valuecb1 != value)
                {
                    _valuecb1 = value;
                    OnPropertyChanged("valuecb1");
                }
            }
        }
        private decimal _valuecb1;


        /// <summary>
        /// на 2 ая дату - Субъекты Центральной банк - Общая сумма ценных бумаг в выпусках, принадлежащих субъектам, не превышающей 10 млн. рублей   
        /// </summary>
        [Description("")]
        public decimal valuecb2
        {
            get { return _valuecb2; }
            set
            {
                // Second reporting date of the valuecb series.
                if (_valuecb2 != value)
                {
                    _valuecb2 = value;
                    OnPropertyChanged("valuecb2");
                }
            }
        }
        private decimal _valuecb2;


        /// <summary>
        /// на 3 ая дату - Субъекты Центральной банк - Общая сумма ценных бумаг в выпусках, принадлежащих субъектам, не превышающей 10 млн. рублей   
        /// </summary>
        [Description("")]
        public decimal valuecb3
        {
            get { return _valuecb3; }
            set
            {
                // Third reporting date of the valuecb series.
                if (_valuecb3 != value)
                {
                    _valuecb3 = value;
                    OnPropertyChanged("valuecb3");
                }
            }
        }
        private decimal _valuecb3;


        /// <summary>
        /// Субъекты Центральной банк - Общая сумма ценных бумаг в выпусках, принадлежащих субъектам, не превышающей 10 млн. рублей за последний отчетный период 
        /// </summary>
        [Description("")]
        public decimal valuecb4
        {
            get { return _valuecb4; }
            set
            {
                // Latest-period value of the valuecb series.
                if (_valuecb4 != value)
                {
                    _valuecb4 = value;
                    OnPropertyChanged("valuecb4");
                }
            }
        }
        private decimal _valuecb4;


        /// <summary>
        /// Субъекты Центральной банк - В том числе хранящиеся на счетах депо в НДЦ всего за последний отчетный период 
        /// </summary>
        [Description("")]
        public decimal cball1
        {
            get { return _cball1; }
            set
            {
                // cball1 to cball4 share one summary text but hold the four separate dates, like
                // the valuecb series.
                if (_cball1 != value)
                {
                    _cball1 = value;
                    OnPropertyChanged("cball1");
                }
            }
        }
        private decimal _cball1;


        /// <summary>
        /// Субъекты Центральной банк - В том числе хранящиеся на счетах депо в НДЦ всего за последний отчетный период 
        /// </summary>
        [Description("")]
        public decimal cball2
        {
            get { return _cball2; }
            set
            {
                // Second date of the cball series.
                if (_cball2 != value)
                {
                    _cball2 = value;
                    OnPropertyChanged("cball2");
                }
            }
        }
        private decimal _cball2;


        /// <summary>
        /// Субъекты Центральной банк - В том числе хранящиеся на счетах депо в НДЦ всего за последний отчетный период 
        /// </summary>
        [Description("")]
        public decimal cball3
        {
            get { return _cball3; }
            set
            {
                // Third date of the cball series.
                if (_cball3 != value)
                {
                    _cball3 = value;
                    OnPropertyChanged("cball3");
                }
            }
        }
        private decimal _cball3;


        /// <summary>
        /// Субъекты Центральной банк - В том числе хранящиеся на счетах депо в НДЦ всего за последний отчетный период 
        /// </summary>
        [Description("")]
        public decimal cball4
        {
            get { return _cball4; }
            set
            {
                // Fourth date of the cball series.
                if (_cball4 != value)
                {
                    _cball4 = value;
                    OnPropertyChanged("cball4");
                }
            }
        }
        private decimal _cball4;


        /// <summary>
        ///  Субъекты Центральной банк - В том числе хранящиеся на счетах депо в НДЦ кроме ограниченных в обороте и погашения за последний отчетный период    
        /// </summary>
        [Description("")]
        public decimal cbhran1
        {
            get { return _cbhran1; }
            set
            {
                // cbhran1 to cbhran4 follow the same four-date layout as cball.
                if (_cbhran1 != value)
                {
                    _cbhran1 = value;
                    OnPropertyChanged("cbhran1");
                }
            }
        }
        private decimal _cbhran1;


        /// <summary>
        ///  Субъекты Центральной банк - В том числе хранящиеся на счетах депо в НДЦ кроме ограниченных в обороте и погашения за последний отчетный период    
        /// </summary>
        [Description("")]
        public decimal cbhran2
        {
            get { return _cbhran2; }
            set
            {
                // Second date of the cbhran series.
                if (_cbhran2 != value)
                {
                    _cbhran2 = value;
                    OnPropertyChanged("cbhran2");
                }
            }
        }
        private decimal _cbhran2;


        /// <summary>
        ///  Субъекты Центральной банк - В том числе хранящиеся на счетах депо в НДЦ кроме ограниченных в обороте и погашения за последний отчетный период    
        /// </summary>
        [Description("")]
        public decimal cbhran3
        {
            get { return _cbhran3; }
            set
            {
                // Third date of the cbhran series.
                if (_cbhran3 != value)
                {
                    _cbhran3 = value;
                    OnPropertyChanged("cbhran3");
                }
            }
        }
        private decimal _cbhran3;


        /// <summary>
        ///  Субъекты Центральной банк - В том числе хранящиеся на счетах депо в НДЦ кроме ограниченных в обороте и погашения за последний отчетный период    
        /// </summary>
        [Description("")]
        public decimal cbhran4
        {
            get { return _cbhran4; }
            set
            {
                // Fourth date of the cbhran series.
                if (_cbhran4 != value)
                {
                    _cbhran4 = value;
                    OnPropertyChanged("cbhran4");
                }
            }
        }
        private decimal _cbhran4;


        /// <summary>
        /// Субъекты Центральной банк - Получили учетный статус в ДЦБ
        /// </summary>
        [Description("")]
        public decimal cbuchet1
        {
            get { return _cbuchet1; }
            set
            {
                // Held as decimal even though the summary describes a count of statuses.
                if (_cbuchet1 != value)
                {
                    _cbuchet1 = value;
                    OnPropertyChanged("cbuchet1");
                }
            }
        }
        private decimal _cbuchet1;


        /// <summary>
        /// Субъекты Центральной банк - Закрыли учетный статус в ДЦБ
        /// </summary>
        [Description("")]
        public decimal cbuchet2
        {
            get { return _cbuchet2; }
            set
            {
                // Held as decimal, paired with cbuchet1.
                if (_cbuchet2 != value)
                {
                    _cbuchet2 = value;
                    OnPropertyChanged("cbuchet2");
                }
            }
        }
        private decimal _cbuchet2;


        /// <summary>
        /// Клиент-регистратор, клиент-иностранный депозитарий. Используемое программное обеспечение
        /// </summary>
        [Description("")]
        public TrulyObservableCollection<Software> Soft
        {
            get { return _Soft; }
            set
            {
                // Replacing the whole collection raises a Soft notice. Edits inside the collection
                // are reported by the collection itself.
                if (_Soft != value)
                {
                    _Soft = value;
                    OnPropertyChanged("Soft");
                }
            }
        }
        /// <summary>
        /// Created up front so bindings and code can add rows without a null check.
        /// </summary>
        private TrulyObservableCollection<Software> _Soft = new TrulyObservableCollection<Software>();


        /// <summary>
        /// (состояние клиента-регистратора) Используемое ПО вместе с другой регистраторо
        /// </summary>
        [Description("")]
        public TrulyObservableCollection<Software> SoftSD
        {
            get { return _SoftSD; }
            set
            {
                // Kept as a separate list from Soft, so the same software entry can appear in
                // both.
                if (_SoftSD != value)
                {
                    _SoftSD = value;
                    OnPropertyChanged("SoftSD");
                }
            }
        }
        /// <summary>
        /// Created up front for the same reason as _Soft.
        /// </summary>
        private TrulyObservableCollection<Software> _SoftSD = new TrulyObservableCollection<Software>();


        /// <summary>
        /// Процесс запуска и функции депо
        /// </summary>
        [Description("")]
        public int workdoccb
        {
            get { return _workdoccb; }
            set
            {
                // Int flag, default 0.
                if (_workdoccb != value)
                {
                    _workdoccb = value;
                    OnPropertyChanged("workdoccb");
                }
            }
        }
        private int _workdoccb;


        /// <summary>
        /// Наличие НДЦ
        /// </summary>
        [Description("")]
        public int ishran
        {
            get { return _ishran; }
            set
            {
                // Int flag, default 0.
                if (_ishran != value)
                {
                    _ishran = value;
                    OnPropertyChanged("ishran");
                }
            }
        }
        private int _ishran;


        /// <summary>
        /// Получен статус специального депонента
        /// </summary>
        [Description("")]
        public int specmen
        {
            get { return _specmen; }
            set
            {
                // Int flag. specmenq is a separate flag for other special depositors.
                if (_specmen != value)
                {
                    _specmen = value;
                    OnPropertyChanged("specmen");
                }
            }
        }
        private int _specmen;


        /// <summary>
        /// Наличие иных специальных депонентов
        /// </summary>
        [Description("")]
        public int specmenq
        {
            get { return _specmenq; }
            set
            {
                // Int flag, independent of specmen.
                if (_specmenq != value)
                {
                    _specmenq = value;
                    OnPropertyChanged("specmenq");
                }
            }
        }
        private int _specmenq;


        /// <summary>
        /// Int flag with the standard compare-then-notify setter.
        /// </summary>
        [Description("")]
        public int isaddhran
        {
            get { return _isaddhran; }
            set
            {
                if (_isaddhran != value)
                {
                    _isaddhran = value;
                    OnPropertyChanged("isaddhran");
                }
            }
        }
        private int _isaddhran;


        /// <summary>
        /// Субъекты Паевого инвестиционного фонда - Облигации
        /// </summary>
        [Description("")]
        public decimal valuecbpif
        {
            get { return _valuecbpif; }
            set
            {
                // Fund amount, decimal.
                if (_valuecbpif != value)
                {
                    _valuecbpif = value;
                    OnPropertyChanged("valuecbpif");
                }
            }
        }
        private decimal _valuecbpif;


        /// <summary>
        /// Количество управляющих компаний
        /// </summary>
        [Description("")]
        public string listuprav
        {
            get { return _listuprav; }
            set
            {
                // Held as text despite the summary saying it is a count, so any typed value is
                // kept as entered.
                if (_listuprav != value)
                {
                    _listuprav = value;
                    OnPropertyChanged("listuprav");
                }
            }
        }
        private string _listuprav = string.Empty;


        /// <summary>
        /// Количество управляющих компаний государственные организации
        /// </summary>
        [Description("")]
        public int numuk
        {
            get { return _numuk; }
            set
            {
                // Count, int, default 0.
                if (_numuk != value)
                {
                    _numuk = value;
                    OnPropertyChanged("numuk");
                }
            }
        }
        private int _numuk;


        /// <summary>
        /// Паевый инвестиционный фонд недвижимости
        /// </summary>
        [Description("")]
        public int fondif
        {
            get { return _fondif; }
            set
            {
                // The fond* values are independent int flags for the fund kinds. fondall holds the
                // count separately.
                if (_fondif != value)
                {
                    _fondif = value;
                    OnPropertyChanged("fondif");
                }
            }
        }
        private int _fondif;


        /// <summary>
        /// Паевый инвестиционный фонд ценных бумаг
        /// </summary>
        [Description("")]
        public int fondpif
        {
            get { return _fondpif; }
            set
            {
                // Fund-kind flag.
                if (_fondpif != value)
                {
                    _fondpif = value;
                    OnPropertyChanged("fondpif");
                }
            }
        }
        private int _fondpif;


        /// <summary>
        /// Негосударственный пенсионный фонд
        /// </summary>
        [Description("")]
        public int fondnpf
        {
            get { return _fondnpf; }
            set
            {
                // Fund-kind flag.
                if (_fondnpf != value)
                {
                    _fondnpf = value;
                    OnPropertyChanged("fondnpf");
                }
            }
        }
        private int _fondnpf;


        /// <summary>
        /// Негосударственный пенсионный фонд - Иное
        /// </summary>
        [Description("")]
        public int fondother
        {
            get { return _fondother; }
            set
            {
                // Catch-all fund-kind flag.
                if (_fondother != value)
                {
                    _fondother = value;
                    OnPropertyChanged("fondother");
                }
            }
        }
        private int _fondother;


        /// <summary>
        /// Количество паевых инвестиционных фондов и негосударственных пенсионных фондов под управлением
        /// </summary>
        [Description("")]
        public int fondall
        {
            get { return _fondall; }
            set
            {
                // Entered directly, never summed from the flags above.
                if (_fondall != value)
                {
                    _fondall = value;
                    OnPropertyChanged("fondall");
                }
            }
        }
        private int _fondall;


        /// <summary>
        /// Сумма средств Паевого инвестиционного фонда - Облигации
        /// </summary>
        [Description("")]
        public decimal activif
        {
            get { return _activif; }
            set
            {
                // The activ* amounts are decimal sums, each entered on its own with no totals
                // worked out here.
                if (_activif != value)
                {
                    _activif = value;
                    OnPropertyChanged("activif");
                }
            }
        }
        private decimal _activif;


        /// <summary>
        /// Сумма средств Паевого инвестиционного фонда - Ценные бумаги
        /// </summary>
        [Description("")]
        public decimal activpif
        {
            get { return _activpif; }
            set
            {
                // Asset sum, decimal.
                if (_activpif != value)
                {
                    _activpif = value;
                    OnPropertyChanged("activpif");
                }
            }
        }
        private decimal _activpif;


        /// <summary>
        /// Сумма средств Негосударственного пенсионного фонда 
        /// </summary>
        [Description("")]
        public decimal activnpf
        {
            get { return _activnpf; }
            set
            {
                // Asset sum, decimal.
                if (_activnpf != value)
                {
                    _activnpf = value;
                    OnPropertyChanged("activnpf");
                }
            }
        }
        private decimal _activnpf;


        /// <summary>
        /// Сумма средств Негосударственного пенсионного фонда - Иное
        /// </summary>
        [Description("")]
        public decimal activnpf2
        {
            get { return _activnpf2; }
            set
            {
                // Asset sum, decimal.
                if (_activnpf2 != value)
                {
                    _activnpf2 = value;
                    OnPropertyChanged("activnpf2");
                }
            }
        }
        private decimal _activnpf2;


        /// <summary>
        /// Сумма средств Паевого инвестиционного фонда и Негосударственного пенсионного фонда 
        /// </summary>
        [Description("")]
        public decimal activother
        {
            get { return _activother; }
            set
            {
                // Entered on its own, not computed from activif, activpif or activnpf.
                if (_activother != value)
                {
                    _activother = value;
                    OnPropertyChanged("activother");
                }
            }
        }
        private decimal _activother;


        /// <summary>
        /// Стоимость чистых активов
        /// </summary>
        [Description("")]
        public decimal activcost
        {
            get { return _activcost; }
            set
            {
                // Net asset value, decimal.
                if (_activcost != value)
                {
                    _activcost = value;
                    OnPropertyChanged("activcost");
                }
            }
        }
        private decimal _activcost;


        /// <summary>
        /// Count of reported shortcomings, int, default 0.
        /// </summary>
        [Description("")]
        public int numviolation
        {
            get { return _numviolation; }
            set
            {
                if (_numviolation != value)
                {
                    _numviolation = value;
                    OnPropertyChanged("numviolation");
                }
            }
        }
        private int _numviolation;


        /// <summary>
        /// Auto-property, so setting it raises no PropertyChanged and bound controls do not refresh
        /// on code changes.
        /// </summary>
        [Description("")]
        public int ok
        {
            get;
            set;
        }



        /// <summary>
        /// Сообщения - Нарушения по сохранности депозитарной деятельности - Информация не предоставлена в лицензирующий орган о возможности осуществления депозитарной деятельности в случае невыполнения обязательств перед клиентами-депонентами
        /// </summary>
        [Description("")]
        public int isshortsd
        {
            get { return _isshortsd; }
            set
            {
                // The isshort* values are independent shortcoming flags, each notifying on its
                // own.
                if (_isshortsd != value)
                {
                    _isshortsd = value;
                    OnPropertyChanged("isshortsd");
                }
            }
        }
        private int _isshortsd;


        /// <summary>
        /// Сообщения - Уровень обслуживания - Нарушения по учету операций выражались в неоднократном допущении ошибок в Отчетах о состоянии лицевого счета и передаточных распоряжениях
        /// </summary>
        [Description("")]
        public int isshortserv
        {
            get { return _isshortserv; }
            set
            {
                // Shortcoming flag.
                if (_isshortserv != value)
                {
                    _isshortserv = value;
                    OnPropertyChanged("isshortserv");
                }
            }
        }
        private int _isshortserv;


        /// <summary>
        /// Сообщения - Обработка внутренних документов - Администратором допущены серьезные просчеты при организации документооборота и временное приостановление производства операций по счетам депо
        /// </summary>
        [Description("")]
        public int isshortoper
        {
            get { return _isshortoper; }
            set
            {
                // Shortcoming flag.
                if (_isshortoper != value)
                {
                    _isshortoper = value;
                    OnPropertyChanged("isshortoper");
                }
            }
        }
        private int _isshortoper;
    }
}
