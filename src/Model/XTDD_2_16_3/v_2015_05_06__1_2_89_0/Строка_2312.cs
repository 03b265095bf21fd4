/*
 * Stores three separate strings; assigning one of them leaves the other two unchanged.
 */
namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
    public class Строка_2312
    {
        private string _Стр2312Графа3 = string.Empty;
        public string Стр2312Графа3 { get { return _Стр2312Графа3 ?? ""; } set { _Стр2312Графа3 = value; } }

        private string _Стр2312Графа4 = string.Empty;
        public string Стр2312Графа4 { get { return _Стр2312Графа4 ?? ""; } set { _Стр2312Графа4 = value; } }

        private string _Стр2312Графа5 = string.Empty;
        /// <summary>
        /// After Стр2312Графа5 = null, a read returns "", just as it does on a new instance.
        /// </summary>
        public string Стр2312Графа5 { get { return _Стр2312Графа5 ?? ""; } set { _Стр2312Графа5 = value; } }
    }
}
