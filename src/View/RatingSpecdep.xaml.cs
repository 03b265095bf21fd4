using System.Windows.Controls;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// The specialised depository rating (RatingSD): one check box per range answer or criterion.
    /// </summary>
    public partial class RatingSpecdep : UserControl
    {
        public RatingSpecdep()
        {
            InitializeComponent();
        }
    }
}
