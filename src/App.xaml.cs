using System.Text;
using System.Windows;

namespace Valdeto.Anketa
{
    /// <summary>
    /// The start: the resources that the windows look up (App.xaml), the code pages of the FoxPro
    /// tables, and the main window.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            MainWindow = new MainWindow();
            MainWindow.Show();
        }
    }
}
