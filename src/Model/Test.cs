/*
 * Three plain string properties that default to null and lack the change notification the other
 * models get from ViewModelBase.
 */
using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// The sample read by XTDDHelper.TestModelXTDD.
    /// </summary>
    public class Test
    {
        [Description("")]
        public string Name { get; set; }
        [Description("")]
        public string FullName { get; set; }
        [Description("")]
        public string ShortName { get; set; }
    }
}
