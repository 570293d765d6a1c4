/*
 * Handles the main window's settings, device and help menus. Most handlers edit the shared
 * device_config, push the change to the device through a Message call, and then redraw with
 * Update_GUI. Dialogs receive device_config, usbdev and langpack; when a dialog returns true, some
 * handlers send the edited values on. The firmware update waits on event arrays bounded by
 * NOTIFICATION_TIMEOUT_MS, with pinging stopped for its duration. Where a handler both reads the
 * device and refreshes, DeviceRead comes before Update_GUI. Help mode swaps the normal menu
 * headers for highlighted twins until a help item is clicked or Escape is pressed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Threading;
using WaitCursorCtrl;

namespace DspAmp
{
    /// <summary>
    /// Logica di interazione per MainWindow
    /// </summary>
    public partial class MainWindow : Window
    {

        // SYSTEM ROUTINES

        /// <summary>
        /// Delete custom equalizations.
        /// </summary>
        private void SettingsDeEqualizerMenu_ResetItem_Click(object sender, RoutedEventArgs e)
        {
            // Every de-equalizer curve, from index 0 to NUM_DEEQ_CURVES minus one, is first reset
            // in the local copy and then sent by its index, so device_config and the device end up
            // with the same reset curves.
            for (int i = 0; i < DeviceConfigurationCtrl.DeviceConfiguration.NUM_DEEQ_CURVES; ++i)
            {
                device_config.FrontDeeq[i].ResetFilters();
                // The loop index is cast to byte for the message, so curve numbers must stay
                // within byte range.
                Message.MsgFl((byte)i, device_config.FrontDeeq[i]);
            }
            // Status 255 is both stored locally and sent to the device. SetMenuChecks then locks
            // the menu to "disabled", with enable and reset greyed out, without raising Checked.
            device_config.FlattenerStatus = 255;
            Message.MsgFlStat(255);
            SetMenuChecks();
            // The status bar indicator is unchecked to match the disabled status just stored and
            // sent.
            MainStatusBar_DeeqStatus.IsChecked = false;
        }

        /// <summary>
        /// Open the settings window.
        /// </summary>
        private void SettingsMenu_OptionsItem_Click(object sender, RoutedEventArgs e)
        {
            // The settings dialog receives device_config, and the values sent below are read back
            // from that same object after it closes.
            WndSettings wnd = new WndSettings(usbdev, device_config, langpack);
            wnd.Owner = this;
            bool? dialog;
            dialog = wnd.ShowDialog();
            // Only a true dialog result sends anything; closing any other way sends nothing from
            // this handler.
            if (dialog == true)
            {
                // Thirteen bytes go in a fixed order: five input options, four timing values,
                // master priority, then the three preferential presets. MsgMiscSettings receives
                // them by position, so reordering changes what the device gets.
                Message.MsgMiscSettings(new byte[] { device_config.rem_in_enable, device_config.spk_in_enable, device_config.sig_in_enable, device_config.opt_in_enable, device_config.opt_in_drive_aux, device_config.rem_out_time, device_config.mute_time, device_config.wake_time, device_config.sleep_time, device_config.master_priority, device_config.preferential_presets[0], device_config.preferential_presets[1], device_config.preferential_presets[2] });
            }
        }

        /// <summary>
        /// Switch to standard mode.
        /// </summary>
        private void SettingsModeMenu_StandardItem_Checked(object sender, RoutedEventArgs e)
        {
            // Only a change from mode 1 to mode 0 does any work; checking Standard while already
            // in mode 0 does nothing.
            if (device_config.WorkingMode == 1)
            {
                // Switching to standard mode overwrites every output's crossover, so the user must
                // confirm first.
                WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0204"), langpack.GetItem("99", "9904"), langpack.GetItem("99", "9905"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                wnd.ShowDialog();
                // Only an OK result proceeds; any other result takes the else branch, which puts
                // the menu back on Expert.
                if (wnd.MessageBoxResult == (int)MessageBoxResult.Ok)
                {
                    // The mode is stored and sent before any crossover message, so the mode change
                    // reaches the device ahead of the rewritten crossovers.
                    device_config.WorkingMode = 0;
                    Message.MsgWorkingMode(device_config.WorkingMode);
                    // Each output channel from 0 to NUM_OUTPUTS minus one gets a crossover rebuilt
                    // from reference values chosen by its layout flag, channel type and
                    // loudspeaker type.
                    for (int channel = 0; channel < DeviceConfigurationCtrl.DeviceConfiguration.NUM_OUTPUTS; ++channel)
                    {
                        // mainlayout stays 0 unless the channel is one of four specific types (44,
                        // 52, 76 or 84). It becomes 1 when such a channel has no higher-band
                        // partner, or its partner is of type 43, 51, 75 or 83.
                        int mainlayout = 0;
                        if ((device_config.DeviceIO.OutChannels[channel].ChannelType == 44) || (device_config.DeviceIO.OutChannels[channel].ChannelType == 52) || (device_config.DeviceIO.OutChannels[channel].ChannelType == 76) ||
                            (device_config.DeviceIO.OutChannels[channel].ChannelType == 84))
                        {
                            int tweeter_index = device_config.DeviceIO.OutChannels[channel].HigherBandChannelIndex;
                            if (tweeter_index == -1)
                            {
                                mainlayout = 1;
                            }
                            else
                            {
                                if (device_config.DeviceIO.OutChannels[tweeter_index].ChannelType == 43 || device_config.DeviceIO.OutChannels[tweeter_index].ChannelType == 51 || device_config.DeviceIO.OutChannels[tweeter_index].ChannelType == 75 || device_config.DeviceIO.OutChannels[tweeter_index].ChannelType == 83)
                                {
                                    mainlayout = 1;
                                }
                            }

                        }
                        // The reference settings supply filter type, filter model, and the
                        // low-pass and high-pass frequencies and slopes; phase inversion is
                        // cleared.
                        FilterSettingsCtrl.ReferenceFilterSettings reference_filter_setting = new FilterSettingsCtrl.ReferenceFilterSettings(mainlayout, device_config.DeviceIO.OutChannels[channel].ChannelType, device_config.DeviceIO.OutChannels[channel].LoudspeakerType, true);
                        device_config.ChannelXo[0, channel].FilterType = reference_filter_setting.FilterType;
                        device_config.ChannelXo[0, channel].FilterModel = reference_filter_setting.FilterModel;
                        device_config.ChannelXo[0, channel].LpFr = reference_filter_setting.LpFc;
                        device_config.ChannelXo[0, channel].LpSl = reference_filter_setting.LpSl;
                        device_config.ChannelXo[0, channel].HpFr = reference_filter_setting.HpFc;
                        device_config.ChannelXo[0, channel].HpSl = reference_filter_setting.HpSl;
                        device_config.ChannelXo[0, channel].InvertPhase = false;
                        // ChannelType is tested against bits 8 and 16 (mask 24). For type 44, 44 &
                        // 24 = 8, so XOLinkLR becomes 1. For type 4, 4 & 24 = 0, so it becomes -1.
                        if ((device_config.DeviceIO.OutChannels[channel].ChannelType & (8|16)) != 0)
                            device_config.ChannelXo[0, channel].XOLinkLR = 1;
                        else
                            device_config.ChannelXo[0, channel].XOLinkLR = -1;
                        // Row 1 of ChannelXo receives the same settings as row 0, so both rows of
                        // this channel start out identical.
                        device_config.ChannelXo[1, channel].FilterType = reference_filter_setting.FilterType;
                        device_config.ChannelXo[1, channel].FilterModel = reference_filter_setting.FilterModel;
                        device_config.ChannelXo[1, channel].LpFr = reference_filter_setting.LpFc;
                        device_config.ChannelXo[1, channel].LpSl = reference_filter_setting.LpSl;
                        device_config.ChannelXo[1, channel].HpFr = reference_filter_setting.HpFc;
                        device_config.ChannelXo[1, channel].HpSl = reference_filter_setting.HpSl;
                        device_config.ChannelXo[1, channel].InvertPhase = false;
                        if ((device_config.DeviceIO.OutChannels[channel].ChannelType & (8 | 16)) != 0)
                            device_config.ChannelXo[1, channel].XOLinkLR = 1;
                        else
                            device_config.ChannelXo[1, channel].XOLinkLR = -1;

                        float[] lp_biquad_f = new float[6];
                        float[] hp_biquad_f = new float[6];

                        // CalculateParameters turns the reference filter into six low-pass and six
                        // high-pass coefficients. The arrays allocated above are replaced through
                        // the out parameters.
                        FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(reference_filter_setting.FilterType, reference_filter_setting.FilterModel, reference_filter_setting.LpFc, reference_filter_setting.LpSl, reference_filter_setting.HpFc, reference_filter_setting.HpSl, false, out lp_biquad_f, out hp_biquad_f);

                        // Each coefficient is converted with Float2UInt_32. Positions 0, 1, 3 and
                        // 4 use arguments (1, 31), and positions 2 and 5 use (0, 32); the same
                        // pattern applies to both the low-pass and the high-pass arrays.
                        device_config.ChannelXo[0, channel].LpParams[0] = Utils.Float2UInt_32(1, 31, lp_biquad_f[0]);
                        device_config.ChannelXo[0, channel].LpParams[1] = Utils.Float2UInt_32(1, 31, lp_biquad_f[1]);
                        device_config.ChannelXo[0, channel].LpParams[2] = Utils.Float2UInt_32(0, 32, lp_biquad_f[2]);
                        device_config.ChannelXo[0, channel].LpParams[3] = Utils.Float2UInt_32(1, 31, lp_biquad_f[3]);
                        device_config.ChannelXo[0, channel].LpParams[4] = Utils.Float2UInt_32(1, 31, lp_biquad_f[4]);
                        device_config.ChannelXo[0, channel].LpParams[5] = Utils.Float2UInt_32(0, 32, lp_biquad_f[5]);
                        device_config.ChannelXo[0, channel].HpParams[0] = Utils.Float2UInt_32(1, 31, hp_biquad_f[0]);
                        device_config.ChannelXo[0, channel].HpParams[1] = Utils.Float2UInt_32(1, 31, hp_biquad_f[1]);
                        device_config.ChannelXo[0, channel].HpParams[2] = Utils.Float2UInt_32(0, 32, hp_biquad_f[2]);
                        device_config.ChannelXo[0, channel].HpParams[3] = Utils.Float2UInt_32(1, 31, hp_biquad_f[3]);
                        device_config.ChannelXo[0, channel].HpParams[4] = Utils.Float2UInt_32(1, 31, hp_biquad_f[4]);
                        device_config.ChannelXo[0, channel].HpParams[5] = Utils.Float2UInt_32(0, 32, hp_biquad_f[5]);

                        // Row 1 gets its own copies of the converted arrays through Clone, so a
                        // later change to one row's parameter array does not show up in the other
                        // row.
                        device_config.ChannelXo[1, channel].LpParams = (uint[])device_config.ChannelXo[0, channel].LpParams.Clone();
                        device_config.ChannelXo[1, channel].HpParams = (uint[])device_config.ChannelXo[0, channel].HpParams.Clone();

                        // Both rows are sent for this channel, each with its row index and the
                        // channel index as a byte.
                        Message.MsgXo(0, (byte)channel, device_config.ChannelXo[0, channel]);
                        Message.MsgXo(1, (byte)channel, device_config.ChannelXo[1, channel]);
                    }
                    // The GUI is refreshed once, after all channels have been rewritten and sent.
                    Update_GUI(langpack);
                }
                else
                {
                    // On cancel, the Expert item is re-checked with its Checked handler detached,
                    // so reverting the radio choice does not run
                    // SettingsModeMenu_ExpertItem_Checked. The handler is attached again right
                    // after.
                    SettingsModeMenu_ExpertItem.Checked -= new RoutedEventHandler(SettingsModeMenu_ExpertItem_Checked);
                    SettingsModeMenu_ExpertItem.IsChecked = true;
                    SettingsModeMenu_ExpertItem.Checked += new RoutedEventHandler(SettingsModeMenu_ExpertItem_Checked);
                    Update_GUI(langpack);
                }
            }
        }

        /// <summary>
        /// Switch to expert mode.
        /// </summary>
        private void SettingsModeMenu_ExpertItem_Checked(object sender, RoutedEventArgs e)
        {
            // Only a change from mode 0 acts. Unlike the switch to standard mode, the crossovers
            // are left as they are.
            if (device_config.WorkingMode == 0)
            {
                device_config.WorkingMode = 1;
                Message.MsgWorkingMode(device_config.WorkingMode);
                Update_GUI(langpack);
            }
        }


        // CONFIGURE SETTINGS ROUTINES

        /// <summary>
        /// Enable the bass boost function.
        /// </summary>
        private void SettingsBassBoostMenu_EnabledItem_Checked(object sender, RoutedEventArgs e)
        {
            // The stored status, the status bar toggle and the device are updated together so all
            // three agree.
            device_config.BassBoostStatus = 1;
            MainStatusBar_BassBoostStatus.IsChecked = true;
            Message.MsgBassBoost(1);
        }

        /// <summary>
        /// Disable the bass boost function.
        /// </summary>
        private void SettingsBassBoostMenu_DisabledItem_Checked(object sender, RoutedEventArgs e)
        {
            // Mirrors the enable handler, with status 0 and the status bar unchecked.
            device_config.BassBoostStatus = 0;
            MainStatusBar_BassBoostStatus.IsChecked = false;
            Message.MsgBassBoost(0);
        }

        /// <summary>
        /// Open the bass boost settings window.
        /// </summary>
        private void SettingsBassBoostMenu_SettingsItem_Click(object sender, RoutedEventArgs e)
        {
            WndBassBoost wnd = new WndBassBoost(usbdev, device_config, langpack);
            wnd.Owner = this;
            bool? dialog;
            // The dialog result is not acted on; nothing is sent by this handler after the window
            // closes.
            dialog = wnd.ShowDialog();
            if (dialog == true)
            {
            }

        }

        /// <summary>
        /// Open the input settings window.
        /// </summary>
        private void SettingsMenu_InputConfigurationItem_Click(object sender, RoutedEventArgs e)
        {
            // This window gets no usbdev, and this handler sends nothing after it closes, whatever
            // the result.
            WndInputConfiguration wnd = new WndInputConfiguration(device_config, langpack);
            wnd.Owner = this;
            bool? dialog;
            dialog = wnd.ShowDialog();
            if (dialog == true)
            {
            }
        }

        /// <summary>
        /// Open the OEM settings window.
        /// </summary>
        private void SettingsMenu_ManufacturerItem_Click(object sender, RoutedEventArgs e)
        {
            WndManufacturer wnd = new WndManufacturer(usbdev, device_config, langpack);
            wnd.Owner = this;
            bool? dialog;
            dialog = wnd.ShowDialog();
            // On a true result, the seven current and voltage control values are sent from
            // device_config in the order MsgOemSettings takes them.
            if (dialog == true)
            {
                Message.MsgOemSettings(device_config.curr_control_enable, device_config.curr_average_time, device_config.curr_current_threshold, device_config.volt_control_enable, device_config.volt_average_time, device_config.volt_current_threshold, device_config.volt_voltage_threshold);
            }
        }


        // TEST AND TUNING ROUTINES

        /// <summary>
        /// Open the live monitor window.
        /// </summary>
        private void SettingsMenu_LiveMonitorItem_Click(object sender, RoutedEventArgs e)
        {
            WndLiveMonitor wnd = new WndLiveMonitor(usbdev, device_config);
            wnd.Owner = this;
            bool? dialog;
            // The live monitor runs modally, and its result is ignored.
            dialog = wnd.ShowDialog();
            if (dialog == true)
            {
            }
        }


        // DEVICE MENU ROUTINES

        /// <summary>
        /// Open the write device configuration window.
        /// </summary>
        private void SynchronizeMenu_WriteItem_Click(object sender, RoutedEventArgs e)
        {
            // The whole write is left to DeviceWrite; this handler adds no GUI refresh of its own.
            DeviceWrite();
        }

        /// <summary>
        /// Read APbit attached configuration.
        /// </summary>
        private void SynchronizeMenu_ReadItem_Click(object sender, RoutedEventArgs e)
        {
            // DeviceRead replaces the configuration before the redraw. The preset label is cleared
            // because only the preset load handlers below fill it with a preset name.
            DeviceRead();
            MainStatusBar_LoadItem.Text = String.Empty;
            Update_GUI(langpack);
        }

        /// <summary>
        /// Simulate an AP8 attached to the software.
        /// </summary>
        private void OfflineMenu_AP8Item_Checked(object sender, RoutedEventArgs e)
        {
            // OfflineDeviceConfig is called with the chosen model and the GUI is redrawn. The next
            // two handlers differ only in the model passed.
            OfflineDeviceConfig(Device.AP8);
            Update_GUI(langpack);
        }

        /// <summary>
        /// Simulate an AP4 attached to the software.
        /// </summary>
        private void OfflineMenu_AP4Item_Checked(object sender, RoutedEventArgs e)
        {
            OfflineDeviceConfig(Device.AP4);
            Update_GUI(langpack);
        }

        /// <summary>
        /// Simulate an AP5 attached to the software.
        /// </summary>
        private void OfflineMenu_AP5Item_Checked(object sender, RoutedEventArgs e)
        {
            OfflineDeviceConfig(Device.AP5);
            Update_GUI(langpack);
        }

        // Device update helper.

        /// <summary>
        /// Open the update firmware window.
        /// </summary>
        private void DeviceMenu_UpdateItem_Click(object sender, RoutedEventArgs e)
        {
            bool is_bootloader_temporary_needed;
            System.Windows.Forms.OpenFileDialog ope = new System.Windows.Forms.OpenFileDialog();
            // Only .bin2 files are offered. If the file dialog is cancelled nothing else happens,
            // so the busy state and ping are left untouched.
            ope.Filter = "APbit fw bin2 files (*.bin2)|*.bin2";
            ope.FilterIndex = 0;
            ope.RestoreDirectory = true;
            if (ope.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
				// The window is marked busy and the periodic ping stopped for the whole update.
				// Both are restored at the end of this block, whichever branch runs.
				SetBusyStatus(true, langpack.GetItem("08", "1006"));
                StopPing();
                is_bootloader_temporary_needed = false;
                // With RunningMode 1, the device is told to start its bootloader, and the flag
                // later makes DoWork call DeviceReset after a verified program. In any other mode,
                // no message is sent before the wait.
                if (usbdev.RunningMode == 1)
                {
                    is_bootloader_temporary_needed = true;
                    Message.MsgRunBootloader();
                }

                // WaitAll needs every handle in BootloaderEvents signalled within
                // NOTIFICATION_TIMEOUT_MS. A false result means the timeout passed first, and only
                // an error box is shown.
                if (WaitHandle.WaitAll(BootloaderEvents, NOTIFICATION_TIMEOUT_MS) == false)
                {
                    WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0301"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                    wnd.ShowDialog();
                }
                else
                {
                    // OpenBINFile must succeed before the progress window opens; a false result
                    // shows the file error text instead.
                    if (usbdev.OpenBINFile(ope.FileName) == true)
                    {
                        WndDeviceUpdate wnd = new WndDeviceUpdate();
                        wnd.Owner = this;
                        // The flashing steps run in wnd_progress_device_update_DoWork, which reads
                        // the bootloader flag and language pack from Argument by position 0 and 1,
                        // so this array's order must match.
                        wnd.DoWork += new WndDeviceUpdate.DoWorkEventHandler(wnd_progress_device_update_DoWork);
                        wnd.Argument = new object[] { is_bootloader_temporary_needed, langpack };
                        wnd.ShowDialog();
                        // ReturnCode 0 is the only success. The -1 and -2 codes from DoWork both
                        // fall to the same error text. Both success paths close the main window
                        // after the message and differ only in the text shown.
                        if (wnd.ReturnCode == 0)
                        {
                            if (!is_bootloader_temporary_needed)
                            {
                                WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "01"), langpack.GetItem("08", "0101"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_SUCCESS, true);
                                msgbox.ShowDialog();
                                Close();
                            }
                            else
                            {
                                WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "01"), langpack.GetItem("08", "0102"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_SUCCESS, true);
                                msgbox.ShowDialog();
                                Close();
                            }
                        }
                        else
                        {
                            WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0301"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                            msgbox.ShowDialog();
                        }
                    }
                    else
                    {
                        // This error box uses the file error text, distinct from the timeout and
                        // programming error text above.
                        WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0302"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, true);
                        msgbox.ShowDialog();
                    }
                }
                // Ping, the preset label and the busy state are restored after every branch inside
                // the file-selected block.
                StartPing();
                MainStatusBar_LoadItem.Text = String.Empty;
                SetBusyStatus(false, langpack.GetItem("08", "1001"));
            }
        }

        /// <summary>
        /// Handles progress window execution.
        /// </summary>
        private void wnd_progress_device_update_DoWork(WndDeviceUpdate sender, DoWorkEventArgs e)
        {
            // Argument is the two-element array built by DeviceMenu_UpdateItem_Click: element 0
            // holds the bootloader flag and element 1 the language pack.
            bool is_bootloader_temporary_needed = (bool)(((object[])sender.Argument)[0]);
            Language.LanguagePack langpack = (Language.LanguagePack)(((object[])sender.Argument)[1]);

            // ReturnCode starts at 0 and is overwritten only on a timeout: -1 when
            // WriteFlashEvents are not all signalled, -2 when ProgramVerifyEvents are not. Later
            // steps are skipped after either.
            sender.ReturnCode = 0;
            {
                // Progress is set to fixed steps of 0, 25, 50, 75 and 100 percent around the two
                // device operations, not measured from them.
                sender.SetProgress(0, langpack.GetItem("07", "0201"));
                Thread.Sleep(1000);
                // FlashProgram is followed by a wait on WriteFlashEvents. DeviceProgram starts
                // only once all of them are signalled within the timeout.
                usbdev.FlashProgram();
                sender.SetProgress(25, langpack.GetItem("07", "0201"));
                if (WaitHandle.WaitAll(WriteFlashEvents, NOTIFICATION_TIMEOUT_MS) == false)
                {
                    sender.ReturnCode = -1;
                }
                else
                {
                    sender.SetProgress(50, langpack.GetItem("07", "0202"));
                    usbdev.DeviceProgram();
                    Thread.Sleep(1000);
                    sender.SetProgress(75, langpack.GetItem("07", "0202"));
                    // ProgramVerifyEvents must all be signalled within NOTIFICATION_TIMEOUT_MS for
                    // the update to count as successful.
                    if (WaitHandle.WaitAll(ProgramVerifyEvents, NOTIFICATION_TIMEOUT_MS) == false)
                    {
                        sender.ReturnCode = -2;
                    }
                    else
                    {
                        sender.SetProgress(100, langpack.GetItem("07", "0202"));
                        // When the bootloader was started just for this update, the device is
                        // reset after a verified program; otherwise no reset is sent.
                        if (is_bootloader_temporary_needed)
                        {
                            sender.SetProgress(100, langpack.GetItem("07", "0203"));
                            usbdev.DeviceReset();
                        }
                        // A fixed one-second pause ends the successful path.
                        Thread.Sleep(1000); 
                    }
                }
                
            }
        }

        /// <summary>
        /// Write configuration to non-volatile memory.
        /// </summary>
        private void DeviceMenu_FinalizeItem_Click(object sender, RoutedEventArgs e)
        {            
            // Storing to non-volatile memory needs confirmation, and only an OK result continues.
            WndMessageBox msgboxwnd = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0205"), langpack.GetItem("99", "9902"), langpack.GetItem("99", "9903"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
            msgboxwnd.ShowDialog();
            if (msgboxwnd.MessageBoxResult == (int)MessageBoxResult.Ok)
            {
                SetBusyStatus(true, langpack.GetItem("08", "1010"));
                // A false result from MsgFinalize shows an error and leaves read_device_config
                // unchanged.
                if (Message.MsgFinalize() == false)
                {
                    WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0303"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                    wnd.ShowDialog();
                }
                else
                {
                    // After a successful store, read_device_config becomes a fresh copy of
                    // device_config, so the two match after the store.
                    read_device_config  = DeviceConfigurationCtrl.DeviceConfiguration.CreateCopyFrom(device_config);
                }
                SetBusyStatus(false, langpack.GetItem("08", "1001"));
            }
        }

        /// <summary>
		/// Reset to factory default.
		/// </summary>
		private void DeviceMenu_ResetFactoryDefaultItem_Click(object sender, RoutedEventArgs e)
        {
            // Factory reset needs confirmation, and only an OK result continues.
            WndMessageBox msgboxwnd = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0206"), langpack.GetItem("99", "9904"), langpack.GetItem("99", "9905"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
			msgboxwnd.ShowDialog();
			if (msgboxwnd.MessageBoxResult == (int)MessageBoxResult.Ok)
			{
				SetBusyStatus(true, langpack.GetItem("08", "1007"));
                // A false result from MsgResetFactoryDefault shows an error, and nothing is read
                // back.
                if(Message.MsgResetFactoryDefault() == false)
				{
					WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0304"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
					wnd.Owner = this;
					wnd.ShowDialog();
				}
				else
				{
					// On success, the wait cursor covers a fixed two-second pause. DeviceRead then
					// pulls the reset configuration before Update_GUI draws it, and finally source
					// 0 is sent.
					using (new WaitCursor())
					{
						Thread.Sleep(2000);
						DeviceRead();
						Update_GUI(langpack);
						Message.MsgSource(0);
					}
				}
				// The busy state is cleared whether the reset succeeded or failed.
				SetBusyStatus(false, langpack.GetItem("08", "1001"));
			}
		}

        // Load presets.

        /// <summary>
        /// Load hardware preset #1.
        /// </summary>
        private void LoadPresetMenu_Preset1_Click(object sender, RoutedEventArgs e)
        {
            // Preset numbers sent to the device run from 1 to 7, while HardwarePresets is indexed
            // from 0, so preset 1 uses index 0 and preset 7 uses index 6. DeviceRead runs first,
            // so the label name comes from the configuration just read.
            if (Message.MsgLoadHwPreset(1) == true)
            {
                DeviceRead();
                MainStatusBar_LoadItem.Text = "HW.PR.1 - " + device_config.HardwarePresets[0].PresetName;
                Update_GUI(langpack);
            }
            else
            {
                // A false result from MsgLoadHwPreset leaves device_config and the label as they
                // were and shows an error.
                WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0305"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd.ShowDialog();
            }
        }

        /// <summary>
        /// Load hardware preset #2.
        /// </summary>
        private void LoadPresetMenu_Preset2_Click(object sender, RoutedEventArgs e)
        {
            // Same steps as preset 1, with number 2 and index 1.
            if (Message.MsgLoadHwPreset(2) == true)
            {
                DeviceRead();
                MainStatusBar_LoadItem.Text = "HW.PR.2 - " + device_config.HardwarePresets[1].PresetName;
                Update_GUI(langpack);
            }
            else
            {
                WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0305"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd.ShowDialog();
            }
        }

        /// <summary>
        /// Load hardware preset #3.
        /// </summary>
        private void LoadPresetMenu_Preset3_Click(object sender, RoutedEventArgs e)
        {
            // Same steps, with number 3 read back from HardwarePresets[2].
            if (Message.MsgLoadHwPreset(3) == true)
            {
                DeviceRead();
                MainStatusBar_LoadItem.Text = "HW.PR.3 - " + device_config.HardwarePresets[2].PresetName;
                Update_GUI(langpack);
            }
            else
            {
                WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0305"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd.ShowDialog();
            }
        }

        /// <summary>
        /// Load hardware preset #4.
        /// </summary>
        private void LoadPresetMenu_Preset4_Click(object sender, RoutedEventArgs e)
        {
            // Same steps, with number 4 and index 3.
            if (Message.MsgLoadHwPreset(4) == true)
            {
                DeviceRead();
                MainStatusBar_LoadItem.Text = "HW.PR.4 - " + device_config.HardwarePresets[3].PresetName;                
                Update_GUI(langpack);
            }
            else
            {
                WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0305"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd.ShowDialog();
            }
        }

        /// <summary>
        /// Load hardware preset #5.
        /// </summary>
        private void LoadPresetMenu_Preset5_Click(object sender, RoutedEventArgs e)
        {
            // Same steps, with number 5 and index 4.
            if (Message.MsgLoadHwPreset(5) == true)
            {
                DeviceRead();
                MainStatusBar_LoadItem.Text = "HW.PR.5 - " + device_config.HardwarePresets[4].PresetName;
                Update_GUI(langpack);
            }
            else
            {
                WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0305"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd.ShowDialog();
            }
        }

        /// <summary>
        /// Load hardware preset #6.
        /// </summary>
        private void LoadPresetMenu_Preset6_Click(object sender, RoutedEventArgs e)
        {
            // Same steps, with number 6 and index 5.
            if (Message.MsgLoadHwPreset(6) == true)
            {
                DeviceRead();
                MainStatusBar_LoadItem.Text = "HW.PR.6 - " + device_config.HardwarePresets[5].PresetName;
                Update_GUI(langpack);
            }
            else
            {
                WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0305"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd.ShowDialog();
            }
        }

        /// <summary>
        /// Load hardware preset #7.
        /// </summary>
        private void LoadPresetMenu_Preset7_Click(object sender, RoutedEventArgs e)
        {
            // Same steps, with number 7 and index 6, the last preset these handlers cover.
            if (Message.MsgLoadHwPreset(7) == true)
            {
                DeviceRead();
                MainStatusBar_LoadItem.Text = "HW.PR.7 - " + device_config.HardwarePresets[6].PresetName;
                Update_GUI(langpack);
            }
            else
            {
                WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "03"), langpack.GetItem("08", "0305"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd.ShowDialog();
            }
        }


        // HELP IN MENU ROUTINES

        /// <summary>
        /// Open the about window.
        /// </summary>
        private void HelpMenu_AboutItem_Click(object sender, RoutedEventArgs e)
        {
            WndAbout wnd = new WndAbout(langpack);
            wnd.Owner = this;
            bool? dialog;
            // The about window's result is ignored.
            dialog = wnd.ShowDialog();
            if (dialog == true)
            {
            }
        }

        /// <summary>
        /// Open the diagnostic window or diagnostic file.
        /// </summary>
        private void HelpMenu_DiagnosticItem_Click(object sender, RoutedEventArgs e)
        {
            // The window is always built, but it is shown only when xml_config.manufacturer equals
            // PASSWORD. Otherwise GetDiagnostics runs without the window being shown, and a
            // success message follows.
            WndDiagnostic wnd = new WndDiagnostic(device_config, langpack);
            wnd.Owner = this;
            // Password show to check other error records
            if (xml_config.manufacturer == PASSWORD)
            {
                bool? dialog;
                dialog = wnd.ShowDialog();
                if (dialog == true)
                {
                }
            }
            else
            {
                wnd.GetDiagnostics();
                WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "06"), langpack.GetItem("08", "0601"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_SUCCESS, false);
                msgbox.ShowDialog();
            }
        }

        /// <summary>
        /// Search online for software updates.
        /// </summary>
        private void HelpMenu_CheckForUpdatesItem_Click(object sender, RoutedEventArgs e)
        {
            string brand;
            string version;
            string firmware;
            int check_update_ret;

            // An identifier string is picked per device model, empty for any other model. The same
            // mapping is repeated in both help-mode click handlers below.
            switch (device_config.DeviceModel)
            {
                case Device.AP8:
                    brand = "66755000"; break;
                case Device.AP5:
                    brand = "66755010"; break;
                case Device.AP4:
                    brand = "66755020"; break;
                default:
                    brand = String.Empty; break;
            }
            Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            version = ver.Major.ToString() + "." + ver.Minor.ToString() + "." + ver.Build.ToString() + "." + ver.Revision.ToString();
            // Firmware is filled in only when usbdev is non-null, reports an attached device, and
            // its CUSTOMIZATION is not the single value tested below. Every other case sends an
            // empty string.
            if (usbdev == null)
            {
                firmware = String.Empty;
            }
            else
            {
                if (usbdev.IsDeviceAttached == true)
                {
                    if (usbdev.CUSTOMIZATION == AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                    {
                        firmware = String.Empty;
                    }
                    else
                    {
                        firmware = usbdev.FirmwareVersion;
                    }
                }
                else
                {
                    firmware = String.Empty;
                }
            }
            // CheckUpdate receives the model identifier, the application version and the firmware
            // string; all but the version may be empty.
            check_update_ret = WebClient.CheckUpdate(brand, version, firmware);
            // Result 1 shows nothing, and result 0 shows one error text. Any other value shows a
            // second error text, the same one the help handlers use when OpenHelp fails.
            switch (check_update_ret)
            {
                case 0:
                    {
                        WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "08"), langpack.GetItem("08", "0801"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                        wnd.ShowDialog();
                        break;
                    }
                case 1:
                    {
                        break;
                    }
                default:
                    {
                        WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                        wnd.ShowDialog();
                        break;
                    }
            }
        }

        /// <summary>
        /// Enable or disable the check for updates on startup flag.
        /// </summary>
        private void HelpMenu_CheckForUpdatesOnStartupItem_Click(object sender, RoutedEventArgs e)
        {
            // The path is APPLICATION_DATA followed by a fixed subfolder and config.xml.
            string file_path = APPLICATION_DATA + "\\Qualenia\\AP bit\\config.xml";
            string enable;
            // The item's IsChecked state at click time picks "yes" or "no", and that value is
            // written to the file.
            if (((MenuItem)sender).IsChecked)
            {
                enable = "yes";
            }
            else
            {
                enable = "no";
            }
            WriteCheckForUpdatesOnStartupValue(file_path, enable);
        }

        /// <summary>
        /// Show the help mode highlights.
        /// </summary>
        public void SetHelpMode(bool status)
        {
            // The flag is stored first so Window_PreviewKeyDown sees it. The window's own help
            // layout and the five child controls then get the same status.
            this.help_mode = status;
            HelpMode(status);
            LevelsItem.HelpMode(status);
            DraggingEqualizerItem.HelpMode(status);
            CarConfigItem.HelpMode(status);
            ChannelsListItem.HelpMode(status);
            FilterSettingsItem.HelpMode(status);
        }

        /// <summary>
        /// Handle keyboard pressing.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape only leaves help mode when it is on; it never turns help mode on, and other
            // keys are ignored.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                if (help_mode)
                {
                    SetHelpMode(false);
                }
            }
        }

        /// <summary>
        /// Setup help mode interface.
        /// </summary>
        /// <param name="status"></param>
        private void HelpMode(bool status)
        {
            // Entering help mode shows the highlight overlay and replaces each main menu header
            // with its help-mode twin; leaving reverses each step. usbdev must be non-null here
            // because RunningMode is read to choose between the offline and device headers.
            if (status)
            {
                HelpHighlights.Opacity = LEAVE_HELP_OPACITY;
                HelpHighlights.Visibility = Visibility.Visible;

                MainMenu_FileItem.Visibility = Visibility.Collapsed;
                MainMenu_MemoriesItem.Visibility = Visibility.Collapsed;
                MainMenu_SettingsItem.Visibility = Visibility.Collapsed;
                // RunningMode 0 swaps the offline header; any other mode swaps the device header
                // instead. The same test is repeated for each swap so the pair always matches.
                if (usbdev.RunningMode == 0)
                {
                    MainMenu_OfflineItem.Visibility = Visibility.Collapsed;
                }
                else
                {
                    MainMenu_DeviceItem.Visibility = Visibility.Collapsed;
                }
                MainMenu_HelpItem.Visibility = Visibility.Collapsed;

                MainMenu_HelpModeFileItem.Visibility = Visibility.Visible;
                MainMenu_HelpModeMemoriesItem.Visibility = Visibility.Visible;
                MainMenu_HelpModeSettingsItem.Visibility = Visibility.Visible;
                if (usbdev.RunningMode == 0)
                {
                    MainMenu_HelpModeOfflineItem.Visibility = Visibility.Visible;
                }
                else
                {
                    MainMenu_HelpModeDeviceItem.Visibility = Visibility.Visible;
                }
                MainMenu_HelpModeHelpItem.Visibility = Visibility.Visible;
            }
            else
            {
                // Opacity is reset to LEAVE_HELP_OPACITY, and the overlay is hidden rather than
                // collapsed, so it keeps its layout space.
                HelpHighlights.Opacity = LEAVE_HELP_OPACITY;
                HelpHighlights.Visibility = Visibility.Hidden;

                MainMenu_FileItem.Visibility = Visibility.Visible;
                MainMenu_MemoriesItem.Visibility = Visibility.Visible;
                MainMenu_SettingsItem.Visibility = Visibility.Visible;
                if (usbdev.RunningMode == 0)
                {
                    MainMenu_OfflineItem.Visibility = Visibility.Visible;
                }
                else
                {
                    MainMenu_DeviceItem.Visibility = Visibility.Visible;
                }
                MainMenu_HelpItem.Visibility = Visibility.Visible;
                
                MainMenu_HelpModeFileItem.Visibility = Visibility.Collapsed;
                MainMenu_HelpModeMemoriesItem.Visibility = Visibility.Collapsed;
                MainMenu_HelpModeSettingsItem.Visibility = Visibility.Collapsed;
                if (usbdev.RunningMode == 0)
                {
                    MainMenu_HelpModeOfflineItem.Visibility = Visibility.Collapsed;
                }
                else
                {
                    MainMenu_HelpModeDeviceItem.Visibility = Visibility.Collapsed;
                }
                MainMenu_HelpModeHelpItem.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Mouse enter color change handling.
        /// </summary>
        private void MainMenuHelpModeItem_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // A new red brush is created on each enter with ENTER_HELP_OPACITY. The leave handler
            // below does the same with LEAVE_HELP_OPACITY, so hovering only changes opacity.
            SolidColorBrush mybrush = new SolidColorBrush(Colors.Red);
            mybrush.Opacity = ENTER_HELP_OPACITY;
            ((MenuItem)sender).Background = mybrush;
        }

        /// <summary>
        /// Mouse leave color change handling.
        /// </summary>
        private void MainMenuHelpModeItem_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SolidColorBrush mybrush = new SolidColorBrush(Colors.Red);
            mybrush.Opacity = LEAVE_HELP_OPACITY;
            ((MenuItem)sender).Background = mybrush;
        }

        /// <summary>
        /// Open the online help.
        /// </summary>
        private void MainMenu_HelpModeHelpItem_PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            int return_code;
            string brand;
            // The help page is chosen from the model identifier, the language pack code and a
            // fixed page identifier that differs between this handler and the device one below.
            switch (device_config.DeviceModel)
            {
                case Device.AP8:
                    brand = "66755000"; break;
                case Device.AP5:
                    brand = "66755010"; break;
                case Device.AP4:
                    brand = "66755020"; break;
                default:
                    brand = String.Empty; break;
            }
            string language = langpack.Code;
            return_code = WebClient.OpenHelp(brand, language, "0000000000000105");
            
            // Any nonzero code shows an error. Help mode is then turned off whether or not the
            // page opened.
            if(return_code != 0)
            {
                WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd.ShowDialog();
            }
            SetHelpMode(false);
        }

        /// <summary>
        /// Open the online help.
        /// </summary>
        private void MainMenu_HelpModeDeviceItem_PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            int return_code;
            string brand;
            switch (device_config.DeviceModel)
            {
                case Device.AP8:
                    brand = "66755000"; break;
                case Device.AP5:
                    brand = "66755010"; break;
                case Device.AP4:
                    brand = "66755020"; break;
                default:
                    brand = String.Empty; break;
            }
            string language = langpack.Code;
            // Same as the help item handler except for the page identifier passed.
            return_code = WebClient.OpenHelp(brand, language, "0000000000000104");

            if (return_code != 0)
            {
                WndMessageBox wnd = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                wnd.ShowDialog();
            }
            // As in the help item handler, help mode always ends after the click.
            SetHelpMode(false);
        }
    }
}
