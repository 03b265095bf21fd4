namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0 {
    /// <summary>
    /// Заголовок внутренней части таблицы "Свидетельство об осуществлении деятельности по проведению организованных торгов" (1.0).
    /// </summary>
    public class Строка_НомерГрафыЗаголовок2 {
        /// <summary>
        /// Получает или задает Идентификационный признак строки. Элемент является обязательным.
        /// </summary>
        /// <remarks>
        /// Элемент является обязательным.
        /// </remarks>
        public Стр1Гр4Заголовок2 Стр1Гр4Заголовок2 { get { return _Стр1Гр4Заголовок2 ?? new Стр1Гр4Заголовок2(); } set { _Стр1Гр4Заголовок2 = value; } }

        /// <summary>
        /// Получает или задает Номер записи в реестре. Элемент является обязательным.  Длина: не менее 1 и не более 9 символов.
        /// </summary>
        /// <remarks>
        /// Элемент является обязательным.  Длина: не менее 1 и не более 9 символов.
        /// </remarks>
        public string Стр1Гр5Заголовок2 { get { return _Стр1Гр5Заголовок2 ?? ""; } set { _Стр1Гр5Заголовок2 = value; } }

        /// <summary>
        /// Получает или задает Дата внесения записи в реестр. Элемент является обязательным.
        /// </summary>
        /// <remarks>
        /// Элемент является обязательным.
        /// </remarks>
        public Стр1Гр6Заголовок2 Стр1Гр6Заголовок2 { get { return _Стр1Гр6Заголовок2 ?? new Стр1Гр6Заголовок2(); } set { _Стр1Гр6Заголовок2 = value; } }

        /// <summary>
        /// Получает или задает Дата получения свидетельства. Элемент является обязательным.   Тип: Дата (ДатаТип).
        /// </summary>
        /// <remarks>
        /// Элемент является обязательным.   Тип: Дата (ДатаТип).
        /// </remarks>
        public string Стр1Гр7Заголовок2 { get { return _Стр1Гр7Заголовок2 ?? ""; } set { _Стр1Гр7Заголовок2 = value; } }

        /// <summary>
        /// Nested rows start as new instances. After null is assigned, the getter returns a fresh
        /// empty object on every read without storing it, so edits made through it are lost.
        /// </summary>
        private global::Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.Стр1Гр4Заголовок2 _Стр1Гр4Заголовок2 = new global::Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.Стр1Гр4Заголовок2();

        /// <summary>
        /// Strings start empty and read back as "" after null is assigned. The required status and
        /// the 1 to 9 length limit are not enforced here.
        /// </summary>
        private string _Стр1Гр5Заголовок2 = string.Empty;

        private global::Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.Стр1Гр6Заголовок2 _Стр1Гр6Заголовок2 = new global::Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0.Стр1Гр6Заголовок2();

        /// <summary>
        /// The date is held as plain text, and its format is not checked on set.
        /// </summary>
        private string _Стр1Гр7Заголовок2 = string.Empty;
    }
}
