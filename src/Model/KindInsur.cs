/*
 * Pairs an integer ID with a Name as plain auto-properties that raise no change notifications.
 */
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    public class KindInsur
    {
        [Description("")]
        public int ID { get; set; }

        [Description("")]
        public string Name { get; set; }
    }
}
