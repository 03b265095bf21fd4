/*
 * Provides static helpers that turn loosely formatted text into numbers, dates, fixed-length digit
 * codes, a LicenseRCB category and normalised company names. The parsing helpers catch their own
 * errors and return a neutral 0, an empty string or the input, so a caller cannot tell bad input
 * from a real zero or empty value. IsDigit is the shared check behind ToInn, ToOgrn and ToIndex.
 * FullNameToShortName runs FullNameToFullName before and after it strips legal-form words and
 * relies on it to close the gaps left behind.
 */
namespace Valdeto.Anketa.Utilites {
    using System;
    using System.Linq;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Globalization;
    using Valdeto.Anketa.Common;
    using Valdeto.Anketa.Model;
    using System.Xml.Serialization;
    public static class ConverterHelper {
        // Конвертирует строку в целое число
        public static long ToInt64(this string _value) {
            try {
                // Int64.Parse follows the current culture and accepts no fraction or out-of-range
                // value, so "12.5" and a 20-digit string both throw and come back as 0. This is
                // the same result as null or a real "0".
                if (_value != null) return Int64.Parse(_value);
                else return 0;
            } catch {
                return 0;
            }
        }
        // Конвертирует строку в десятичное число
        public static decimal ToDecimal(this string _value) {
            try {
                if (_value != null) {
                    // Spaces, no-break ones too, are dropped and a comma becomes a dot before an
                    // invariant-culture parse. For example "1 234,50" becomes "1234.50", which
                    // parses to 1234.50. A string holding both separators, such as "1,234.5",
                    // fails and yields 0.
                    _value = _value.Trim().Replace(" ", "").Replace("\u00A0", "").Replace(",", ".");
                    // The invariant culture keeps the dot as the decimal separator whatever the
                    // machine locale. Text left empty after stripping throws and also yields 0.
                    return Decimal.Parse(_value, System.Globalization.CultureInfo.InvariantCulture);
                } else return 0;
            } catch {
                return 0;
            }
        }
        // Конвертирует строку в дату
        public static string ToDateTime(string _value) {
            try {
                if (_value != null) {
                    // Only exact year-month-day text with dashes passes, and it is rewritten as
                    // day.month.year. A time part, a slash separator or an impossible day throws
                    // and gives an empty string.
                    return DateTime.ParseExact(_value, "yyyy-MM-dd", new System.Globalization.CultureInfo("ru-Ru")).ToString("dd.MM.yyyy");
                } else return "";
            } catch {
                return "";
            }
        }
        // Конвертирует строку в дату
        public static string ToDateTime2(this string _value) {
            try {
                if (_value != null) {
                    // Round-trips day.month.year text through DateTime, so it validates rather
                    // than converts. The two-digit dd and MM need leading zeros, so a single-digit
                    // day, or a day past the month's end, returns an empty string.
                    return DateTime.ParseExact(_value, "dd.MM.yyyy", new System.Globalization.CultureInfo("ru-Ru")).ToString("dd.MM.yyyy");
                } else return "";
            } catch {
                return "";
            }
        }
        // Конвертирует строку в лицензию
        public static LicenseRCB ToLicenseRCB(string _value) {
            if (_value != null)
                if (_value.ToLower().Contains("веден")) {
                    return LicenseRCB.Reg;
                } else if (_value.ToLower().Contains("спец")) {
                    return LicenseRCB.Specdep;
                } else if (_value.ToLower().Contains("депо")) {
                    return LicenseRCB.Depo;
                } else if (_value.ToLower().Contains("брокер")) {
                    return LicenseRCB.Broker;
                } else if (_value.ToLower().Contains("дилер")) {
                    return LicenseRCB.Diler;
                } else if (_value.ToLower().Contains("клир")) {
                    return LicenseRCB.Cliring;
                } else if (_value.ToLower().Contains("кредит")) {
                    return LicenseRCB.Credit;
                } else if (_value.ToLower().Contains("по управлению цб") || _value.ToLower().Contains("бумаг")) {
                    return LicenseRCB.Upravl;
                } else if (_value.ToLower().Contains("пиф") || _value.ToLower().Contains("фонд")) {
                    return LicenseRCB.UpravlPif;
                }
            // Reached for null and for text matching no keyword, so an unrecognised description
            // comes back as Reg, the same result as a genuine match on the first test.
            return LicenseRCB.Reg;
        }
        // Проверяет, что строка состоит из заданного числа цифр
        public static bool IsDigit(string _text, int _numberDigit) {
            try {
                // The length must equal the requested count and the count must be positive, so an
                // empty string never passes. Char.IsDigit accepts any Unicode decimal digit,
                // including Arabic-Indic digits, not only 0 to 9.
                if (_text != null && _text.Length == _numberDigit && _numberDigit > 0) {
                    foreach (char c in _text)
                        if (!Char.IsDigit(c))
                            return false;
                    return true;
                } else return false;
            } catch {
                return false;
            }
        }
        // ИНН
        public static string ToInn(string _value) {
            if (_value != null) {
                try {
                    // Exactly ten digits pass unchanged; surrounding spaces, separators or any
                    // other length give an empty string. ToOgrn and ToIndex follow the same
                    // pattern with 13 and 6 digits.
                    if (IsDigit(_value, 10)) return _value;
                    else return "";
                } catch {
                    return "";
                }
            } else return "";
        }
        // ОГРН
        public static string ToOgrn(string _value) {
            if (_value != null) {
                try {
                    if (IsDigit(_value, 13)) return _value;
                    else return "";
                } catch {
                    return "";
                }
            } else return "";
        }
        // Почтовый индекс
        public static string ToIndex(string _value) {
            if (_value != null) {
                try {
                    if (IsDigit(_value, 6)) return _value;
                    else return "";
                } catch {
                    return "";
                }
            } else return "";
        }
        // Код региона
        public static int ToRegionID(this int _value) {
            try {
                // Zero and negatives both collapse to 0 while positives pass through, so -5 gives
                // 0 and 77 gives 77.
                if (_value > 0) {
                    return _value;
                } else {
                    return 0;
                }
            } catch {
                return 0;
            }
        }
        // Конвертирует название полное формировка1
        public static string FullNameToFullName(string _name) {
            // With null input, ret.Length below throws and the catch hands back that same null.
            // Text of four characters or fewer is returned untouched, not even trimmed.
            string ret = _name;
            try {
                // The chained Replace calls shrink runs of spaces without a loop: nine spaces
                // become 5, then 3, then 2, then 1.
                if (ret.Length > 4) ret = ret.Replace("     ", " ").Replace("   ", " ").Replace("  ", " ").Replace("  ", " ").Trim();
                if (ret.Length > 4) {
                    // Environment.NewLine is replaced first, so a full line break becomes one
                    // space instead of two. Stray CR and LF characters are handled next.
                    ret = ret.Replace(System.Environment.NewLine, " ");
                    // Line breaks become spaces. The en dash becomes a hyphen, and ' ` „ ‘ ’ “ ” « »
                    // all become char 34, so every quote style is unified.
                    ret = ret.Replace(Convert.ToChar(13), ' ').Replace(Convert.ToChar(10), ' ').Replace('\u2013', '-');
                    ret = ret.Replace(Convert.ToChar(39), Convert.ToChar(34)).
                        Replace(Convert.ToChar(96), Convert.ToChar(34)).
                        Replace('\u201E', Convert.ToChar(34));
                    ret = ret.Replace('\u2018', Convert.ToChar(34)).
                        Replace('\u2019', Convert.ToChar(34)).
                        Replace('\u201C', Convert.ToChar(34));
                    ret = ret.Replace('\u201D', Convert.ToChar(34)).
                        Replace(Convert.ToChar(171), Convert.ToChar(34)).
                        Replace(Convert.ToChar(187), Convert.ToChar(34));
                    // Three passes that turn each pair into one halve every run of quotes, so runs
                    // of up to eight end as one; for example, four quotes become two, then one.
                    ret = ret.Replace(Convert.ToChar(34).ToString() + Convert.ToChar(34), Convert.ToChar(34).ToString());
                    ret = ret.Replace(Convert.ToChar(34).ToString() + Convert.ToChar(34), Convert.ToChar(34).ToString());
                    ret = ret.Replace(Convert.ToChar(34).ToString() + Convert.ToChar(34), Convert.ToChar(34).ToString());
                    if (ret.Length > 4) {
                        ret = ret.Replace("     ", " ").Replace("   ", " ").Replace("  ", " ").Replace("  ", " ").Trim();
                        // Spaces beside hyphens are dropped and runs of hyphens merged, so "A - B"
                        // becomes "A- B" and then "A-B".
                        ret = ret.Replace(" -", "-").Replace("- ", "-").Replace("----", "-").Replace("---", "-").Replace("--", "-").Replace("--", "-");
                        ret = ret.Replace("     ", " ").Replace("   ", " ").Replace("  ", " ").Replace("  ", " ").Trim();
                        // Only one leading and one trailing hyphen are cut. If that empties the
                        // text, as with "-----", the index on the next line throws and the catch
                        // returns the original input.
                        if (ret[0] == '-') ret = ret.Substring(1);
                        if (ret[ret.Length - 1] == '-') ret = ret.Substring(0, ret.Length - 1);
                    }
                }
            } catch {
                ret = _name;
            }
            return ret;
        }
        // Конвертирует название полное формировка2
        public static string FullNameToShortName(string _name) {
            // The name must not be null, because ToUpper runs before the try block and a null
            // reaches the caller as an exception.
            string ret = FullNameToFullName(_name.ToUpper().Trim());
            try {
                // Brackets and double quotes become spaces, so a legal form written inside quotes
                // or brackets still has spaces around it for the matches below.
                ret = ret.Replace("(", " ").Replace(")", " ").Replace("{", " ").Replace("}", " ").Replace("[", " ").Replace("]", " ").Replace(System.Convert.ToChar(34), ' ');
                // Space padding before each Replace lets a legal form match at the very start or
                // end of the name. Short forms are removed before long phrases, so " АО " can also
                // strip part of a longer phrase before that phrase is tested; a subsidiary phrase
                // goes before the phrase it contains.
                ret = " " + ret + " ";
                ret = ret.Replace(" ЗАО ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" ОАО ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" АООТ ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" АОЗТ ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" ДОАО ", " ");
                ret = " " + ret + " ";
                // Neighbouring matches share a space, so Replace skips the second one. " ООО ООО X
                // " loses only the first form and becomes " ООО X ", and no later step tries ООО
                // again.
                ret = ret.Replace(" ООО ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" АО ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" БАО ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" ДОЧЕРНЕЕ ОТКРЫТОЕ АКЦИОНЕРНОЕ ОБЩЕСТВО ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" ДОЧЕРНЕЕ ЗАКРЫТОЕ АКЦИОНЕРНОЕ ОБЩЕСТВО ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" ОТКРЫТОЕ АКЦИОНЕРНОЕ ОБЩЕСТВО ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" ЗАКРЫТОЕ АКЦИОНЕРНОЕ ОБЩЕСТВО ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" АКЦИОНЕРНОЕ ОБЩЕСТВО ОТКРЫТОГО ТИПА ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" АКЦИОНЕРНОЕ ОБЩЕСТВО ЗАКРЫТОГО ТИПА ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" ОБЩЕСТВО С ОГРАНИЧЕННОЙ ОТВЕТСТВЕННОСТЬЮ ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" АКЦИОНЕРНОЕ ОБЩЕСТВО ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" АКЦИОНЕРНЫЙ КОММЕРЧЕСКИЙ БАНК ", " ");
                ret = " " + ret + " ";
                ret = ret.Replace(" КОММЕРЧЕСКИЙ БАНК ", " ");
                ret = FullNameToFullName(ret);
                // If nothing is left, the upper-cased original is used, so "ООО" on its own is
                // stripped to blank and comes back as "ООО".
                if (ret.Length == 0) ret = _name.ToUpper().Trim();
            } catch {
                ret = _name.ToUpper().Trim();
            }
            return ret;
        }  
        // Конвертирует строку ФИО, Должность в ФИО
        public static string FioPositionToFio(string _name) {
            return _name;
        }
        // Конвертирует строку ФИО, Должность в Должность
        public static string FioPositionToPosition(string _name) {
            return _name;
        }

    }
}
