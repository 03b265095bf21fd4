/*
 * Extension methods that scroll a ListView item into view, select it, and move keyboard focus
 * either to a named element inside that item's row or to the list itself.
 */
using System.Windows;
using System.Windows.Controls;

namespace Valdeto.Anketa.Utilites
{
    public static class ListViewHelper
    {
        public static void FocusOn(this ListView list, object item, string controlName)
        {
            list.ScrollIntoView(item);
            list.SelectedValue = item;
            // The container is null when no row has been generated for the item, for example under
            // virtualization; focus then stays where it was.
            var listItem = list.ItemContainerGenerator.ContainerFromItem(item) as ListViewItem;
            if (listItem != null)
            {
                listItem.InvalidateVisual();
                listItem.Measure(new Size());

                // If no descendant with that name is found, focus falls back to the list.
                var control = VisualHelper.FindVisualChild<FrameworkElement>(listItem, controlName);
                if (control != null)
                {
                    control.Focus();
                    return;
                }
                else
                    list.Focus();
            }
        }

        public static void FocusOn(this ListView list, object item)
        {
            list.ScrollIntoView(item);
            list.SelectedValue = item;
            list.Focus();
        }
    }
}
