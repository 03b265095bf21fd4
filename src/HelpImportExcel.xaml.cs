/*
 * Dialog that shows the Excel import help from an RTF file and closes on its button.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Valdeto.Anketa
{
    /// <summary>
    /// Interaction logic for HelpImportExcel.xaml
    /// </summary>
    public partial class HelpImportExcel : Window
    {
        public HelpImportExcel()
        {
            InitializeComponent();

            // Removes any bin\Debug\ or bin\Release\ part of the base folder, so a build-output
            // run finds Help beside the project.
            string fileName = AppDomain.CurrentDomain.BaseDirectory.Replace(@"bin\Debug\", "").Replace(@"bin\Release\", "") + @"Help\ImportExcel.rtf";
            // If the file is absent, the text box stays empty.
            if (File.Exists(fileName))
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    richImportExcel.Selection.Load(fs, System.Windows.DataFormats.Rtf);
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
