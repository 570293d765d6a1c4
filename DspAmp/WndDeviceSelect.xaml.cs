using System.Windows;
using Language;

namespace DspAmp
{
    /// <summary>
    /// Asks, when a unit is attached, whether the program reads the unit's configuration or writes
    /// its own to the unit. Selection is 0 when the window closes without a choice (DialogResult
    /// false, e.g. from CloseAllWindows), 1 for read from the device and 2 for write to the device.
    /// </summary>
    public partial class WndDeviceSelect : Window
    {
        public int Selection;

        public WndDeviceSelect(Window owner, LanguagePack langpack)
        {
            InitializeComponent();
            Owner = owner;

            LanguageManager.SetElementStyle(txtHeader, langpack.GetItem("08", "05"));
            LanguageManager.SetElementStyle(txtMessage, langpack.GetItem("08", "0501"));
            LanguageManager.SetElementStyle(btnRead, langpack.GetItem("99", "9907"));
            LanguageManager.SetElementStyle(btnWrite, langpack.GetItem("99", "9908"));

            Selection = 0;
        }

        private void btnRead_Click(object sender, RoutedEventArgs e)
        {
            Selection = 1;
            // On a modal window this also closes it.
            DialogResult = true;
        }

        private void btnWrite_Click(object sender, RoutedEventArgs e)
        {
            Selection = 2;
            DialogResult = true;
        }
    }
}
