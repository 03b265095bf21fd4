/*
 * Describes a report as a tree of plain serializable classes. The root holds a cover letter and a
 * reporting body; the body holds a submission date and four sections, each section holds one or
 * more tables, and each table holds lists of rows whose columns are all strings. Every branch
 * object keeps its children in a private field seeded with a fresh instance, so a newly built root
 * already contains the whole empty tree down to empty row lists. Every composite getter falls back
 * to a new empty object when its field has been set to null, so readers never see null, but that
 * fallback is not stored. Row lists are marked with XmlElement, so their rows are written as
 * sibling elements with no wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
	/// <summary>
	/// Root of the tree. It has a parameterless constructor and public read/write properties, which
	/// are what XmlSerializer needs to build it from XML and write it back.
	/// </summary>
	public class ОКУД0420420
	{
		#region PublicFields
		/// <summary>
		/// Never returns null. After Отчетность = null, each read returns a different new empty
		/// instance, and edits made to it are lost; assign the object back through the setter to
		/// keep it.
		/// </summary>
		public ОКУД0420420_Отчетность Отчетность
		{
			get { return _Отчетность ?? new ОКУД0420420_Отчетность(); }
			set { _Отчетность = value; }
		}

		/// <summary>
		/// Same null fallback as Отчетность, so reading this on a root that has no cover letter
		/// still yields an empty one.
		/// </summary>
		public СопроводительноеПисьмо СопроводительноеПисьмо
		{
			get { return _СопроводительноеПисьмо ?? new СопроводительноеПисьмо(); }
			set { _СопроводительноеПисьмо = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		/// <summary>
		/// The field initializer runs for every construction, including the one the deserializer
		/// performs, so each root starts with an empty report body before any XML is read.
		/// </summary>
		private ОКУД0420420_Отчетность _Отчетность = new ОКУД0420420_Отчетность();
		private СопроводительноеПисьмо _СопроводительноеПисьмо = new СопроводительноеПисьмо();
		#endregion PrivateFields
	}
	/// <summary>
	/// Report body: a submission date plus four numbered sections, all created empty together with
	/// the body.
	/// </summary>
	public class ОКУД0420420_Отчетность
	{
		#region PublicFields
		/// <summary>
		/// Kept as free text. No date format is parsed or checked here, so any assigned string is
		/// written out unchanged, and a null value produces no element.
		/// </summary>
		public string ДатаПредставления { get; set; }
		public Раздел1_ИнфОРеестрах Раздел1_ИнфОРеестрах
		{
			get { return _Раздел1_ИнфОРеестрах ?? new Раздел1_ИнфОРеестрах(); }
			set { _Раздел1_ИнфОРеестрах = value; }
		}

		public Раздел2_КолОпераций Раздел2_КолОпераций
		{
			get { return _Раздел2_КолОпераций ?? new Раздел2_КолОпераций(); }
			set { _Раздел2_КолОпераций = value; }
		}

		public Раздел3_СписокЭмитентов Раздел3_СписокЭмитентов
		{
			get { return _Раздел3_СписокЭмитентов ?? new Раздел3_СписокЭмитентов(); }
			set { _Раздел3_СписокЭмитентов = value; }
		}

		public Раздел4_СписокДержателей Раздел4_СписокДержателей
		{
			get { return _Раздел4_СписокДержателей ?? new Раздел4_СписокДержателей(); }
			set { _Раздел4_СписокДержателей = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		/// <summary>
		/// All four sections exist from construction, so a report with no data still serializes
		/// each section, and the table elements inside it, as elements with no rows.
		/// </summary>
		private Раздел1_ИнфОРеестрах _Раздел1_ИнфОРеестрах = new Раздел1_ИнфОРеестрах();
		private Раздел2_КолОпераций _Раздел2_КолОпераций = new Раздел2_КолОпераций();
		private Раздел3_СписокЭмитентов _Раздел3_СписокЭмитентов = new Раздел3_СписокЭмитентов();
		private Раздел4_СписокДержателей _Раздел4_СписокДержателей = new Раздел4_СписокДержателей();
		#endregion PrivateFields
	}
	/// <summary>
	/// Adds one nesting level, so the table is written as a child element of the section element.
	/// </summary>
	public class Раздел1_ИнфОРеестрах
	{
		#region PublicFields
		public Таблица_ИнфОРеестрах Таблица_ИнфОРеестрах
		{
			get { return _Таблица_ИнфОРеестрах ?? new Таблица_ИнфОРеестрах(); }
			set { _Таблица_ИнфОРеестрах = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		private Таблица_ИнфОРеестрах _Таблица_ИнфОРеестрах = new Таблица_ИнфОРеестрах();
		#endregion PrivateFields
	}
	/// <summary>
	/// Holds three independent row lists; nothing ties their lengths or their order together.
	/// </summary>
	public class Таблица_ИнфОРеестрах
	{
		#region PublicFields
		/// <summary>
		/// Because of XmlElement, each row is written as an element with this name placed directly
		/// inside the table element, in list order, with no element wrapping the list.
		/// </summary>
		[XmlElement(ElementName="Строка_Разд1Таб1_ВладельцыЭмисЦБ")]
		public List<Строка_Разд1Таб1_ВладельцыЭмисЦБ> Строка_Разд1Таб1_ВладельцыЭмисЦБ
		{
			// Returns the live backing list, so calling Add on the result changes the model; only
			// after the list has been set to null does Add go to a throwaway list.
			get { return _Строка_Разд1Таб1_ВладельцыЭмисЦБ ?? new List<Строка_Разд1Таб1_ВладельцыЭмисЦБ>(); }
			set { _Строка_Разд1Таб1_ВладельцыЭмисЦБ = value; }
		}
		[XmlElement(ElementName="Строка_Разд1Таб2_ВладИнвестПаев")]
		public List<Строка_Разд1Таб2_ВладИнвестПаев> Строка_Разд1Таб2_ВладИнвестПаев
		{
			get { return _Строка_Разд1Таб2_ВладИнвестПаев ?? new List<Строка_Разд1Таб2_ВладИнвестПаев>(); }
			set { _Строка_Разд1Таб2_ВладИнвестПаев = value; }
		}
		[XmlElement(ElementName="Строка_Разд1Таб3_ВладИпотечСерт")]
		public List<Строка_Разд1Таб3_ВладИпотечСерт> Строка_Разд1Таб3_ВладИпотечСерт
		{
			get { return _Строка_Разд1Таб3_ВладИпотечСерт ?? new List<Строка_Разд1Таб3_ВладИпотечСерт>(); }
			set { _Строка_Разд1Таб3_ВладИпотечСерт = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		private List<Строка_Разд1Таб1_ВладельцыЭмисЦБ> _Строка_Разд1Таб1_ВладельцыЭмисЦБ = new List<Строка_Разд1Таб1_ВладельцыЭмисЦБ>();
		private List<Строка_Разд1Таб2_ВладИнвестПаев> _Строка_Разд1Таб2_ВладИнвестПаев = new List<Строка_Разд1Таб2_ВладИнвестПаев>();
		private List<Строка_Разд1Таб3_ВладИпотечСерт> _Строка_Разд1Таб3_ВладИпотечСерт = new List<Строка_Разд1Таб3_ВладИпотечСерт>();
		#endregion PrivateFields
	}
	/// <summary>
	/// Every column is a string, so counts and totals are not parsed, validated or summed here and
	/// may hold any text or null.
	/// </summary>
	public class Строка_Разд1Таб1_ВладельцыЭмисЦБ
	{
		#region PublicFields
		/// <summary>
		/// The column numbers in the names skip values. XML element names follow the property
		/// names, so renaming a property changes the XML.
		/// </summary>
		public string Кол2_Разд1Таб1МестоНахождФил { get; set; }
		public string Кол3_Разд1Таб1НаименОрганиз { get; set; }
		public string Кол5_Разд1Таб1ОбщКолРеестров { get; set; }
		public string Кол6_Разд1Таб1КолЗарегЛиц { get; set; }
		public string Кол9_Разд1Таб1КолЛицМенее50 { get; set; }
		public string Кол10_Разд1Таб1КолЛиц50_500 { get; set; }
		public string Кол11_Разд1Таб1КолЛицСвыше500 { get; set; }
		public string Кол12_Разд1Таб1РеестрСФедДолейВсего { get; set; }
		public string Кол13_Разд1Таб1РеестрСФедДолейБол25 { get; set; }
		#endregion PublicFields
	}
	/// <summary>
	/// Same columns as the table 1 row, but every property name carries Таб2, so the XML element
	/// names differ and the two row types cannot stand in for each other.
	/// </summary>
	public class Строка_Разд1Таб2_ВладИнвестПаев
	{
		#region PublicFields
		public string Кол2_Разд1Таб2МестоНахождФил { get; set; }
		public string Кол3_Разд1Таб2НаименОрганиз { get; set; }
		public string Кол5_Разд1Таб2ОбщКолРеестров { get; set; }
		public string Кол6_Разд1Таб2КолЗарегЛиц { get; set; }
		public string Кол9_Разд1Таб2КолЛицМенее50 { get; set; }
		public string Кол10_Разд1Таб2КолЛиц50_500 { get; set; }
		public string Кол11_Разд1Таб2КолЛицСвыше500 { get; set; }
		public string Кол12_Разд1Таб2РеестрСФедДолейВсего { get; set; }
		public string Кол13_Разд1Таб2РеестрСФедДолейБол25 { get; set; }
		#endregion PublicFields
	}
	/// <summary>
	/// Third variant of the same column set, told apart only by Таб3 in every name.
	/// </summary>
	public class Строка_Разд1Таб3_ВладИпотечСерт
	{
		#region PublicFields
		public string Кол2_Разд1Таб3МестоНахождФил { get; set; }
		public string Кол3_Разд1Таб3НаименОрганиз { get; set; }
		public string Кол5_Разд1Таб3ОбщКолРеестров { get; set; }
		public string Кол6_Разд1Таб3КолЗарегЛиц { get; set; }
		public string Кол9_Разд1Таб3КолЛицМенее50 { get; set; }
		public string Кол10_Разд1Таб3КолЛиц50_500 { get; set; }
		public string Кол11_Разд1Таб3КолЛицСвыше500 { get; set; }
		public string Кол12_Разд1Таб3РеестрСФедДолейВсего { get; set; }
		public string Кол13_Разд1Таб3РеестрСФедДолейБол25 { get; set; }
		#endregion PublicFields
	}
	/// <summary>
	/// Follows the same section, table, row-list nesting as section 1, with a single row list.
	/// </summary>
	public class Раздел2_КолОпераций
	{
		#region PublicFields
		public Таблица_КолОпераций Таблица_КолОпераций
		{
			get { return _Таблица_КолОпераций ?? new Таблица_КолОпераций(); }
			set { _Таблица_КолОпераций = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		private Таблица_КолОпераций _Таблица_КолОпераций = new Таблица_КолОпераций();
		#endregion PrivateFields
	}
	public class Таблица_КолОпераций
	{
		#region PublicFields
		/// <summary>
		/// Flattened like the section 1 lists: rows appear as repeated elements directly under the
		/// table element.
		/// </summary>
		[XmlElement(ElementName="Строка_Разд2Таб2_КолОпераций")]
		public List<Строка_Разд2Таб2_КолОпераций> Строка_Разд2Таб2_КолОпераций
		{
			get { return _Строка_Разд2Таб2_КолОпераций ?? new List<Строка_Разд2Таб2_КолОпераций>(); }
			set { _Строка_Разд2Таб2_КолОпераций = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		private List<Строка_Разд2Таб2_КолОпераций> _Строка_Разд2Таб2_КолОпераций = new List<Строка_Разд2Таб2_КолОпераций>();
		#endregion PrivateFields
	}
	/// <summary>
	/// This row carries its own line number as a string column, and nothing checks that the number
	/// matches the row's position in the list.
	/// </summary>
	public class Строка_Разд2Таб2_КолОпераций
	{
		#region PublicFields
		public string Кол1_Разд2НомерСтроки { get; set; }
		public string Кол2_Разд2РеестрВладельцев { get; set; }
		public string Кол3_Разд2КолРеестров { get; set; }
		public string Кол4_Разд2ОперОткрСчета { get; set; }
		public string Кол5_Разд2ОперПредостИнф { get; set; }
		public string Кол6_Разд2ОперВРезСвершСделки { get; set; }
		public string Кол7_Разд2ОперВРезНаслед { get; set; }
		public string Кол8_Разд2ОперПоРешСуда { get; set; }
		public string Кол9_Разд2ОперПогашИнвестПаев { get; set; }
		public string Кол10_Разд2ОперОбменИнвестПаев { get; set; }
		public string Кол11_Разд2ОперВыдачИпотСерт { get; set; }
		public string Кол12_Разд2ОперПогашИпотСерт { get; set; }
		#endregion PublicFields
	}
	/// <summary>
	/// Three sub-blocks, each wrapping its own table; all three are created empty together with the
	/// section.
	/// </summary>
	public class Раздел3_СписокЭмитентов
	{
		#region PublicFields
		public Разд3ВладельцыЭмисЦБ Разд3ВладельцыЭмисЦБ
		{
			get { return _Разд3ВладельцыЭмисЦБ ?? new Разд3ВладельцыЭмисЦБ(); }
			set { _Разд3ВладельцыЭмисЦБ = value; }
		}

		public Разд3ВладельцыИнвестПаев Разд3ВладельцыИнвестПаев
		{
			get { return _Разд3ВладельцыИнвестПаев ?? new Разд3ВладельцыИнвестПаев(); }
			set { _Разд3ВладельцыИнвестПаев = value; }
		}

		public Разд3ВладельцыИпотечСертиф Разд3ВладельцыИпотечСертиф
		{
			get { return _Разд3ВладельцыИпотечСертиф ?? new Разд3ВладельцыИпотечСертиф(); }
			set { _Разд3ВладельцыИпотечСертиф = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		private Разд3ВладельцыЭмисЦБ _Разд3ВладельцыЭмисЦБ = new Разд3ВладельцыЭмисЦБ();
		private Разд3ВладельцыИнвестПаев _Разд3ВладельцыИнвестПаев = new Разд3ВладельцыИнвестПаев();
		private Разд3ВладельцыИпотечСертиф _Разд3ВладельцыИпотечСертиф = new Разд3ВладельцыИпотечСертиф();
		#endregion PrivateFields
	}
	/// <summary>
	/// Adds a level between the section and its table, so the XML nests section, sub-block, table,
	/// then rows.
	/// </summary>
	public class Разд3ВладельцыЭмисЦБ
	{
		#region PublicFields
		public Таблица_СписокЭмитентов1 Таблица_СписокЭмитентов1
		{
			get { return _Таблица_СписокЭмитентов1 ?? new Таблица_СписокЭмитентов1(); }
			set { _Таблица_СписокЭмитентов1 = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		private Таблица_СписокЭмитентов1 _Таблица_СписокЭмитентов1 = new Таблица_СписокЭмитентов1();
		#endregion PrivateFields
	}
	public class Таблица_СписокЭмитентов1
	{
		#region PublicFields
		[XmlElement(ElementName="Строка_Разд3Таб1_1СписокЭмитент")]
		public List<Строка_Разд3Таб1_1СписокЭмитент> Строка_Разд3Таб1_1СписокЭмитент
		{
			get { return _Строка_Разд3Таб1_1СписокЭмитент ?? new List<Строка_Разд3Таб1_1СписокЭмитент>(); }
			set { _Строка_Разд3Таб1_1СписокЭмитент = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		private List<Строка_Разд3Таб1_1СписокЭмитент> _Строка_Разд3Таб1_1СписокЭмитент = new List<Строка_Разд3Таб1_1СписокЭмитент>();
		#endregion PrivateFields
	}
	/// <summary>
	/// Row of the first section 3 table. The date, identifiers and phone are plain strings with no
	/// format checks.
	/// </summary>
	public class Строка_Разд3Таб1_1СписокЭмитент
	{
		#region PublicFields
		public string Кол2_Разд3Таб1_1ДатаЗаклДог { get; set; }
		public string Кол3_Разд3Таб1_1НаименЭмитента { get; set; }
		public string Кол4_Разд3Таб1_1ИННЭмит { get; set; }
		public string Кол5_Разд3Таб1_1ОГРНЭмит { get; set; }
		public string Кол6_Разд3Таб1_1МестоНахождЭмит { get; set; }
		public string Кол7_Разд3Таб1_1КонтактТел { get; set; }
		public string Кол8_Разд3Таб1_1ФИОЕдИспОрг { get; set; }
		public string Кол11_Разд3Таб1_1КолЦБ { get; set; }
		public string Кол12_Разд3Таб1_1КолЛицСчетов { get; set; }
		public string Кол15_Разд3Таб1_1ДоляАкцийФед { get; set; }
		#endregion PublicFields
	}
	/// <summary>
	/// Same shape as Разд3ВладельцыЭмисЦБ, but it holds the second table.
	/// </summary>
	public class Разд3ВладельцыИнвестПаев
	{
		#region PublicFields
		public Таблица_СписокЭмитентов2 Таблица_СписокЭмитентов2
		{
			get { return _Таблица_СписокЭмитентов2 ?? new Таблица_СписокЭмитентов2(); }
			set { _Таблица_СписокЭмитентов2 = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		private Таблица_СписокЭмитентов2 _Таблица_СписокЭмитентов2 = new Таблица_СписокЭмитентов2();
		#endregion PrivateFields
	}
	public class Таблица_СписокЭмитентов2
	{
		#region PublicFields
		[XmlElement(ElementName="Строка_Разд3Таб1_2СписокЭмитент")]
		public List<Строка_Разд3Таб1_2СписокЭмитент> Строка_Разд3Таб1_2СписокЭмитент
		{
			get { return _Строка_Разд3Таб1_2СписокЭмитент ?? new List<Строка_Разд3Таб1_2СписокЭмитент>(); }
			set { _Строка_Разд3Таб1_2СписокЭмитент = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		private List<Строка_Разд3Таб1_2СписокЭмитент> _Строка_Разд3Таб1_2СписокЭмитент = new List<Строка_Разд3Таб1_2СписокЭмитент>();
		#endregion PrivateFields
	}
	/// <summary>
	/// Same ten columns as Строка_Разд3Таб1_1СписокЭмитент; in XML the two are told apart only by
	/// the 1_2 in each name.
	/// </summary>
	public class Строка_Разд3Таб1_2СписокЭмитент
	{
		#region PublicFields
		public string Кол2_Разд3Таб1_2ДатаЗаклДог { get; set; }
		public string Кол3_Разд3Таб1_2НаименЭмитента { get; set; }
		public string Кол4_Разд3Таб1_2ИННЭмит { get; set; }
		public string Кол5_Разд3Таб1_2ОГРНЭмит { get; set; }
		public string Кол6_Разд3Таб1_2МестоНахождЭмит { get; set; }
		public string Кол7_Разд3Таб1_2КонтактТел { get; set; }
		public string Кол8_Разд3Таб1_2ФИОЕдИспОрг { get; set; }
		public string Кол11_Разд3Таб1_2КолЦБ { get; set; }
		public string Кол12_Разд3Таб1_2КолЛицСчетов { get; set; }
		public string Кол15_Разд3Таб1_2ДоляАкцийФед { get; set; }
		#endregion PublicFields
	}
	/// <summary>
	/// Third sub-block. It uses the same getter fallback and field initializer as the other two.
	/// </summary>
	public class Разд3ВладельцыИпотечСертиф
	{
		#region PublicFields
		public Таблица_СписокЭмитентов3 Таблица_СписокЭмитентов3
		{
			get { return _Таблица_СписокЭмитентов3 ?? new Таблица_СписокЭмитентов3(); }
			set { _Таблица_СписокЭмитентов3 = value; }
		}
		#endregion PublicFields

		#region PrivateFields
		private Таблица_СписокЭмитентов3 _Таблица_СписокЭмитентов3 = new Таблица_СписокЭмитентов3();
		#endregion PrivateFields
	}
}
