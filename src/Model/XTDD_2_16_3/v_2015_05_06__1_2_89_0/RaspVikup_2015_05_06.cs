/*
 * Defines XmlSerializer-shaped classes for two tables. One holds rows under
 * Таблица_СписокЭмитентов3, and the other holds rows under Таблица_СписокДержателей1, reached
 * through Раздел4_СписокДержателей and Разд4ВладельцыЭмисЦБ. Every row value is a string, so
 * formatting is left to whatever code fills them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
                 
namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
	public class Таблица_СписокЭмитентов3
	{
		
		/// <summary>
		/// XmlElementAttribute makes XmlSerializer write each row as a repeated element with this
		/// name directly inside the table element, with no wrapping list element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Строка_Разд3Таб1_3СписокЭмитент")]
		public List<Строка_Разд3Таб1_3СписокЭмитент> Строка_Разд3Таб1_3СписокЭмитент
		{
			// If the field has been set to null, each get returns a new empty list that is not
			// stored back. Items added to it are then not kept, and serialization sees no rows.
			get { return _Строка_Разд3Таб1_3СписокЭмитент ?? new List<Строка_Разд3Таб1_3СписокЭмитент>(); }
			set { _Строка_Разд3Таб1_3СписокЭмитент = value; }
		}
		private List<Строка_Разд3Таб1_3СписокЭмитент> _Строка_Разд3Таб1_3СписокЭмитент = new   List<Строка_Разд3Таб1_3СписокЭмитент>();
	}
	
	public class Строка_Разд3Таб1_3СписокЭмитент
	{
		/// <summary>
		/// The column numbers in these names skip some values; for example, Кол8 is followed by
		/// Кол11. Only these columns exist in the class.
		/// </summary>
		public string Кол2_Разд3Таб1_3ДатаЗаклДог { get; set; }
		
		public string Кол3_Разд3Таб1_3НаименЭмитента { get; set; }
		
		public string Кол4_Разд3Таб1_3ИННЭмит { get; set; }
		
		public string Кол5_Разд3Таб1_3ОГРНЭмит { get; set; }
		
		public string Кол6_Разд3Таб1_3МестоНахождЭмит { get; set; }
		
		public string Кол7_Разд3Таб1_3КонтактТел { get; set; }
		
		public string Кол8_Разд3Таб1_3ФИОЕдИспОрг { get; set; }
		
		public string Кол11_Разд3Таб1_3КолЦБ { get; set; }
		
		public string Кол12_Разд3Таб1_3КолЛицСчетов { get; set; }
		
		public string Кол15_Разд3Таб1_3ДоляАкцийФед { get; set; }
	}
	
	public class Раздел4_СписокДержателей
	{
		
		public Разд4ВладельцыЭмисЦБ Разд4ВладельцыЭмисЦБ
		{
			// This uses the same null fallback as the lists: a fresh object is returned but not
			// stored.
			get { return _Разд4ВладельцыЭмисЦБ ?? new   Разд4ВладельцыЭмисЦБ(); }
			set { _Разд4ВладельцыЭмисЦБ = value; }
		}
		private Разд4ВладельцыЭмисЦБ _Разд4ВладельцыЭмисЦБ = new   Разд4ВладельцыЭмисЦБ();
	}

	public class Разд4ВладельцыЭмисЦБ
	{
		
		public Таблица_СписокДержателей1 Таблица_СписокДержателей1
		{
			get { return _Таблица_СписокДержателей1 ?? new   Таблица_СписокДержателей1(); }
			set { _Таблица_СписокДержателей1 = value; }
		}
		private Таблица_СписокДержателей1 _Таблица_СписокДержателей1 = new   Таблица_СписокДержателей1();
	}
	
	public class Таблица_СписокДержателей1
	{
		
		[System.Xml.Serialization.XmlElementAttribute("Строка_Разд4Таб1_1СписокДержателей")]
		public List<Строка_Разд4Таб1_1СписокДержателей> Строка_Разд4Таб1_1СписокДержателей
		{
			get { return _Строка_Разд4Таб1_1СписокДержателей ?? new   List<Строка_Разд4Таб1_1СписокДержателей>(); }
			set { _Строка_Разд4Таб1_1СписокДержателей = value; }
		}
		private List<Строка_Разд4Таб1_1СписокДержателей> _Строка_Разд4Таб1_1СписокДержателей = new   List<Строка_Разд4Таб1_1СписокДержателей>();
	}
	
	public class Строка_Разд4Таб1_1СписокДержателей
	{
		public string Кол2_Разд4Таб1_1НоминДержатель { get; set; }
		
		public string Кол3_Разд4Таб1_1ИННДержателя { get; set; }
		
		public string Кол4_Разд4Таб1_1ОГРНДержателя { get; set; }
		
		public string Кол6_Разд4Таб1_1НаименЭмитента { get; set; }
		
		public string Кол7_Разд4Таб1_1ИННЭмитента { get; set; }
		
		public string Кол8_Разд4Таб1_1ОГРНЭмитента { get; set; }
	}
}
