using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Xceed.Wpf.DataGrid;

namespace Valdeto.Anketa.Utilites
{
    public static class ClipboardHelper
    {
        /// <summary>
        /// The text on the clipboard as cells copied from a spreadsheet: one array per non-empty
        /// line, cells split at tabs. Null when the clipboard holds no text.
        /// </summary>
        public static List<string[]> ParseClipboardData()
        {
            string _text = Clipboard.GetText();
            if (string.IsNullOrEmpty(_text))
            {
                return null;
            }
            List<string[]> _rows = new List<string[]>();
            foreach (string _line in _text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                if (_line.Length > 0)
                {
                    _rows.Add(_line.Split('\t'));
                }
            }
            return _rows;
        }

        /// <summary>
        /// Adds to the list one new row for each clipboard line, as Reestr's import does: each
        /// property takes the cell at the position of the grid column named after it. A cell that
        /// does not convert leaves its property at the default.
        /// </summary>
        public static void ImportRows<T>(DataGridControl _grid, IList<T> _list) where T : new()
        {
            List<string[]> _rows = ParseClipboardData();
            if (_rows == null)
            {
                return;
            }
            foreach (string[] _cells in _rows)
            {
                T _row = new T();
                foreach (PropertyDescriptor _prop in TypeDescriptor.GetProperties(_row))
                {
                    try
                    {
                        foreach (ColumnBase _column in _grid.Columns)
                        {
                            if (_prop.DisplayName == _column.FieldName)
                            {
                                if (_cells.Length <= _column.VisiblePosition) break;
                                string _cell = _cells[_column.VisiblePosition].Trim();
                                if (_prop.PropertyType == typeof(int))
                                    _prop.SetValue(_row, Convert.ToInt32(_cell));
                                else if (_prop.PropertyType == typeof(long))
                                    _prop.SetValue(_row, Convert.ToInt64(_cell));
                                else if (_prop.PropertyType == typeof(decimal))
                                    _prop.SetValue(_row, ConverterHelper.ToDecimal(_cell));
                                else
                                    _prop.SetValue(_row, _cell);
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                _list.Add(_row);
            }
        }
    }
}
