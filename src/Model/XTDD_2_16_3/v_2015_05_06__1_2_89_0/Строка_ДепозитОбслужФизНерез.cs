namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
    /// <summary>
    /// Суммарная стоимость депозитарного обслуживания физических лиц по неторговым операциям
    /// </summary>
    public class Строка_ДепозитОбслужФизНерез
    {
        /// <summary>
        /// The getter turns null into an empty string, so XmlSerializer always writes this element
        /// and never omits it.
        /// </summary>
        public string Стр13Всего {get{ return this._Стр13Всего ?? ""; } set { this._Стр13Всего = value; } }


        /// <summary>М Суммарная стоимость депозитарного обслуживания физических лиц по неторговым операциям </summary>
        private string _Стр13Всего = string.Empty;
    }
}
