namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
    /// <summary>
    /// Суммарная стоимость депозитарного обслуживания юридических лиц – резидентов
    /// </summary>
    public class Строка_ДепозитОбслужЮрРез
    {
        /// <summary>
        /// A null assigned here reads back as an empty string, so the element is always written.
        /// </summary>
        public string Стр14Всего {get{ return this._Стр14Всего ?? ""; } set { this._Стр14Всего = value; } }


        /// <summary>М Суммарная стоимость депозитарного обслуживания юридических лиц – резидентов </summary>
        private string _Стр14Всего = string.Empty;
    }
}
