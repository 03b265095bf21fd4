using System.Windows.Controls;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// The organisation's licences, and the fields and activities of the current one.
    /// </summary>
    public partial class License : UserControl
    {
        public License()
        {
            InitializeComponent();
        }
    }
}
