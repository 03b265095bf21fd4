/*
 * XmlSerializer model of form ОКУД0420405 in this schema version: the root carries Отчетность and
 * СопроводительноеПисьмо, Отчетность carries ДатаПредставления and a table, and the table holds
 * Строка rows of four string columns. Every getter hands back an empty object, list or string in
 * place of null, so readers never see null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
    public class ОКУД0420405
    {
        private ОКУД0420405_Отчетность _Отчетность = new ОКУД0420405_Отчетность();
        /// <summary>
        /// The substitute built for a null field is not stored, so changes made to it are lost;
        /// assign the property to keep them.
        /// </summary>
        public ОКУД0420405_Отчетность Отчетность { get { return _Отчетность ?? new ОКУД0420405_Отчетность(); } set { _Отчетность = value; } }

        private СопроводительноеПисьмо _СопроводительноеПисьмо = new СопроводительноеПисьмо();
        public СопроводительноеПисьмо СопроводительноеПисьмо { get { return _СопроводительноеПисьмо ?? new СопроводительноеПисьмо(); } set { _СопроводительноеПисьмо = value; } }
    }

    public class ОКУД0420405_Отчетность
    {
        private string _ДатаПредставления = string.Empty;
        public string ДатаПредставления { get { return _ДатаПредставления ?? ""; } set { _ДатаПредставления = value; } }

        private Таблица_СведенияОФилиалах _Таблица_СведенияОФилиалах = new Таблица_СведенияОФилиалах();
        public Таблица_СведенияОФилиалах Таблица_СведенияОФилиалах { get { return _Таблица_СведенияОФилиалах ?? new Таблица_СведенияОФилиалах(); } set { _Таблица_СведенияОФилиалах = value; } }
    }

    public class Таблица_СведенияОФилиалах
    {
        private List<Строка> _Строка = new List<Строка>();
        /// <summary>
        /// XmlElement makes each row a repeated Строка element directly under the table element,
        /// with no wrapping list element around them.
        /// </summary>
        [XmlElement("Строка")]
        public List<Строка> Строка { get { return _Строка ?? new List<Строка>(); } set { _Строка = value; } }
    }

    public class Строка
    {
        private string _Кол3_НаименованиеФилиала = string.Empty;

        public string Кол3_НаименованиеФилиала { get { return _Кол3_НаименованиеФилиала ?? ""; } set { _Кол3_НаименованиеФилиала = value; } }

        private string _Кол6_Нахождение = string.Empty;

        public string Кол6_Нахождение { get { return _Кол6_Нахождение ?? ""; } set { _Кол6_Нахождение = value; } }

        private string _Кол7_ФИОРуководителя = string.Empty;

        public string Кол7_ФИОРуководителя { get { return _Кол7_ФИОРуководителя ?? ""; } set { _Кол7_ФИОРуководителя = value; } }

        private string _Кол8_Телефон = string.Empty;

        public string Кол8_Телефон { get { return _Кол8_Телефон ?? ""; } set { _Кол8_Телефон = value; } }
    }
}
