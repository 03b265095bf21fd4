/*
 * Plain data holder pairing a currency's string ID with its name, without change notification.
 */
using System.Windows;
using Valdeto.Anketa.Common;
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    public class Currency
    {
        [Description("")]
        public string ID { get; set; }
        [Description("")]
        public string Name { get; set; }
    }
}
