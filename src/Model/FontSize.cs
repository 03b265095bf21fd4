/*
 * Holds three string-typed layout settings, a default font size and two margins, as plain
 * auto-properties with no change notification.
 */
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    public class FontSize
    {
        [Description("")]
        public string DefaultFontSize { get; set; }
        [Description("")]
        public string MarginBorderDefault { get; set; }
        [Description("")]
        public string MarginBorderHeader { get; set; }
    }
}
