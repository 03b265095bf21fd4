using Valdeto.Anketa.Model;
using MCommon = Valdeto.Anketa.Common;
using System.Windows;

namespace Valdeto.Anketa.Common
{
    public class MainTypeRCB
    {
        private static TypeRCB _mainTypeRCB;
        public static TypeRCB _MainTypeRCB
        {
            get
            {
                // Requires the main window to be a MainWindow. Otherwise the cast gives null and
                // this access throws.
                return (Application.Current.MainWindow as MainWindow)._MainTypeRCB;
            }
            set
            {
                _mainTypeRCB = value;
                // The window's setter calls this one with the value it already holds; the helper
                // writes the window only when the value is new.
                Utilites.TypeRcbHelper._staticMainTypeRCB = value;
            }
        }
    }
}
