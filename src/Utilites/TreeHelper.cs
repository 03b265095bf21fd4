using System.Windows.Controls;
using Valdeto.Anketa.Common;
using Valdeto.Anketa.Model;

namespace Valdeto.Anketa.Utilites
{
    public static class TreeHelper
    {
        /// <summary>
        /// Enables every section of the tree but, for a plain depository, those of a specialised
        /// depository, as GenerateTree does; called again whenever the organisation type changes.
        /// </summary>
        public static void SetTreeItemEnabled(ItemCollection _items)
        {
            foreach (TreeViewItem _item in _items)
            {
                _item.IsEnabled = !(MainTypeRCB._MainTypeRCB == TypeRCB.Depozitory && (TypeRCB)_item.Tag == TypeRCB.Specdep);
                SetTreeItemEnabled(_item.Items);
            }
        }
    }
}
