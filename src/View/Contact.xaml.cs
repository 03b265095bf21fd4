using System.Windows.Controls;

namespace Valdeto.Anketa.View
{
    /// <summary>
    /// The organisation's legal, actual and postal addresses and its contacts (GeneralInfo).
    /// </summary>
    public partial class Contact : UserControl
    {
        public Contact()
        {
            InitializeComponent();
        }
    }
}
