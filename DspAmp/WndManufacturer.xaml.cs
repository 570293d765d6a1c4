/*
 * Fills the dialog's combo boxes from the shared DeviceConfiguration, reads the serial number and
 * calibration value from the device through Message, and offers tools that write language pack
 * files to the desktop. The constructor first adds every list item and only then selects, in each
 * list, the item whose Value equals the stored setting. btnOk_Click copies those selections back
 * into devcon, and the caller decides what to do once DialogResult is true. Serial number and
 * calibration writes do not wait for OK: their buttons send to the device at once. Each of those
 * buttons is enabled only while its TextChanged check accepts the typed text.
 */
namespace DspAmp {
  using USBCommLib;
  using DeviceConfigurationCtrl;
  using Language;
  using System;
  using System.Windows;
  using System.Windows.Automation.Peers;
  using System.Windows.Controls;
  using System.Windows.Automation;
  using System.Text;
  using System.Text.RegularExpressions;
  using System.Resources;

  /// <summary>
  /// Logica di interazione per WndManufacturer.xaml
  /// </summary>
  public partial class WndManufacturer : Window {

    private USBDevice usbdev = null;
    private DeviceConfiguration devcon;
    private LanguagePack langpack;

    public static int MAX_AD_VALUE = 0x3FF;
    public static int MIN_AD_VALUE = 0x000;
    /// <summary>
    /// Each entry is both the Value and the shown text of its item, so a stored average time is
    /// preselected only when it equals one of these numbers exactly; a stored 250, for example,
    /// matches nothing and leaves the list unselected.
    /// </summary>
    public static int[] average_time_list = new int[] {
      100, 200, 300, 500, 1000, 1500, 2000, 3000, 5000, 8000, 10000, 15000, 20000, 30000
    };

    /// <summary>
    /// Selection compares devcon's stored threshold with each item's Value, never with the item's
    /// position in this list.
    /// </summary>
    private static MyComboboxItem[] current_thr_list = new MyComboboxItem[] {
      new MyComboboxItem( 0,  5, "5 A"),
      new MyComboboxItem( 1,  6, "6 A"),
      new MyComboboxItem( 2,  7, "7 A"),
      new MyComboboxItem( 3,  8, "8 A"),
      new MyComboboxItem( 4,  9, "9 A"),
      new MyComboboxItem( 5, 10, "10 A"),
      new MyComboboxItem( 6, 11, "11 A"),
      new MyComboboxItem( 7, 12, "12 A"),
      new MyComboboxItem( 8, 13, "13 A"),
      new MyComboboxItem( 9, 14, "14 A"),
      new MyComboboxItem(10, 15, "15 A")
    };

    /// <summary>
    /// Only the voltage section uses this list, and its selection also goes by Value rather than
    /// position.
    /// </summary>
    private static MyComboboxItem[] voltage_thr_list = new MyComboboxItem[] {
      new MyComboboxItem(0,   7, "7 V"),
      new MyComboboxItem(1,   8, "8 V"),
      new MyComboboxItem(2,   9, "9 V"),
      new MyComboboxItem(3,  10, "10 V"),
      new MyComboboxItem(4,  11, "11 V"),
      new MyComboboxItem(5,  12, "12 V"),
      new MyComboboxItem(6,  13, "13 V"),
      new MyComboboxItem(7,  14, "14 V"),
      new MyComboboxItem(8,  15, "15 V"),
      new MyComboboxItem(9,  16, "16 V")
    };

    public WndManufacturer(USBDevice dev, DeviceConfiguration dc, LanguagePack lp) {
      usbdev = dev;
      devcon = dc;
      langpack = lp;
      byte[] buf;
      UInt16 cal;
      string sid;

      InitializeComponent();

      // current
      C_Enabled.Items.Clear();
      C_Enabled.Items.Add(new MyComboboxItem(0, 0, "Disabled"));
      C_Enabled.Items.Add(new MyComboboxItem(1, 1, "Enabled"));
      // voltage
      V_Enabled.Items.Clear();
      V_Enabled.Items.Add(new MyComboboxItem(0, 0, "Disabled"));
      V_Enabled.Items.Add(new MyComboboxItem(1, 1, "Enabled"));

      // current
      C_AverageTime.Items.Clear();
      // voltage
      V_AverageTime.Items.Clear();
      for (int i = 0; i < average_time_list.Length; i++) {
        C_AverageTime.Items.Add(new MyComboboxItem(i, average_time_list[i], average_time_list[i].ToString()));
        V_AverageTime.Items.Add(new MyComboboxItem(i, average_time_list[i], average_time_list[i].ToString()));
      }

      // current
      C_CurrentThreshold.Items.Clear();
      // voltage
      V_CurrentThreshold.Items.Clear();
      // The same item objects fill both current-threshold lists, so the voltage protection offers
      // exactly the current choices of the current protection.
      for (int i = 0; i < current_thr_list.Length; i++) {
        C_CurrentThreshold.Items.Add(current_thr_list[i]);
        V_CurrentThreshold.Items.Add(current_thr_list[i]);
      }
      // voltage
      V_VoltageThreshold.Items.Clear();
      for (int i = 0; i < voltage_thr_list.Length; i++) {
        V_VoltageThreshold.Items.Add(voltage_thr_list[i]);
      }

      // current
      if (devcon.curr_control_enable == 1) C_Enabled.SelectedIndex = 1;
      else C_Enabled.SelectedIndex = 0;
      // Above, any stored enable value other than 1 selects Disabled, so OK then writes the
      // Disabled item's value back. Here, if no average time matches, SelectedIndex stays at -1
      // and btnOk_Click keeps the stored value.
      for (int i = 0; i < C_AverageTime.Items.Count; i++) {
        if ((int)((MyComboboxItem)(C_AverageTime.Items[i])).Value == devcon.curr_average_time) {
          C_AverageTime.SelectedIndex = i;
          break;
        }
      }
      for (int i = 0; i < C_CurrentThreshold.Items.Count; i++) {
        if ((int)((MyComboboxItem)(C_CurrentThreshold.Items[i])).Value == devcon.curr_current_threshold) {
          C_CurrentThreshold.SelectedIndex = i;
          break;
        }
      }

      // voltage
      if (devcon.volt_control_enable == 1) V_Enabled.SelectedIndex = 1;
      else V_Enabled.SelectedIndex = 0;
      for (int i = 0; i < V_AverageTime.Items.Count; i++) {
        if ((int)((MyComboboxItem)(V_AverageTime.Items[i])).Value == devcon.volt_average_time) {
          V_AverageTime.SelectedIndex = i;
          break;
        }
      }
      for (int i = 0; i < V_CurrentThreshold.Items.Count; i++) {
        if ((int)((MyComboboxItem)(V_CurrentThreshold.Items[i])).Value == devcon.volt_current_threshold) {
          V_CurrentThreshold.SelectedIndex = i;
          break;
        }
      }
      for (int i = 0; i < V_VoltageThreshold.Items.Count; i++) {
        if ((int)((MyComboboxItem)(V_VoltageThreshold.Items[i])).Value == devcon.volt_voltage_threshold) {
          V_VoltageThreshold.SelectedIndex = i;
          break;
        }
      }

      // Serial Id

      // leggo, lo scrivo nella label e poi lo azzero nel cjampo da editare
      buf = null;
      Message.MsgReadSerialNumber(out buf);
      // A null buffer is shown as "[null]"; otherwise the bytes are decoded as UTF-8, because
      // ASCIIEncoding.UTF8 is the inherited Encoding.UTF8.
      if (buf != null) sid = ASCIIEncoding.UTF8.GetString(buf);
      else sid = "[null]";
      CurrentSerialId.Text = sid;

      // The handler is attached before the field is cleared, so clearing a field that held text
      // runs the check and leaves WriteSerialId disabled.
      NewSerialId.TextChanged += NewSerialId_TextChanged;
      NewSerialId.Text = string.Empty;

      //
      // Calibrarion data
      //
      Message.MsgReadCalibrationData(out cal);
      CurrentCalibrationValue.Text = cal.ToString();

      // Same order as for the serial number: attach first, then clear, so the check runs whenever
      // clearing changes the text.
      NewCurrentCalibrationValue.TextChanged += NewCurrentCalibrationValue_TextChanged;
      NewCurrentCalibrationValue.Text = string.Empty;

      //
      // Language pack list
      //

      LanguageList.Items.Add(new MyComboboxItem(0, "it", "Italian"));
      // These codes are the ones CreateLanguagePack_Click switches on, and these display names
      // become the .lang file names there.
      LanguageList.Items.Add(new MyComboboxItem(1, "de", "German"));
      LanguageList.Items.Add(new MyComboboxItem(2, "br", "Portuguese (BRA)"));
      LanguageList.Items.Add(new MyComboboxItem(3, "el", "Greek"));
      LanguageList.Items.Add(new MyComboboxItem(4, "pt", "Portuguese (POR)"));
      LanguageList.Items.Add(new MyComboboxItem(5, "ru", "Russian"));
      LanguageList.Items.Add(new MyComboboxItem(6, "zh", "Chinese"));
      LanguageList.Items.Add(new MyComboboxItem(7, "jp", "Japanese"));
      LanguageList.Items.Add(new MyComboboxItem(8, "kr", "Korean"));
      LanguageList.Items.Add(new MyComboboxItem(9, "pl", "Polish"));
      // Preselecting the first entry gives CreateLanguagePack_Click a selected item to cast.
      LanguageList.SelectedIndex = 0;
    }

    /// <summary>
    /// Only copies the selections into devcon and does not talk to the device itself. A list left
    /// unselected (its stored value was not in the list) keeps the stored value.
    /// </summary>
    private void btnOk_Click(object sender, RoutedEventArgs e) {

      // current
      devcon.curr_control_enable = Convert.ToByte(((MyComboboxItem)C_Enabled.SelectedValue).Value);
      // The Enabled lists need no fallback because the constructor always selects one of their two
      // items.
      devcon.curr_average_time = Convert.ToInt32(((MyComboboxItem)C_AverageTime.SelectedValue)?.Value ?? devcon.curr_average_time);
      devcon.curr_current_threshold = Convert.ToInt32(((MyComboboxItem)C_CurrentThreshold.SelectedValue)?.Value ?? devcon.curr_current_threshold);
      // voltage
      devcon.volt_control_enable = Convert.ToByte(((MyComboboxItem)V_Enabled.SelectedValue).Value);
      devcon.volt_average_time = Convert.ToInt32(((MyComboboxItem)V_AverageTime.SelectedValue)?.Value ?? devcon.volt_average_time);
      devcon.volt_current_threshold = Convert.ToInt32(((MyComboboxItem)V_CurrentThreshold.SelectedValue)?.Value ?? devcon.volt_current_threshold);
      devcon.volt_voltage_threshold = Convert.ToInt32(((MyComboboxItem)V_VoltageThreshold.SelectedValue)?.Value ?? devcon.volt_voltage_threshold);

      DialogResult = true;
      this.Close();

    }

    private void btnCancel_Click(object sender, RoutedEventArgs e) {

      DialogResult = false;
      this.Close();

    }

    void NewSerialId_TextChanged(object sender, TextChangedEventArgs e) {
      // Enables writing only for exactly 14 ASCII letters or digits. "ABC123", a 15th character,
      // or the "*** ERROR ***" marker left by a failed write all keep the button disabled.
      if (Regex.IsMatch(((TextBox)e.Source).Text, "^[a-zA-Z0-9]+$") == true && ((TextBox)e.Source).Text.Length == 14) {
        WriteSerialId.IsEnabled = true;
      }
      else {
        WriteSerialId.IsEnabled = false;
      }
    }

    private void WriteSerialId_Click(object sender, RoutedEventArgs e) {

      // Fourteen bytes match the length the TextChanged check demands. Each ASCII letter or digit
      // encodes to one UTF-8 byte, so a valid entry fills the buffer exactly.
      byte[] serial = new byte[14];

      // Only the characters are rechecked here; a text shorter than 14 characters makes GetBytes
      // throw, which lands in the catch.
      if (Regex.IsMatch(NewSerialId.Text, "^[a-zA-Z0-9]+$") == true) {
        try {
          ASCIIEncoding.UTF8.GetBytes(NewSerialId.Text, 0, 14, serial, 0);
          Message.MsgWriteSerialNumber(serial);
        }
        catch {
          // Any exception, from encoding or from the device write, replaces the text with a marker
          // that fails the TextChanged check and so disables the button.
          this.NewSerialId.Text = "*** ERROR ***";
        }
      }

    }

    private void WriteDefLangPackXml_Click(object sender, RoutedEventArgs e) {

      // Exports the pack this window was given, not the one chosen in LanguageList.
      LanguageHandler.CreateXMLFromLanguagePack(langpack);

    }

    private void CreateLangPackFromXml_Click(object sender, RoutedEventArgs e) {

      LanguagePack lp;
      System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

      openFileDialog.Filter = "XML files (*.xml)|*.xml";
      openFileDialog.FilterIndex = 0;
      openFileDialog.RestoreDirectory = true;
      // Nothing is written when the dialog is cancelled or the XML yields a null pack, and no
      // message is shown in any case, unlike CreateLanguagePack_Click.
      if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        lp = LanguageHandler.CreateLanguagePackFromXML(openFileDialog.FileName);
        if (lp != null) {
          // The file is named after the pack's own Name, while CreateLanguagePack_Click names its
          // file after the list's display text.
          string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + lp.Name + ".lang";
          LanguageHandler.SerializeItem(path, lp);
        }
      }
    }

    private void WriteCurrentCalibrationValue_Click(object sender, RoutedEventArgs e) {

      // Parsing as UInt16 throws OverflowException above 65535, which the catch handles. The
      // button is enabled only for 16 to 48, so the value sent stays in that range.
      if (Regex.IsMatch(NewCurrentCalibrationValue.Text, "^[0-9]+$") == true) {
        try {
          UInt16 Cal = Convert.ToUInt16(NewCurrentCalibrationValue.Text);
          Message.MsgWriteCalibrationData(Cal);
        }
        catch {
          NewCurrentCalibrationValue.Text = "*** ERROR ***";
        }

      }

    }

    void NewCurrentCalibrationValue_TextChanged(object sender, TextChangedEventArgs e) {

      try {
        if (Regex.IsMatch(((TextBox)e.Source).Text, "^[0-9]+$") == true) {
          // Parsing as Int16 throws for values above 32767, such as "40000", and the catch
          // disables the button.
          Int16 cal = Convert.ToInt16(((TextBox)e.Source).Text);
          // 0x10 to 0x30 is 16 to 48, and the text is read as decimal: "32" enables the button,
          // while "15", "49" or "0x20" disable it.
          if (cal >= 0x10 && cal <= 0x30) {
            WriteCurrentCalibrationValue.IsEnabled = true;
          }
          else {
            WriteCurrentCalibrationValue.IsEnabled = false;
          }
        }
        else {
          WriteCurrentCalibrationValue.IsEnabled = false;
        }
      }
      catch {
        WriteCurrentCalibrationValue.IsEnabled = false;
      }
    }

    private void CreateLanguagePack_Click(object sender, RoutedEventArgs e) {

      LanguagePack lp;
      string LanguageName;

      // The case labels must match the codes added to LanguageList in the constructor; an
      // unmatched code falls to default, leaves lp null and writes nothing.
      switch ((string)((MyComboboxItem)LanguageList.SelectedItem).Value) {
        case "it":
          LanguageName = ((MyComboboxItem)LanguageList.SelectedItem).Text;
          lp = Italian.CreateItalianLanguagePack();
          break;
        case "br":
          LanguageName = ((MyComboboxItem)LanguageList.SelectedItem).Text;
          lp = Portuguese.CreatePortugueseBraLanguagePack();
          break;
        case "pt":
          LanguageName = ((MyComboboxItem)LanguageList.SelectedItem).Text;
          lp = Portuguese.CreatePortuguesePorLanguagePack();
          break;
        case "de":
          LanguageName = ((MyComboboxItem)LanguageList.SelectedItem).Text;
          lp = German.CreateGermanLanguagePack();
          break;
        case "el":
          LanguageName = ((MyComboboxItem)LanguageList.SelectedItem).Text;
          lp = Greek.CreateGreekLanguagePack();
          break;
        case "ru":
          LanguageName = ((MyComboboxItem)LanguageList.SelectedItem).Text;
          lp = Russian.CreateRussianLanguagePack();
          break;
        case "zh":
          LanguageName = ((MyComboboxItem)LanguageList.SelectedItem).Text;
          lp = Chinese.CreateChineseLanguagePack();
          break;
        case "jp":
          LanguageName = ((MyComboboxItem)LanguageList.SelectedItem).Text;
          lp = Japanese.CreateJapaneseLanguagePack();
          break;
        case "kr":
          LanguageName = ((MyComboboxItem)LanguageList.SelectedItem).Text;
          lp = Korean.CreateKoreanLanguagePack();
          break;
        case "pl":
          LanguageName = ((MyComboboxItem)LanguageList.SelectedItem).Text;
          lp = Polish.CreatePolishLanguagePack();
          break;
        default:
          lp = null;
          LanguageName = string.Empty;
          break;
      }

      if (lp != null) {
        // The display text is the file name, so "Portuguese (BRA)" is saved as "Portuguese
        // (BRA).lang" on the desktop.
        string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + LanguageName + ".lang";
        LanguageHandler.SerializeItem(path, lp);

        System.Windows.Forms.MessageBox.Show(LanguageName + ".lang created succesfully on your desktop");
      }

    }

  }

}
