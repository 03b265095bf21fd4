using System.Windows.Controls;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// The reporting period and the contact person of the questionnaire (Anketa.Period).
    /// </summary>
    public partial class Period : UserControl
    {
        public Period()
        {
            InitializeComponent();
        }
    }
}
