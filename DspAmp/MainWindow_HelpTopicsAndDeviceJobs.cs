/*
 * Handles MainWindow's help, web-service, menu-state, device-transfer and settings-file work. The
 * help and web handlers all follow one pattern. Each picks a brand string from
 * device_config.DeviceModel, adds the langpack language code where the call needs one, and calls a
 * WebClient method. A nonzero result shows a localized error box, and help-topic requests then
 * leave help mode through SetHelpMode(false). DeviceRead and DeviceWrite close open dialogs, pause
 * the ping and show a busy status around a modal WndProgress; DeviceRead also records
 * read_device_config, which OnExit compares with the current device_config to decide whether to
 * offer finalizing before the window closes. ReadConfigFile fills xml_config from an XML settings
 * file and rewrites that file with defaults when it is missing or unreadable, while the two Write
 * methods change a single attribute in it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Shapes;
using USBCommLib;
using DeviceConfigurationCtrl;
using Language;
using System.Xml;
using System.IO;
using CarConfigCtrl;
using ChannelsListCtrl;
using LevelsCtrl;
using FilterSettingsCtrl;
using DraggingEqualizerCtrl;
using System.Reflection;

namespace DspAmp
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs when this menu entry is clicked while help mode is on. It opens the help page for
        /// the fixed topic code passed as the last OpenHelp argument.
        /// </summary>
        private void MainMenu_HelpModeOfflineItem_PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // res stays 0 unless the web call reports a problem, and any nonzero value is treated
            // as an error.
            int res = 0;
            string brand = "";
            // Maps the device model to the brand string the web calls expect. A model not listed
            // here gets an empty brand, which is still passed on. The same mapping is repeated in
            // every help and web handler in this file, so a new model has to be added to each
            // switch.
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            // langpack.Code is the current UI language, so the help page opens in the same
            // language as the program.
            string lang = langpack.Code;
            // A return value of 0 means success. Only the topic code differs between the
            // menu-entry handlers.
            res = WebClient.OpenHelp(brand, lang, "0000000000000106");
            if (res != 0)
            {
                // The title, message and button text are looked up in langpack by group and item
                // key, so the error box follows the current UI language.
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            // Help mode is switched off after every request, whether or not the page opened, so
            // each help-mode click answers exactly one query.
            SetHelpMode(false);
        }

        /// <summary>
        /// Follows the same flow as the handler above, with its own fixed topic code.
        /// </summary>
        private void MainMenu_HelpModeSettingsItem_PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string lang = langpack.Code;
            // Asks for this menu entry's topic. On failure the shared error box is shown, and help
            // mode still ends below.
            res = WebClient.OpenHelp(brand, lang, "0000000000000103");
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            SetHelpMode(false);
        }

        /// <summary>
        /// Follows the same flow as the other menu-entry help handlers, with a different fixed
        /// topic code.
        /// </summary>
        private void MainMenu_HelpModeMemoriesItem_PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string lang = langpack.Code;
            // Only this topic code sets this handler apart from its siblings.
            res = WebClient.OpenHelp(brand, lang, "0000000000000102");
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            SetHelpMode(false);
        }

        /// <summary>
        /// Follows the same flow as the other menu-entry help handlers, with a different fixed
        /// topic code.
        /// </summary>
        private void MainMenu_HelpModeFileItem_PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string lang = langpack.Code;
            // Only this topic code sets this handler apart from its siblings.
            res = WebClient.OpenHelp(brand, lang, "0000000000000101");
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            SetHelpMode(false);
        }

        /// <summary>
        /// Gives hover feedback on the help-mode highlight areas. The sender must be a Rectangle,
        /// or the cast throws InvalidCastException.
        /// </summary>
        private void HelpHighlights_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ((System.Windows.Shapes.Rectangle)sender).Opacity = ENTER_HELP_OPACITY;
        }

        /// <summary>
        /// Puts back the resting opacity, undoing what MouseEnter set.
        /// </summary>
        private void HelpHighlights_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ((System.Windows.Shapes.Rectangle)sender).Opacity = LEAVE_HELP_OPACITY;
        }

        /// <summary>
        /// A click on any highlight rectangle opens the same shared topic. Which rectangle was
        /// clicked does not change the code that is sent.
        /// </summary>
        private void HelpHighlights_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string lang = langpack.Code;
            // This fixed code is shared by every highlight rectangle wired to this handler.
            res = WebClient.OpenHelp(brand, lang, "0000000000000107");
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            SetHelpMode(false);
        }

        /// <summary>
        /// Child controls raise HelpModeEvent with their own topic in e.Code. This handler forwards
        /// that code instead of using a fixed one, and otherwise matches the menu handlers.
        /// </summary>
        private void CarConfigItem_HelpModeEvent(object sender, CarConfigCtrl.HelpEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string lang = langpack.Code;
            // The topic comes from the control that raised the event. That control decides which
            // part of it was clicked.
            res = WebClient.OpenHelp(brand, lang, e.Code);
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            SetHelpMode(false);
        }

        /// <summary>
        /// Forwards the channel list control's topic code in the same way as the car configuration
        /// handler.
        /// </summary>
        private void ChannelsListItem_HelpModeEvent(object sender, ChannelsListCtrl.HelpEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string lang = langpack.Code;
            res = WebClient.OpenHelp(brand, lang, e.Code);
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            SetHelpMode(false);
        }

        /// <summary>
        /// Forwards the levels control's topic code. Brand lookup, error box and leaving help mode
        /// are the same as in the other handlers.
        /// </summary>
        private void LevelsItem_HelpModeEvent(object sender, LevelsCtrl.HelpEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string lang = langpack.Code;
            res = WebClient.OpenHelp(brand, lang, e.Code);
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            SetHelpMode(false);
        }

        /// <summary>
        /// Forwards the equalizer control's topic code. Brand lookup, error box and leaving help
        /// mode are the same as in the other handlers.
        /// </summary>
        private void DraggingEqualizerItem_HelpModeEvent(object sender, DraggingEqualizerCtrl.HelpEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string lang = langpack.Code;
            res = WebClient.OpenHelp(brand, lang, e.Code);
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            SetHelpMode(false);
        }

        /// <summary>
        /// Forwards the filter settings control's topic code. This is the last of the
        /// control-driven help handlers.
        /// </summary>
        private void FilterSettingsItem_HelpModeEvent(object sender, FilterSettingsCtrl.HelpEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string lang = langpack.Code;
            res = WebClient.OpenHelp(brand, lang, e.Code);
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            SetHelpMode(false);
        }

        /// <summary>
        /// Only switches help mode on. Each help handler above switches it off again after the next
        /// help request.
        /// </summary>
        private void HelpMenu_HelpItem_Click(object sender, RoutedEventArgs e)
        {
            SetHelpMode(true);
        }

        /// <summary>
        /// Tutorials are requested by brand alone, with no language code. Unlike the help handlers,
        /// this one leaves help mode unchanged.
        /// </summary>
        private void HelpMenu_TutorialsItem_Click(object sender, RoutedEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            // Returns 0 on success. Any other value shows the same generic error box as the help
            // handlers.
            res = WebClient.OpenTutorial(brand);
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
        }

        /// <summary>
        /// The manual is requested by brand and UI language, so it comes in the same language as
        /// the program.
        /// </summary>
        private void HelpMenu_ManualItem_Click(object sender, RoutedEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string lang = langpack.Code;
            res = WebClient.OpenManual(brand, lang);
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
        }

        /// <summary>
        /// Registers the product online using the brand string and the serial number read from the
        /// device.
        /// </summary>
        private void HelpMenu_RegisterProductItem_Click(object sender, RoutedEventArgs e)
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string code = "";
            byte[] serialnumber = null;
            // When the call leaves serialnumber null, an empty code is sent to RegisterProduct and
            // no error is shown for the read itself.
            Message.MsgReadSerialNumber(out serialnumber);
            // The raw serial bytes are decoded as UTF-8 text. For example, the bytes 0x41 0x42
            // 0x43 become "ABC".
            if (serialnumber != null) 
                code = System.Text.Encoding.UTF8.GetString(serialnumber);
            else
                code = string.Empty;
            // A nonzero result shows the shared error box, and nothing more is done.
            res = WebClient.RegisterProduct(brand, code);
            if (res != 0)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
        }

        /// <summary>
        /// Checks for updates by sending the brand, the application version and, when available,
        /// the firmware version. Only the WEB_HAS_UPDATES result produces any UI; every other
        /// result, errors included, passes silently.
        /// </summary>
        private void AutoCheckUpdate()
        {
            int res = 0;
            string brand = "";
            switch (device_config.DeviceModel)
            {
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_8:
                    brand = "66755000";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_4:
                    brand = "66755010";
                    break;
                case (int)DeviceConfigurationCtrl.DeviceModelType.AmpliWebAmp2_2:
                    brand = "66755020";
                    break;
                default:
                    brand = string.Empty;
                    break;
            }
            string version, firmware;
            System.Reflection.AssemblyName assembly_name = Assembly.GetExecutingAssembly().GetName();
            version = assembly_name.Version.Major.ToString() + "." +
                         assembly_name.Version.Minor.ToString() + "." +
                         assembly_name.Version.Build.ToString() + "." +
                         assembly_name.Version.Revision.ToString();
            // Firmware is left empty in three cases: there is no USB object, no device is
            // attached, or the device reports the CUSTOMIZATION_INSTYLE_AG customization.
            if (usbdev == null)
                firmware = string.Empty;
            else
            {
                if (usbdev.IsDeviceAttached)
                {
                    if (usbdev.CUSTOMIZATION == AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                    {
                        firmware = string.Empty;
                    }
                    else
                    {
                        firmware = usbdev.FirmwareVersion;
                    }
                }
                else
                {
                    firmware = string.Empty;
                }
            }
            // The same brand, version and firmware values are reused below if the user agrees to
            // update.
            res = WebClient.AutoCheckUpdate(brand, version, firmware);
            WndMessageBox wnd_msg;
            if (res == (int)WEB_STATUS.WEB_HAS_UPDATES)
            {
                // Shows a warning with two buttons. Only an Ok result goes on to CheckUpdate; any
                // other choice just ends the method.
                wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "08"), langpack.GetItem("08", "0803"), langpack.GetItem("99", "9902"), langpack.GetItem("99", "9903"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                wnd_msg.ShowDialog();
                if (wnd_msg.MessageBoxResult == (int)MessageBoxResult.Ok)
                {
                    WebClient.CheckUpdate(brand, version, firmware);
                }
            }
        }

        /// <summary>
        /// Sets menu visibility and enabled states from a status value: 0 is offline and 1 is
        /// online. Status 2 keeps the Device menu visible but disables every file, memory, settings
        /// and device command. Any other nonzero value only switches which top-level menu is shown.
        /// </summary>
        private void MenuEnableChecker(int status)
        {
            if (status == 0) // offline
            {
                this.Focus();
                // Offline, only the Offline top-level menu is shown. The Device menu commands are
                // not touched in this branch, because their whole menu is hidden.
                MainMenu_DeviceItem.Visibility = Visibility.Collapsed;
                MainMenu_OfflineItem.Visibility = Visibility.Visible;

                FileMenu_LoadItem.IsEnabled = true;
                FileMenu_SaveItem.IsEnabled = true;
                FileMenu_MoreSetupFilesItem.IsEnabled = true;

                MemoriesMenu_CopyAToBItem.IsEnabled = true;
                MemoriesMenu_CopyBToAItem.IsEnabled = true;
                MemoriesMenu_ResetCurrentMemoryItem.IsEnabled = true;

                SettingsMenu_ConfigurationWizardItem.IsEnabled = true;
                SettingsMenu_DeEqualizerItem.IsEnabled = true;
                SettingsMenu_BassBoostItem.IsEnabled = true;
                SettingsMenu_ModeItem.IsEnabled = true;
                SettingsMenu_SensitivityItem.IsEnabled = true;
                MainStatusBar_InputLevelFineSettings.IsEnabled = true;
                SettingsMenu_InputConfigurationItem.IsEnabled = true;
                SettingsMenu_OptionsItem.IsEnabled = true;

                HelpMenu_HelpItem.IsEnabled = true;
                HelpMenu_TutorialsItem.IsEnabled = true;
                // Registration reads the serial number from the device, so it is disabled offline
                // along with Diagnostic.
                HelpMenu_DiagnosticItem.IsEnabled = false;
                HelpMenu_CheckForUpdatesItem.IsEnabled = true;
                HelpMenu_CheckForUpdatesOnStartupItem.IsEnabled = true;
                HelpMenu_RegisterProductItem.IsEnabled = false;
                HelpMenu_ManualItem.IsEnabled = true;

                //disable r-level settings
                foreach (System.Windows.Controls.Control item in MainMenu_SettingsItem.Items)
                {
                    // Items without a Tag are left as they are. A non-null Tag must be a boxed
                    // int, or the unboxing cast throws.
                    if (item.Tag != null)
                    {
                        if ((int)item.Tag == AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            item.IsEnabled = true;
                        }
                        if ((int)item.Tag == AP_ENUMS.CUSTOMIZATION_FORD_AG)
                        {
                            item.IsEnabled = true;
                        }
                        if ((int)item.Tag == AP_ENUMS.CUSTOMIZATION_INSTYLE_R)
                            item.IsEnabled = false;
                    }
                }
            }
            else
            {
                this.Focus();
                // Any nonzero status shows the Device menu and hides the Offline one before the
                // status-specific states below are applied.
                MainMenu_DeviceItem.Visibility = Visibility.Visible;
                MainMenu_OfflineItem.Visibility = Visibility.Collapsed;

                // In status 2, the help entries other than Diagnostic are not set here and keep
                // whatever state they already had.
                if (status == 2)
                {
                    FileMenu_LoadItem.IsEnabled = false;
                    FileMenu_SaveItem.IsEnabled = false;
                    FileMenu_MoreSetupFilesItem.IsEnabled = false;

                    MemoriesMenu_CopyAToBItem.IsEnabled = false;
                    MemoriesMenu_CopyBToAItem.IsEnabled = false;
                    MemoriesMenu_ResetCurrentMemoryItem.IsEnabled = false;

                    SettingsMenu_ConfigurationWizardItem.IsEnabled = false;
                    SettingsMenu_DeEqualizerItem.IsEnabled = false;
                    SettingsMenu_BassBoostItem.IsEnabled = false;
                    SettingsMenu_ModeItem.IsEnabled = false;
                    SettingsMenu_SensitivityItem.IsEnabled = false;
                    MainStatusBar_InputLevelFineSettings.IsEnabled = false;
                    SettingsMenu_InputConfigurationItem.IsEnabled = false;
                    SettingsMenu_OptionsItem.IsEnabled = false;

                    // The device commands are disabled too, so nothing can be sent to the device
                    // in this state.
                    DeviceMenu_SynchronizeItem.IsEnabled = false;
                    DeviceMenu_FinalizeItem.IsEnabled = false;
                    DeviceMenu_LoadPresetItem.IsEnabled = false;
                    DeviceMenu_ResetFactoryDefaultItem.IsEnabled = false;

                    HelpMenu_DiagnosticItem.IsEnabled = false;
                }
                else if (status == 1) // online
                {
                    FileMenu_LoadItem.IsEnabled = true;
                    FileMenu_SaveItem.IsEnabled = true;
                    FileMenu_MoreSetupFilesItem.IsEnabled = true;

                    MemoriesMenu_CopyAToBItem.IsEnabled = true;
                    MemoriesMenu_CopyBToAItem.IsEnabled = true;
                    MemoriesMenu_ResetCurrentMemoryItem.IsEnabled = true;

                    SettingsMenu_ConfigurationWizardItem.IsEnabled = true;
                    SettingsMenu_DeEqualizerItem.IsEnabled = true;
                    SettingsMenu_BassBoostItem.IsEnabled = true;
                    SettingsMenu_ModeItem.IsEnabled = true;
                    SettingsMenu_SensitivityItem.IsEnabled = true;
                    MainStatusBar_InputLevelFineSettings.IsEnabled = true;
                    SettingsMenu_InputConfigurationItem.IsEnabled = true;
                    SettingsMenu_OptionsItem.IsEnabled = true;

                    // Online is the only state that enables the device commands, Diagnostic and
                    // product registration.
                    DeviceMenu_SynchronizeItem.IsEnabled = true;
                    DeviceMenu_FinalizeItem.IsEnabled = true;
                    DeviceMenu_LoadPresetItem.IsEnabled = true;
                    DeviceMenu_ResetFactoryDefaultItem.IsEnabled = true;

                    HelpMenu_HelpItem.IsEnabled = true;
                    HelpMenu_TutorialsItem.IsEnabled = true;
                    HelpMenu_DiagnosticItem.IsEnabled = true;
                    HelpMenu_CheckForUpdatesItem.IsEnabled = true;
                    HelpMenu_CheckForUpdatesOnStartupItem.IsEnabled = true;
                    HelpMenu_RegisterProductItem.IsEnabled = true;
                    HelpMenu_ManualItem.IsEnabled = true;

                    // Online, all three customization-tagged settings entries are enabled,
                    // including the INSTYLE_R ones that the offline branch disables.
                    foreach (System.Windows.Controls.Control item in MainMenu_SettingsItem.Items)
                    {
                        if (item.Tag != null)
                        {
                            if ((int)item.Tag == AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                            {
                                item.IsEnabled = true;
                            }
                            if ((int)item.Tag == AP_ENUMS.CUSTOMIZATION_FORD_AG)
                            {
                                item.IsEnabled = true;
                            }
                            if ((int)item.Tag == AP_ENUMS.CUSTOMIZATION_INSTYLE_R)
                            {
                                item.IsEnabled = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Puts a localized text in the left status bar item and sets a wait or arrow cursor.
        /// Callers pass true before a long job and false with the idle text afterwards.
        /// </summary>
        private void SetBusyStatus(bool status, LabelItem content)
        {
            // LabelItem comes from langpack, so the status text follows the current UI language.
            LanguageManager.SetElementStyle(MainStatusBar_LeftItem, content);

            if (status)
            {
                System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.Wait);
            }
            else
            {
                System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.Arrow);
            }
        }

        /// <summary>
        /// Writes device_config to the device through a modal progress window set to
        /// JOB_WRITE_DEVICE.
        /// </summary>
        private void DeviceWrite()
        {
            // Other dialogs are closed first, so the progress window is the only dialog open
            // during the transfer.
            CloseAllWindows();
            WndProgress wnd_progress = new WndProgress(JOBTYPE.JOB_WRITE_DEVICE, usbdev, device_config, langpack);
            wnd_progress.Owner = this;
            // The ping is stopped before the job and restarted at the end, whatever the outcome,
            // so it never runs while the progress dialog is open.
            StopPing();
            SetBusyStatus(true, langpack.GetItem("08", "1008"));
            // Only an explicit false from ShowDialog counts as a failed write, and it shows an
            // error box.
            if (wnd_progress.ShowDialog() == false)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0306"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            // The busy state is cleared on both success and failure before the ping resumes.
            SetBusyStatus(false, langpack.GetItem("08", "1001"));
            StartPing();
        }

        /// <summary>
        /// Reads the configuration from the device. WndProgress gets null in place of a
        /// configuration, because it produces one in this job.
        /// </summary>
        private void DeviceRead()
        {
            CloseAllWindows();
            WndProgress wnd_progress = new WndProgress(JOBTYPE.JOB_READ_DEVICE, usbdev, null, langpack);
            wnd_progress.Owner = this;
            StopPing();
            SetBusyStatus(true, langpack.GetItem("08", "1009"));
            // On failure, device_config and read_device_config keep their previous values.
            if (wnd_progress.ShowDialog() == false)
            {
                WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0307"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd_msg.ShowDialog();
            }
            else
            {
                // On success, the configuration just read becomes current, and read_device_config
                // is taken from it with CreateCopyFrom. OnExit later compares this baseline with
                // device_config to spot unsaved changes.
                device_config = wnd_progress.GetDeviceConfiguration();
                read_device_config = DeviceConfiguration.CreateCopyFrom(device_config);
            }
            SetBusyStatus(false, langpack.GetItem("08", "1001"));
            StartPing();
        }

        /// <summary>
        /// filepath and filename are joined without a separator, so filepath must end with one, as
        /// in "C:\\Data\\App\\" + "config.xml".
        /// </summary>
        private void ReadConfigFile(string filepath, string filename)
        {
            bool read_ok = false;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            xmlDoc.XmlResolver = null;
            // xml_config is replaced with a new object on every call, so no earlier values carry
            // over.
            xml_config = new XmlConfig();

            if((new System.IO.FileInfo(filepath + filename)).Exists)
            {
                try
                {
                    xmlDoc.Load(filepath + filename);
                    // Expects a software child of the root element with manufacturer, lang and
                    // check_for_updates_on_startup attributes. A missing node or attribute throws
                    // NullReferenceException, which is caught below and leaves read_ok false.
                    XmlNode node = xmlDoc.DocumentElement.SelectSingleNode("software");
                    xml_config.manufacturer = node.Attributes["manufacturer"].InnerText;
                    xml_config.language = node.Attributes["lang"].InnerText;
                    xml_config.check_for_updates_on_startup = node.Attributes["check_for_updates_on_startup"].InnerText;

                    // This is reached only after all three attributes were read.
                    read_ok = true;
                }
                catch(System.Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
            }

            // The fallback sets the defaults in memory and writes them to disk, replacing a file
            // that could not be read.
            if (read_ok == false)
            {
                string default_file = "<config>\n" +
                                      "\t<software manufacturer=\"\" lang=\"en\" check_for_updates_on_startup=\"yes\"/>\n" +
                                      "</config>";
                xml_config.language = "en";
                xml_config.manufacturer = "";
                xml_config.check_for_updates_on_startup = "yes";

                try
                {
                    // A missing directory is created first. If creating it or saving fails, the
                    // defaults stay in xml_config and only a console message is written.
                    if ((new System.IO.DirectoryInfo(filepath)).Exists == false)
                        System.IO.Directory.CreateDirectory(filepath);
                    xmlDoc.LoadXml(default_file);
                    xmlDoc.Save(filepath + filename);
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Changes the lang attribute of an existing settings file. Here filename is the full path.
        /// If the file does not exist, nothing happens and xml_config is unchanged.
        /// </summary>
        private void WriteLanguageValue(string filename, string value)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            if ((new System.IO.FileInfo(filename)).Exists == false)
                return;

            try
            {
                xmlDoc.Load(filename);
                XmlNode node = xmlDoc.DocumentElement.SelectSingleNode("software");
                // Fails with an exception caught below if the software node or the lang attribute
                // is missing. In that case the file is not rewritten.
                node.Attributes["lang"].Value = value;
                xmlDoc.Save(filename);

                // xml_config changes only after the save succeeds, so memory never shows a value
                // the file does not hold.
                xml_config.language = value;
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Changes the check_for_updates_on_startup attribute in the same way WriteLanguageValue
        /// changes lang: it does nothing if the file is missing and updates memory only after a
        /// successful save.
        /// </summary>
        private void WriteCheckForUpdatesOnStartupValue(string filename, string value)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            if ((new System.IO.FileInfo(filename)).Exists == false)
                return;

            try
            {
                xmlDoc.Load(filename);
                XmlNode node = xmlDoc.DocumentElement.SelectSingleNode("software");
                // A missing node or attribute throws here and is caught below, which leaves both
                // the file and xml_config unchanged.
                node.Attributes["check_for_updates_on_startup"].Value = value;
                xmlDoc.Save(filename);

                xml_config.check_for_updates_on_startup = value;
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        // close external function
        private int OnExit()
        {
            // Returns 1 to keep the window open and 0 to let it close. The user is asked only when
            // a device is attached, both configurations exist and they differ; if no read ever
            // happened, there is no prompt.
            if (usbdev.IsDeviceAttached)
            {
                // check if there is some change
                // if there is any unsaved change, ask wheteher to finalize or not
                if (read_device_config != null && device_config != null)
                {
                    // The current configuration is copied with CreateCopyFrom and then compared
                    // with the snapshot taken at read time.
                    DeviceConfiguration dev_conf = DeviceConfiguration.CreateCopyFrom(device_config);
                    if (!DeviceConfiguration.Equals(read_device_config, dev_conf))
                    {
                        // Shows a three-button warning. Ok finalizes, Cancel stops the close, and
                        // the remaining choice closes without finalizing.
                        WndMessageBox wnd_msg = new WndMessageBox(this, langpack.GetItem("08", "04"), langpack.GetItem("08", "0401"), langpack.GetItem("99", "9902"), langpack.GetItem("99", "9903"), langpack.GetItem("99", "9905"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                        wnd_msg.ShowDialog();

                        if (wnd_msg.MessageBoxResult == (int)MessageBoxResult.Ok)
                        {
                            SetBusyStatus(true, langpack.GetItem("08", "1010"));
                            // If finalizing fails, an error is shown, but the method still returns
                            // 0 and the window closes.
                            if (!Message.MsgFinalize())
                            {
                                WndMessageBox wnd_error = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0303"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                                wnd_error.ShowDialog();
                            }
                            SetBusyStatus(false, langpack.GetItem("08", "1001"));
                        }
                        else if (wnd_msg.MessageBoxResult == (int)MessageBoxResult.Cancel)
                        {
                            // Cancel is the only path that returns 1.
                            return 1; // don't close
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Opens the sensitivity dialog modally for the current device and configuration. Its
        /// result is not acted on here.
        /// </summary>
        private void MainStatusBar_InputLevelFineSettings_Click(object sender, RoutedEventArgs e)
        {
            WndSensitivity wnd_sensitivity = new WndSensitivity(usbdev, device_config, langpack, true);
            wnd_sensitivity.Owner = this;
            if (wnd_sensitivity.ShowDialog() == true)
            {
                // do nothing
            }
        }

        /// <summary>
        /// Closes the known dialog types by matching the runtime type name. Windows of any other
        /// type, including the main window and WndProgress, stay open. WPF allows DialogResult to
        /// be set only on a window opened with ShowDialog, so each listed type is expected to be
        /// open modally when this runs.
        /// </summary>
        private void CloseAllWindows()
        {
            foreach (Window wnd in Application.Current.Windows)
            {
                // close (exceptions)
                switch (wnd.GetType().Name)
                {
                    case "WndDeviceSelect":
                        ((WndDeviceSelect)wnd).DialogResult = false;
                        wnd.Close();
                        break;
                    case "WndWizard":
                        ((WndWizard)wnd).DialogResult = false;
                        wnd.Close();
                        break;
                    case "WndAbout":
                        ((WndAbout)wnd).DialogResult = false;
                        wnd.Close();
                        break;
                    case "WndDiagnostic":
                        ((WndDiagnostic)wnd).DialogResult = false;
                        wnd.Close();
                        break;
                    case "WndLiveMonitor":
                        ((WndLiveMonitor)wnd).DialogResult = false;
                        wnd.Close();
                        break;
                    case "WndManufacturer":
                        ((WndManufacturer)wnd).DialogResult = false;
                        wnd.Close();
                        break;
                    case "WndOptions":
                        ((WndOptions)wnd).DialogResult = false;
                        wnd.Close();
                        break;
                    case "WndSensitivity":
                        ((WndSensitivity)wnd).DialogResult = false;
                        wnd.Close();
                        break;
                    case "WndInputConfiguration":
                        ((WndInputConfiguration)wnd).DialogResult = false;
                        wnd.Close();
                        break;
                    case "WndSettings":
                        ((WndSettings)wnd).DialogResult = false;
                        wnd.Close();
                        break;
                    // Message boxes marked Persistent are left open. All other message boxes are
                    // closed with a false result, like the dialogs above.
                    case "WndMessageBox":
                        if (!(((WndMessageBox)wnd).Persistent)) // do not close if persistent
                        {
                            ((WndMessageBox)wnd).DialogResult = false;
                            wnd.Close();
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
