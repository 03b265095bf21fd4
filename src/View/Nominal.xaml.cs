using System.Windows.Controls;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// The nominee holders: the list, and the names, codes, addresses and contacts of the current
    /// holder.
    /// </summary>
    public partial class Nominal : UserControl
    {
        public Nominal()
        {
            InitializeComponent();
        }
    }
}
