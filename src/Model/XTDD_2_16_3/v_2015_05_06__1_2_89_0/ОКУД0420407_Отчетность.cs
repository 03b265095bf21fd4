/*
 * Holds the ДатаПредставления string and a Таблица_СведенияОДоговоряхСтрахования, both initialised
 * at construction so neither starts out null.
 */
using System.Xml.Serialization;

namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
    public class ОКУД0420407_Отчетность
    {
        /// <summary>
        /// A null assignment is stored as given but read back as an empty string.
        /// </summary>
        public string ДатаПредставления {get{ return this._ДатаПредставления ?? ""; } set { this._ДатаПредставления = value; }}
        /// <summary>
        /// While the field is null, each read builds a fresh empty table that is not kept, so rows
        /// added to it are lost.
        /// </summary>
        public Таблица_СведенияОДоговоряхСтрахования Таблица_СведенияОДоговоряхСтрахования {get{ return this._Таблица_СведенияОДоговоряхСтрахования ?? new Таблица_СведенияОДоговоряхСтрахования(); } set{ this._Таблица_СведенияОДоговоряхСтрахования = value;}}


        /// <summary>М Дата представления отчета </summary>
        private string _ДатаПредставления = string.Empty;

        /// <summary>О Сведения о договорах страхования профессиональной ответственности </summary>
        private Таблица_СведенияОДоговоряхСтрахования _Таблица_СведенияОДоговоряхСтрахования = new Таблица_СведенияОДоговоряхСтрахования();
    }
}
