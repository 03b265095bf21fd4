/*
 * Pairs an integer ID with a Name as plain auto-properties; Name starts as null.
 */
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    public class RegInsur
    {
        [Description("")]
        public int ID { get; set; }

        [Description("")]
        public string Name { get; set; }
    }
}
