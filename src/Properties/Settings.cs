namespace Valdeto.Anketa.Properties {

    /// <summary>
    /// Every value that is set is saved at once: the program creates several instances and never
    /// calls Save, and the recovery copy must outlive the program.
    /// </summary>
    internal sealed partial class Settings {

        public Settings() {
            this.PropertyChanged += (sender, e) => this.Save();
        }
    }
}
