namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
    /// <summary>
    /// Суммарная стоимость депозитарного обслуживания юридических лиц – нерезидентов
    /// </summary>
    public class Строка_ДепозитОбслужЮрНерез
    {
        /// <summary>
        /// Null reads back as an empty string, so this element is never dropped from the output.
        /// </summary>
        public string Стр15Всего {get{ return this._Стр15Всего ?? ""; } set { this._Стр15Всего = value; } }


        /// <summary>М Суммарная стоимость депозитарного обслуживания юридических лиц – нерезидентов </summary>
        private string _Стр15Всего = string.Empty;
    }
}
