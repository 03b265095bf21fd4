/*
 * Exposes the main window's _MainTypeRCB field as a static property. The setter writes only when
 * the value differs, and both accessors need the application's main window to be a MainWindow.
 */
using Valdeto.Anketa.Model;
namespace Valdeto.Anketa.Utilites
{
    public class TypeRcbHelper : Common.ViewModelBase
    {

        public static TypeRCB _staticMainTypeRCB
        {
            get { return ( System.Windows.Application.Current.MainWindow as Valdeto.Anketa.MainWindow )._MainTypeRCB; }
            set {
                if ( ( System.Windows.Application.Current.MainWindow as Valdeto.Anketa.MainWindow )._MainTypeRCB != value )
                    ( System.Windows.Application.Current.MainWindow as Valdeto.Anketa.MainWindow )._MainTypeRCB = value;
            }
        }
    }
}
