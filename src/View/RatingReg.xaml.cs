using System.Windows.Controls;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// The registrar rating (RatingReg): activity figures, insurance, staff and the yes/no criteria.
    /// </summary>
    public partial class RatingReg : UserControl
    {
        public RatingReg()
        {
            InitializeComponent();
        }
    }
}
