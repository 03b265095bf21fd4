/*
 * Groups an ОКУД0420407_Отчетность section and a СопроводительноеПисьмо, both created when the
 * object is constructed, so a new instance has neither null.
 */
using System.Xml.Serialization;

namespace Valdeto.Anketa.Model.XTDD_2_16_3.v_2015_05_06__1_2_89_0
{
    /// <summary>
    /// Сведения о договорах страхования профессиональной ответственности
    /// </summary>
    public class ОКУД0420407
    {
        /// <summary>
        /// If a field has been set to null, each get returns a new object that is not stored, so
        /// changes made through it are lost; assign through the setter to keep them.
        /// </summary>
        public ОКУД0420407_Отчетность Отчетность {get{return this._Отчетность ?? new ОКУД0420407_Отчетность(); } set{ this._Отчетность = value;}}
        public СопроводительноеПисьмо СопроводительноеПисьмо {get{return this._СопроводительноеПисьмо ?? new СопроводительноеПисьмо(); } set{ this._СопроводительноеПисьмо = value;}}


        private ОКУД0420407_Отчетность _Отчетность = new ОКУД0420407_Отчетность();

        private СопроводительноеПисьмо _СопроводительноеПисьмо = new СопроводительноеПисьмо();
    }
}
