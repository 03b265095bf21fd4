using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Markup;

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
            // Bindings parse and show numbers and dates in the user's culture, as the imports do,
            // rather than in WPF's default en-US.
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
                new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
            MainWindow = new MainWindow();
            MainWindow.Show();
        }
    }
}
