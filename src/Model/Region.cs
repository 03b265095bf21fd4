using System.ComponentModel;

namespace Valdeto.Anketa.Model
{
    /// <summary>
    /// A region of the Russian Federation (the RegionDB list): its code, name, and the city that
    /// addresses in it may name instead of the region.
    /// </summary>
    public class Region
    {
        [Description("")]
        public int ID { get; set; }
        [Description("")]
        public string Name { get; set; }
        [Description("")]
        public string City { get; set; }
    }
}
