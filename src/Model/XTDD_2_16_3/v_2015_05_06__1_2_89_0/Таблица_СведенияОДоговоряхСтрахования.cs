using System.Collections.Generic;
using System.Xml.Serialization;

namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
    /// <summary>
    /// Сведения о договорах страхования профессиональной ответственности
    /// </summary>
    public class Таблица_СведенияОДоговоряхСтрахования
    {
        /// <summary>
        /// Items are written as repeated Строка elements directly inside the table, with no
        /// wrapping element.
        /// </summary>
        [XmlElement("Строка")]
        public List<СтрокаДоговораСтрахования> Строка {get{return this._Строка ?? new List<СтрокаДоговораСтрахования>(); } set{ this._Строка = value;}}


        /// <summary>М Коллекция Строка (1..99999) </summary>
        private List<СтрокаДоговораСтрахования> _Строка = new List<СтрокаДоговораСтрахования>();
    }
}
