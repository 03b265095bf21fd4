using System.Xml.Serialization;

namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
    /// <summary>
    /// СтрокаДоговораСтрахования
    /// </summary>
    public class СтрокаДоговораСтрахования
    {
        /// <summary>
        /// One contract row, columns 2 to 12. Every getter turns null into an empty string, so
        /// every column is always written.
        /// </summary>
        public string Кол2_НаимСтраховой {get{ return this._Кол2_НаимСтраховой ?? ""; } set { this._Кол2_НаимСтраховой = value; }}
        public string Кол3_НаимЛицензии {get{ return this._Кол3_НаимЛицензии ?? ""; } set { this._Кол3_НаимЛицензии = value; }}
        public string Кол4_НомерЛицензии {get{ return this._Кол4_НомерЛицензии ?? ""; } set { this._Кол4_НомерЛицензии = value; }}
        /// <summary>
        /// ОГРН1 and ИНН1 hold columns 5 and 6 according to the field notes, even though they do
        /// not follow the Кол naming.
        /// </summary>
        public string ОГРН1 {get{ return this._ОГРН1 ?? ""; } set { this._ОГРН1 = value; }}
        public string ИНН1 {get{ return this._ИНН1 ?? ""; } set { this._ИНН1 = value; }}
        public string Кол7_Нахождение {get{ return this._Кол7_Нахождение ?? ""; } set { this._Кол7_Нахождение = value; }}
        public string Кол8_Договор {get{ return this._Кол8_Договор ?? ""; } set { this._Кол8_Договор = value; }}
        /// <summary>
        /// The period is a single text value. Nothing here splits it into start and end or checks
        /// it as a date.
        /// </summary>
        public string Кол9_ПериодСтрахования {get{ return this._Кол9_ПериодСтрахования ?? ""; } set { this._Кол9_ПериодСтрахования = value; }}
        public string Кол10_Риски {get{ return this._Кол10_Риски ?? ""; } set { this._Кол10_Риски = value; }}
        /// <summary>
        /// Coverage and deductible amounts are text, so they reach the XML exactly as typed, with
        /// no number parsing or formatting.
        /// </summary>
        public string Кол11_РазмерПокрытия {get{ return this._Кол11_РазмерПокрытия ?? ""; } set { this._Кол11_РазмерПокрытия = value; }}
        public string Кол12_РазмерФраншизы {get{ return this._Кол12_РазмерФраншизы ?? ""; } set { this._Кол12_РазмерФраншизы = value; }}


        /// <summary>М Кол2. Наименование страховой компании </summary>
        private string _Кол2_НаимСтраховой = string.Empty;

        /// <summary>М Кол3. Наименование лицензии страховой компании </summary>
        private string _Кол3_НаимЛицензии = string.Empty;

        /// <summary>М Кол4. Номер лицензии </summary>
        private string _Кол4_НомерЛицензии = string.Empty;

        /// <summary>М Кол5. ОГРН </summary>
        private string _ОГРН1 = string.Empty;

        /// <summary>М Кол6. ИНН </summary>
        private string _ИНН1 = string.Empty;

        /// <summary>М Кол7. Нахождение </summary>
        private string _Кол7_Нахождение = string.Empty;

        /// <summary>М Кол8. Договор  </summary>
        private string _Кол8_Договор = string.Empty;

        /// <summary>М Кол9. Период страхования  </summary>
        private string _Кол9_ПериодСтрахования = string.Empty;

        /// <summary>М Кол10. Риски </summary>
        private string _Кол10_Риски = string.Empty;

        /// <summary>М Кол11. Размер покрытия </summary>
        private string _Кол11_РазмерПокрытия = string.Empty;

        /// <summary>М Кол12. Размер франшизы </summary>
        private string _Кол12_РазмерФраншизы = string.Empty;
    }
}
