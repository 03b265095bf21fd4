namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0 {
    /// <summary>
    /// Идентификационный признак строки.
    /// </summary>
    public class Стр1Гр4Заголовок2 {
        /// <summary>
        /// Получает или задает Код элемента. Элемент является обязательным.    Длина: не менее 1 и не более 5 символов.
        /// </summary>
        /// <remarks>
        /// Элемент является обязательным.    Длина: не менее 1 и не более 5 символов.
        /// </remarks>
        public string Код { get { return _Код ?? ""; } set { _Код = value; } }

        /// <summary>
        /// Получает или задает Наименование элемента. Элемент является обязательным.    Длина: не менее 1 и не более 30 символов.
        /// </summary>
        /// <remarks>
        /// Элемент является обязательным.    Длина: не менее 1 и не более 30 символов.
        /// </remarks>
        public string Описание { get { return _Описание ?? ""; } set { _Описание = value; } }

        /// <summary>
        /// Starts empty, below the stated minimum length of 1. No length is checked on set, and
        /// null reads back as "".
        /// </summary>
        private string _Код = string.Empty;

        /// <summary>
        /// The same rules apply with a 1 to 30 limit. The getters never return null.
        /// </summary>
        private string _Описание = string.Empty;
    }
}
