using System.Windows.Controls;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// The issuers of mortgage participation certificates (Anketa.EmitentIcu).
    /// </summary>
    public partial class EmitentIcu : UserControl
    {
        public EmitentIcu()
        {
            InitializeComponent();
        }
    }
}
