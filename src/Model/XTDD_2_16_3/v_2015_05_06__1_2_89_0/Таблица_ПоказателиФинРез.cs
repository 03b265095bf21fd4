/*
 * Gathers one instance of each Строка_ class shown above, plus a Строка_НомерГрафыЗаголовок2, into
 * a single object whose fields are all filled at construction. Because every field starts with a
 * new instance, a freshly made table already exposes "" for every Графа value without further
 * setup. Each getter falls back to a new object when its field has been set to null, but that
 * object is not written back, so changes made through it are not kept in the table. The properties
 * are independent; nothing here sums or compares the values of one member against another.
 */
namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
    public class Таблица_ПоказателиФинРез
    {
        /// <summary>
        /// Like every field here, this one is initialised eagerly, so the getter's null fallback
        /// only matters after an explicit null assignment.
        /// </summary>
        private Строка_НомерГрафыЗаголовок2 _Строка_НомерГрафыЗаголовок2 = new Строка_НомерГрафыЗаголовок2();
        /// <summary>
        /// After Строка_НомерГрафыЗаголовок2 = null, each read builds a separate new object, so two
        /// reads never return the same instance and values set on one are lost.
        /// </summary>
        public Строка_НомерГрафыЗаголовок2 Строка_НомерГрафыЗаголовок2 { get { return _Строка_НомерГрафыЗаголовок2 ?? new Строка_НомерГрафыЗаголовок2(); } set { _Строка_НомерГрафыЗаголовок2 = value; } }

        /// <summary>
        /// Declared before Строка_2100 rather than in numeric order: the declarations here run
        /// 2110, 2120, then 2100.
        /// </summary>
        private Строка_2110 _Строка_2110 = new Строка_2110();
        public Строка_2110 Строка_2110 { get { return _Строка_2110 ?? new Строка_2110(); } set { _Строка_2110 = value; } }

        private Строка_2120 _Строка_2120 = new Строка_2120();
        public Строка_2120 Строка_2120 { get { return _Строка_2120 ?? new Строка_2120(); } set { _Строка_2120 = value; } }

        /// <summary>
        /// Assigning a new Строка_2100 swaps the whole object; the table drops the previous one,
        /// and later changes made through a caller's old reference do not reach it.
        /// </summary>
        private Строка_2100 _Строка_2100 = new Строка_2100();
        public Строка_2100 Строка_2100 { get { return _Строка_2100 ?? new Строка_2100(); } set { _Строка_2100 = value; } }

        private Строка_2210 _Строка_2210 = new Строка_2210();
        public Строка_2210 Строка_2210 { get { return _Строка_2210 ?? new Строка_2210(); } set { _Строка_2210 = value; } }

        private Строка_2220 _Строка_2220 = new Строка_2220();
        public Строка_2220 Строка_2220 { get { return _Строка_2220 ?? new Строка_2220(); } set { _Строка_2220 = value; } }

        private Строка_2221 _Строка_2221 = new Строка_2221();
        public Строка_2221 Строка_2221 { get { return _Строка_2221 ?? new Строка_2221(); } set { _Строка_2221 = value; } }

        private Строка_2222 _Строка_2222 = new Строка_2222();
        public Строка_2222 Строка_2222 { get { return _Строка_2222 ?? new Строка_2222(); } set { _Строка_2222 = value; } }

        private Строка_2223 _Строка_2223 = new Строка_2223();
        public Строка_2223 Строка_2223 { get { return _Строка_2223 ?? new Строка_2223(); } set { _Строка_2223 = value; } }

        private Строка_2224 _Строка_2224 = new Строка_2224();
        public Строка_2224 Строка_2224 { get { return _Строка_2224 ?? new Строка_2224(); } set { _Строка_2224 = value; } }

        private Строка_2225 _Строка_2225 = new Строка_2225();
        public Строка_2225 Строка_2225 { get { return _Строка_2225 ?? new Строка_2225(); } set { _Строка_2225 = value; } }

        /// <summary>
        /// Строка_2200 follows 2210 through 2225, again placed after the higher-numbered members
        /// rather than in numeric order.
        /// </summary>
        private Строка_2200 _Строка_2200 = new Строка_2200();
        public Строка_2200 Строка_2200 { get { return _Строка_2200 ?? new Строка_2200(); } set { _Строка_2200 = value; } }

        /// <summary>
        /// Set to null and read back, this property returns a new Строка_2310 whose three values
        /// are all "", the same as on a freshly constructed table.
        /// </summary>
        private Строка_2310 _Строка_2310 = new Строка_2310();
        public Строка_2310 Строка_2310 { get { return _Строка_2310 ?? new Строка_2310(); } set { _Строка_2310 = value; } }

        private Строка_2311 _Строка_2311 = new Строка_2311();
        public Строка_2311 Строка_2311 { get { return _Строка_2311 ?? new Строка_2311(); } set { _Строка_2311 = value; } }

        private Строка_2312 _Строка_2312 = new Строка_2312();
        public Строка_2312 Строка_2312 { get { return _Строка_2312 ?? new Строка_2312(); } set { _Строка_2312 = value; } }

        private Строка_2320 _Строка_2320 = new Строка_2320();
        public Строка_2320 Строка_2320 { get { return _Строка_2320 ?? new Строка_2320(); } set { _Строка_2320 = value; } }

        private Строка_2321 _Строка_2321 = new Строка_2321();
        public Строка_2321 Строка_2321 { get { return _Строка_2321 ?? new Строка_2321(); } set { _Строка_2321 = value; } }

        private Строка_2322 _Строка_2322 = new Строка_2322();
        public Строка_2322 Строка_2322 { get { return _Строка_2322 ?? new Строка_2322(); } set { _Строка_2322 = value; } }

        private Строка_2323 _Строка_2323 = new Строка_2323();
        public Строка_2323 Строка_2323 { get { return _Строка_2323 ?? new Строка_2323(); } set { _Строка_2323 = value; } }

        private Строка_2330 _Строка_2330 = new Строка_2330();
        public Строка_2330 Строка_2330 { get { return _Строка_2330 ?? new Строка_2330(); } set { _Строка_2330 = value; } }

        private Строка_2331 _Строка_2331 = new Строка_2331();
        public Строка_2331 Строка_2331 { get { return _Строка_2331 ?? new Строка_2331(); } set { _Строка_2331 = value; } }

        private Строка_2332 _Строка_2332 = new Строка_2332();
        public Строка_2332 Строка_2332 { get { return _Строка_2332 ?? new Строка_2332(); } set { _Строка_2332 = value; } }

        private Строка_2340 _Строка_2340 = new Строка_2340();
        public Строка_2340 Строка_2340 { get { return _Строка_2340 ?? new Строка_2340(); } set { _Строка_2340 = value; } }

        private Строка_2341 _Строка_2341 = new Строка_2341();
        public Строка_2341 Строка_2341 { get { return _Строка_2341 ?? new Строка_2341(); } set { _Строка_2341 = value; } }

        private Строка_2350 _Строка_2350 = new Строка_2350();
        public Строка_2350 Строка_2350 { get { return _Строка_2350 ?? new Строка_2350(); } set { _Строка_2350 = value; } }

        private Строка_2351 _Строка_2351 = new Строка_2351();
        public Строка_2351 Строка_2351 { get { return _Строка_2351 ?? new Строка_2351(); } set { _Строка_2351 = value; } }

        /// <summary>
        /// Строка_2300 likewise comes after 2310 through 2351.
        /// </summary>
        private Строка_2300 _Строка_2300 = new Строка_2300();
        public Строка_2300 Строка_2300 { get { return _Строка_2300 ?? new Строка_2300(); } set { _Строка_2300 = value; } }

        private Строка_2410 _Строка_2410 = new Строка_2410();
        public Строка_2410 Строка_2410 { get { return _Строка_2410 ?? new Строка_2410(); } set { _Строка_2410 = value; } }

        private Строка_2421 _Строка_2421 = new Строка_2421();
        public Строка_2421 Строка_2421 { get { return _Строка_2421 ?? new Строка_2421(); } set { _Строка_2421 = value; } }

        private Строка_2430 _Строка_2430 = new Строка_2430();
        public Строка_2430 Строка_2430 { get { return _Строка_2430 ?? new Строка_2430(); } set { _Строка_2430 = value; } }

        private Строка_2450 _Строка_2450 = new Строка_2450();
        public Строка_2450 Строка_2450 { get { return _Строка_2450 ?? new Строка_2450(); } set { _Строка_2450 = value; } }

        private Строка_2460 _Строка_2460 = new Строка_2460();
        public Строка_2460 Строка_2460 { get { return _Строка_2460 ?? new Строка_2460(); } set { _Строка_2460 = value; } }

        /// <summary>
        /// Строка_2400 is declared last, after 2410 through 2460, following the same pattern as the
        /// 2100, 2200 and 2300 members above.
        /// </summary>
        private Строка_2400 _Строка_2400 = new Строка_2400();
        /// <summary>
        /// Since this getter never returns null, a chained read such as Строка_2400.Стр2400Графа3
        /// cannot throw NullReferenceException and yields "" when nothing was set.
        /// </summary>
        public Строка_2400 Строка_2400 { get { return _Строка_2400 ?? new Строка_2400(); } set { _Строка_2400 = value; } }
    }
}
