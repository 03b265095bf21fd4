/*
 * A plain object tree for one report and its covering letter, shaped for System.Xml.Serialization.
 * ОКУД0420401 is the root and holds two branches: ОКУД0420401_Отчетность, with organisation
 * details and two repeating tables, and СопроводительноеПисьмо, with identifiers, names and a
 * signer block. Each property pairs a private field, initialised to an empty string or a new
 * object, with a getter that swaps null for an empty value, so callers can walk any path without
 * null checks.
 */
using System.Collections.Generic;


namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
    public class ОКУД0420401
    {
        /// <summary>
        /// If the field has been set to null, the getter returns a new ОКУД0420401_Отчетность
        /// without storing it. Edits made through that returned object stay out of this instance
        /// unless it is assigned back through the setter, and every object-typed property below
        /// behaves the same way.
        /// </summary>
        public ОКУД0420401_Отчетность Отчетность  { get { return _Отчетность ?? new ОКУД0420401_Отчетность();} set{_Отчетность=value;}}
         private ОКУД0420401_Отчетность _Отчетность=new ОКУД0420401_Отчетность();
        
        public СопроводительноеПисьмо СопроводительноеПисьмо  { get { return _СопроводительноеПисьмо ?? new СопроводительноеПисьмо();} set{_СопроводительноеПисьмо=value;}}
         private СопроводительноеПисьмо _СопроводительноеПисьмо=new СопроводительноеПисьмо();
         
    }

    /// <summary>
    /// Both members start as empty instances, so a new root already has this whole branch in place.
    /// </summary>
    public class ОКУД0420401_Отчетность
    {
        public ОбщиеСведенияОбОрганизации ОбщиеСведенияОбОрганизации  { get { return _ОбщиеСведенияОбОрганизации ?? new ОбщиеСведенияОбОрганизации();} set{_ОбщиеСведенияОбОрганизации=value;}}
         private ОбщиеСведенияОбОрганизации _ОбщиеСведенияОбОрганизации=new ОбщиеСведенияОбОрганизации();
        
        public СведОЛиценз СведОЛиценз  { get { return _СведОЛиценз ?? new СведОЛиценз();} set{_СведОЛиценз=value;}}
         private СведОЛиценз _СведОЛиценз=new СведОЛиценз();
         
    }

    public class ОбщиеСведенияОбОрганизации
    {
        /// <summary>
        /// Reading yields "" rather than null even after null is assigned, so XmlSerializer writes
        /// an empty element instead of omitting it. Every string property in this file follows this
        /// rule.
        /// </summary>
        public string ДатаПредставления  { get { return _ДатаПредставления ?? "";} set{_ДатаПредставления=value;}}
         private string _ДатаПредставления=string.Empty;
        public string МестоНахожденияОрганизации  { get { return _МестоНахожденияОрганизации ?? "";} set{_МестоНахожденияОрганизации=value;}}
         private string _МестоНахожденияОрганизации=string.Empty;
        public string ПочтовыйАдресОрганизации  { get { return _ПочтовыйАдресОрганизации ?? "";} set{_ПочтовыйАдресОрганизации=value;}}
         private string _ПочтовыйАдресОрганизации=string.Empty;
        public string НомерТелефонаОрганизации  { get { return _НомерТелефонаОрганизации ?? "";} set{_НомерТелефонаОрганизации=value;}}
         private string _НомерТелефонаОрганизации=string.Empty;
        public string НомерФаксаОрганизации  { get { return _НомерФаксаОрганизации ?? "";} set{_НомерФаксаОрганизации=value;}}
         private string _НомерФаксаОрганизации=string.Empty;
        public string АдресаЭлектроннойПочты  { get { return _АдресаЭлектроннойПочты ?? "";} set{_АдресаЭлектроннойПочты=value;}}
         private string _АдресаЭлектроннойПочты=string.Empty;
        public string АдресСайтаОргпнизации  { get { return _АдресСайтаОргпнизации ?? "";} set{_АдресСайтаОргпнизации=value;}}
         private string _АдресСайтаОргпнизации=string.Empty;
         
    }

    /// <summary>
    /// Both tables start as empty objects, so a fresh СведОЛиценз still serializes both table
    /// elements even when they have no rows.
    /// </summary>
    public class СведОЛиценз
    {
        public Таблица_ЛицензииПроф Таблица_ЛицензииПроф  { get { return _Таблица_ЛицензииПроф ?? new Таблица_ЛицензииПроф();} set{_Таблица_ЛицензииПроф=value;}}
         private Таблица_ЛицензииПроф _Таблица_ЛицензииПроф=new Таблица_ЛицензииПроф();
        
        public Таблица_СРО Таблица_СРО  { get { return _Таблица_СРО ?? new Таблица_СРО();} set{_Таблица_СРО=value;}}
         private Таблица_СРО _Таблица_СРО=new Таблица_СРО();
         
    }

    public class Таблица_ЛицензииПроф
    {
        /// <summary>
        /// XmlElement makes the serializer write each list item as a repeated СтрокаЛицензииПроф
        /// element directly inside Таблица_ЛицензииПроф, with no wrapper element for the list
        /// itself; an empty list writes no rows.
        /// </summary>
        [System.Xml.Serialization.XmlElement("СтрокаЛицензииПроф")]
        public List<СтрокаЛицензииПроф> СтрокаЛицензииПроф { get { return _СтрокаЛицензииПроф ?? new List<СтрокаЛицензииПроф>(); } set { _СтрокаЛицензииПроф = value; } }
         /// <summary>
         /// The list starts empty rather than null. After null is assigned, each read returns a
         /// different new empty list, so Add on it does not reach this table.
         /// </summary>
         private List<СтрокаЛицензииПроф> _СтрокаЛицензииПроф=new List<СтрокаЛицензииПроф>();
         
    }

    /// <summary>
    /// One row of Таблица_ЛицензииПроф, with three string cells that serialize as child elements
    /// named after the properties.
    /// </summary>
    public class СтрокаЛицензииПроф
    {
        public string Кол9_ВидДеятПроф  { get { return _Кол9_ВидДеятПроф ?? "";} set{_Кол9_ВидДеятПроф=value;}}
         private string _Кол9_ВидДеятПроф=string.Empty;
        public string Кол10_НомерЛицензПроф  { get { return _Кол10_НомерЛицензПроф ?? "";} set{_Кол10_НомерЛицензПроф=value;}}
         private string _Кол10_НомерЛицензПроф=string.Empty;
        public string Кол11_ДатаВыдачиПроф  { get { return _Кол11_ДатаВыдачиПроф ?? "";} set{_Кол11_ДатаВыдачиПроф=value;}}
         private string _Кол11_ДатаВыдачиПроф=string.Empty;
         
    }

    public class Таблица_СРО
    {
        /// <summary>
        /// Same layout as Таблица_ЛицензииПроф: the rows appear as sibling СтрокаСРО elements with
        /// no wrapper, and this field starts as an empty list.
        /// </summary>
        [System.Xml.Serialization.XmlElement("СтрокаСРО")]
        public List<СтрокаСРО> СтрокаСРО { get { return _СтрокаСРО ?? new List<СтрокаСРО>(); } set { _СтрокаСРО = value; } }
         private List<СтрокаСРО> _СтрокаСРО=new List<СтрокаСРО>();
         
    }

    /// <summary>
    /// One row of Таблица_СРО, with two string cells.
    /// </summary>
    public class СтрокаСРО
    {
        public string Кол15_ДатаВступления  { get { return _Кол15_ДатаВступления ?? "";} set{_Кол15_ДатаВступления=value;}}
         private string _Кол15_ДатаВступления=string.Empty;
        public string Кол16_Наименование  { get { return _Кол16_Наименование ?? "";} set{_Кол16_Наименование=value;}}
         private string _Кол16_Наименование=string.Empty;
         
    }

    public class СопроводительноеПисьмо
    {
        public string ИНН  { get { return _ИНН ?? "";} set{_ИНН=value;}}
         private string _ИНН=string.Empty;
        public string ОГРН  { get { return _ОГРН ?? "";} set{_ОГРН=value;}}
         private string _ОГРН=string.Empty;
        public string ПолноеНаименование  { get { return _ПолноеНаименование ?? "";} set{_ПолноеНаименование=value;}}
         private string _ПолноеНаименование=string.Empty;
        public string КраткоеНаименование  { get { return _КраткоеНаименование ?? "";} set{_КраткоеНаименование=value;}}
         private string _КраткоеНаименование=string.Empty;
        /// <summary>
        /// The signer block is created along with the letter, so its name fields can be set
        /// directly without first assigning a new object.
        /// </summary>
        public ПодписьЕдиноличногоИсполнительногоОргана ПодписьЕдиноличногоИсполнительногоОргана  { get { return _ПодписьЕдиноличногоИсполнительногоОргана ?? new ПодписьЕдиноличногоИсполнительногоОргана();} set{_ПодписьЕдиноличногоИсполнительногоОргана=value;}}
         private ПодписьЕдиноличногоИсполнительногоОргана _ПодписьЕдиноличногоИсполнительногоОргана=new ПодписьЕдиноличногоИсполнительногоОргана();
         
    }

    public class ПодписьЕдиноличногоИсполнительногоОргана
    {
        public string ФамилияПодписанта  { get { return _ФамилияПодписанта ?? "";} set{_ФамилияПодписанта=value;}}
         private string _ФамилияПодписанта=string.Empty;
        public string ИмяПодписанта  { get { return _ИмяПодписанта ?? "";} set{_ИмяПодписанта=value;}}
         private string _ИмяПодписанта=string.Empty;
        public string ОтчествоПодписанта  { get { return _ОтчествоПодписанта ?? "";} set{_ОтчествоПодписанта=value;}}
         private string _ОтчествоПодписанта=string.Empty;
        public string ДолжностьПодписанта  { get { return _ДолжностьПодписанта ?? "";} set{_ДолжностьПодписанта=value;}}
         private string _ДолжностьПодписанта=string.Empty;
         
    }
}
