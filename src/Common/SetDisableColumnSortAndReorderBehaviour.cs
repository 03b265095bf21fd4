/*
 * Provides an attached bool property for an Xceed DataGridControl. Setting it to true hooks the
 * grid's Loaded event, and the handler then turns off sorting on every column the grid holds at
 * that moment. Only a change to true attaches anything, and nothing here removes the handler.
 */
using System;
using System.Windows;
using Xceed.Wpf.DataGrid;
namespace Valdeto.Anketa.Common
{
    public class SetDisableColumnSortAndReorderBehaviour
    {
        /// <summary>
        /// The default is false, so the change callback first runs when something sets the property
        /// to true. The owner must be a DataGridControl, or the cast in the callback throws.
        /// </summary>
        public static readonly DependencyProperty SetDisableColumnSortAndReorderProperty =
            DependencyProperty.RegisterAttached("SetDisableColumnSortAndReorder", typeof (bool),
                                                typeof (SetDisableColumnSortAndReorderBehaviour), new UIPropertyMetadata(false, WireUpLoadedEvent));

        public static bool GetSetDisableColumnSortAndReorder(DependencyObject obj)
        {
            return (bool) obj.GetValue(SetDisableColumnSortAndReorderProperty);
        }

        public static void SetSetDisableColumnSortAndReorder(DependencyObject obj, bool value)
        {
            obj.SetValue(SetDisableColumnSortAndReorderProperty, value);
        }

        public static void WireUpLoadedEvent(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataGridControl gridControl = (DataGridControl) d;
            if ((bool) e.NewValue)
            {
                gridControl.Loaded += SetDisableSortAndReorders;
            }
        }

        public static void SetDisableSortAndReorders(object source, EventArgs e)
        {
            DataGridControl gridControl = (DataGridControl) source;
            foreach (var c in gridControl.Columns)
            {
                c.AllowSort = false;
            }
        }
    }
}
