using System;
using System.Collections.Generic;
using System.Windows;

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
    }
}
