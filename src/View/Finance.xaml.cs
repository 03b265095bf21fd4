using System.Windows.Controls;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// A heading of the section tree; it shows nothing.
    /// </summary>
    public partial class Finance : UserControl
    {
        public Finance()
        {
            InitializeComponent();
        }
    }
}
