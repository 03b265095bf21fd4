// Stand-in for Xceed.Wpf.DataGrid (not served by any registry here). Only the members the program
// uses; the grid itself is WPF's DataGrid, hosted as the content of DataGridControl.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/datagrid", "Xceed.Wpf.DataGrid")]
[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.DataGrid
{
    /// <summary>
    /// An editable grid over ItemsSource. Declared Columns show their FieldName; with none declared
    /// and AutoCreateColumns set, one column is made for each simple property of the items.
    /// </summary>
    public class DataGridControl : ContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(DataGridControl),
            new PropertyMetadata(null, (d, e) => ((DataGridControl)d).OnItemsSourceChanged()));

        private readonly System.Windows.Controls.DataGrid _grid = new System.Windows.Controls.DataGrid
        {
            AutoGenerateColumns = false,
            CanUserAddRows = false,
            CanUserDeleteRows = false,
            IsSynchronizedWithCurrentItem = true
        };

        public DataGridControl()
        {
            Columns.CollectionChanged += Columns_CollectionChanged;
            AutoCreateColumns = true;
            _grid.SelectionChanged += (s, e) => CurrentChanged?.Invoke(this, new DataGridCurrentChangedEventArgs());
            Content = _grid;
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        private readonly ColumnCollection _columns = new ColumnCollection();

        public ColumnCollection Columns
        {
            get { return _columns; }
        }

        public bool AutoCreateColumns { get; set; }

        public object SelectedItem
        {
            get { return _grid.SelectedItem; }
            set { _grid.SelectedItem = value; }
        }

        public event EventHandler<DataGridCurrentChangedEventArgs> CurrentChanged;

        private bool _autoColumns;

        private void OnItemsSourceChanged()
        {
            if (_autoColumns || (AutoCreateColumns && Columns.Count == 0))
            {
                _autoColumns = false;
                Columns.Clear();
                IItemProperties _properties = ItemsSource as IItemProperties;
                if (AutoCreateColumns && _properties != null && _properties.ItemProperties != null)
                {
                    foreach (ItemPropertyInfo _info in _properties.ItemProperties)
                    {
                        if (TypeDescriptor.GetConverter(_info.PropertyType).CanConvertFrom(typeof(string)))
                        {
                            Columns.Add(new Column { FieldName = _info.Name });
                        }
                    }
                    _autoColumns = true;
                }
            }
            _grid.ItemsSource = ItemsSource;
        }

        private void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _grid.Columns.Clear();
            foreach (ColumnBase _column in Columns)
            {
                _column.Owner = Columns;
                _grid.Columns.Add(_column.GridColumn);
            }
        }
    }

    /// <summary>
    /// The grid's columns, in the order they were declared.
    /// </summary>
    public class ColumnCollection : ObservableCollection<ColumnBase>
    {
    }

    /// <summary>
    /// A column bound to the item property named by FieldName; its header is Title, or the
    /// FieldName when no Title is set.
    /// </summary>
    public abstract class ColumnBase
    {
        private readonly DataGridTextColumn _column = new DataGridTextColumn();
        private string _fieldName;
        private object _title;

        internal DataGridColumn GridColumn
        {
            get { return _column; }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set
            {
                _fieldName = value;
                if (_displayMemberBinding == null)
                {
                    _column.Binding = new Binding(value) { Mode = BindingMode.TwoWay };
                }
                _column.Header = Title;
            }
        }

        private BindingBase _displayMemberBinding;

        /// <summary>
        /// What the cells show and edit, when it is not the FieldName property itself.
        /// </summary>
        public BindingBase DisplayMemberBinding
        {
            get { return _displayMemberBinding; }
            set
            {
                _displayMemberBinding = value;
                _column.Binding = value;
            }
        }

        public object Title
        {
            get { return _title ?? _fieldName; }
            set
            {
                _title = value;
                _column.Header = Title;
            }
        }

        public bool Visible
        {
            get { return _column.Visibility == Visibility.Visible; }
            set { _column.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        internal ColumnCollection Owner { get; set; }

        /// <summary>
        /// The column's position on screen; before the grid's first layout, its place among the
        /// declared columns.
        /// </summary>
        public int VisiblePosition
        {
            get { return _column.DisplayIndex < 0 && Owner != null ? Owner.IndexOf(this) : _column.DisplayIndex; }
        }

        public bool AllowSort
        {
            get { return _column.CanUserSort; }
            set { _column.CanUserSort = value; }
        }
    }

    public class Column : ColumnBase
    {
    }

    public class DataGridCurrentChangedEventArgs : EventArgs
    {
    }
}
