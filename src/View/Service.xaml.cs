using System.Windows.Controls;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// The depository's general service data (Depo) that the other tabs do not show.
    /// </summary>
    public partial class Service : UserControl
    {
        public Service()
        {
            InitializeComponent();
        }
    }
}
