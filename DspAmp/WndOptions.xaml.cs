/*
 * Lets the user pick the interface language from the default pack plus every pack in
 * LanguageManager.langpacklist, preselecting the one whose code matches the current pack. When OK
 * closes the window with DialogResult true, the choice is returned in LangCode. A separate button
 * asks WebClient for a language pack for the device model and reports a failure in a
 * WndMessageBox.
 */
namespace DspAmp {

  using Language;
  using DeviceConfigurationCtrl;
  using System.Windows;

  /// <summary>
  /// Interaction logic for WndOptions.xaml
  /// </summary>
  public partial class WndOptions : Window {

    /// <summary>
    /// Starts as the current pack's code, so Cancel leaves it unchanged.
    /// </summary>
    public string LangCode;

    private LanguagePack langpack;
    private DeviceConfiguration devcon;

    public WndOptions(DeviceConfiguration dc, LanguagePack lp) {
      int Cnt, SelPos;

      InitializeComponent();

      devcon = dc;
      langpack = lp;

      LanguageManager.SetElementStyle(this, langpack.GetItem("07", "04"));
      LanguageManager.SetElementStyle(lblLanguage, langpack.GetItem("07", "0401"));
      LanguageManager.SetElementStyle(LanguagePack, langpack.GetItem("07", "0402"));
      LanguageManager.SetElementStyle(btnCancel, langpack.GetItem("99", "9905"));
      LanguageManager.SetElementStyle(btnOk, langpack.GetItem("99", "9904"));

      Cnt = 0;
      SelPos = 0;
      // The default pack always sits at position 0, which stays selected when no listed pack
      // matches the current code; if several match, the last one wins.
      cmbLanguage.Items.Add(new MyComboboxItem(Cnt, LanguageManager.default_langpack.Code, LanguageManager.default_langpack.Name));
      foreach (LanguagePack lp1 in LanguageManager.langpacklist) {
        Cnt++;
        cmbLanguage.Items.Add(new MyComboboxItem(Cnt, lp1.Code, lp1.Name));
        if (langpack.Code == lp1.Code) {
          SelPos = Cnt;
        }
      }
      cmbLanguage.SelectedIndex = SelPos;

      LangCode = langpack.Code;

    }

    private void btnCancel_Click(object sender, RoutedEventArgs e) {

      DialogResult = false;
      Close();

    }

    private void btnOk_Click(object sender, RoutedEventArgs e) {

      LangCode = (string)((MyComboboxItem)cmbLanguage.SelectedValue).Value;

      DialogResult = true;
      Close();

    }

    private void LanguagePack_Click(object sender, RoutedEventArgs e) {
      int ret;
      string code, device;

      // Models other than 1, 2 and 3 pass an empty device string.
      switch (devcon.DeviceModel) {
        case 3:
          device = "66755000";
          break;
        case 2:
          device = "66755010";
          break;
        case 1:
          device = "66755020";
          break;
        default:
          device = string.Empty;
          break;
      }
      // The request uses the current pack's code, not the one selected in cmbLanguage.
      code = langpack.Code;

      ret = WebClient.GetLanguagePack(device, code);
      // Only a failure is reported; success shows nothing.
      if(ret != (int)ErrorId.ERR_NOERROR) {
        WndMessageBox msgBox = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
        msgBox.ShowDialog();
      }

    }

  }

}
