/*
 * A data grid type that adds nothing to the Xceed DataGridControl it extends.
 */
using System.Windows;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.Toolkit;
using System.Windows.Controls;

namespace Valdeto.Anketa.Control
{
    class DataGridFilialEmitent : DataGridControl
    {
        public DataGridFilialEmitent()
        {
        }
    }
}
