using System.Windows.Controls;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// The registrar's transfer agents: the list, and the names, codes, addresses and contacts of
    /// the current agent.
    /// </summary>
    public partial class Tagent : UserControl
    {
        public Tagent()
        {
            InitializeComponent();
        }
    }
}
