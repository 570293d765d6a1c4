/*
 * Handles the main window's events from the panel controls, the USB device, and the File,
 * Memories, Settings and status-bar menus. Each handler edits the shared device_config, whose
 * per-preset arrays are indexed by device_config.Preset. It then pushes the change to the device
 * through Message calls or DeviceWrite, and refreshes the panels through LoadSettings,
 * LoadDLSettings or Update_GUI. Delay steps are range-checked before anything is stored, so a
 * rejected step leaves the configuration untouched. Setup files are whole DeviceConfiguration
 * objects read and written with BinaryFormatter. Loading one either replaces device_config,
 * keeping the current HardwarePresets, or copies one memory of the file into one memory of the
 * device.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using USBCommLib;
using DeviceConfigurationCtrl;
using WaitCursorCtrl;
using Language;
using LevelsCtrl;
using FilterSettingsCtrl;
using DraggingEqualizerCtrl;


namespace DspAmp
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Delay Dragging Event
        /// <summary>
        /// Moves a delay by one step when the user drags in the filter settings panel. Type 1 moves
        /// the fine delay of every selected channel. Any other type moves the absolute delay of the
        /// current channel and recomputes every active channel's relative delay. Both paths
        /// validate first and only then write. Afterwards each active output's combined delay is
        /// re-encoded and sent to the device.
        /// </summary>
        private void FilterSettingsItem_DelayEvent(object sender, DelayEventArgs e)
        {
            // Only the sign of e.Delay matters, so every event is a single step. A positive delay
            // gives +1, and zero or a negative delay gives -1.
            int incr = 0;
            if (e.Delay > 0)
            {
                incr = 1;
            }
            else
            {
                incr = -1;
            }
            Defines.WORD32 data;

            // Fine-delay path. It works on the channels ticked in the channel list, not on
            // device_config.Channel.
            if (e.Type == 1)
            {
                int error = -1;
                // Holds each channel's combined delay in quarter units: relative delay times 4
                // plus the stepped fine delay. The slot is indexed by physical output index.
                int[] fdr = new int[ChannelsListItem.ChannelSelection.Length];
                // This first pass only validates. The first selected channel whose combined value
                // falls outside 0..0x02D0 (720) is recorded and the loop stops. This lets the
                // whole step be rejected before any channel is changed. Example: relative 3, fine
                // 2, incr +1 gives 3*4+3 = 15, which is accepted. Relative 180, fine 0, incr +1
                // gives 721, which is rejected.
                for (int row = 0; row < ChannelsListItem.ChannelSelection.Length; row++)
                {
                    if (ChannelsListItem.ChannelSelection[row] > 0)
                    {
                        int i = device_config.DeviceIO.GetPhysicalIndex(row);
                        fdr[i] = device_config.ChannelDl[device_config.Preset, i].RelativeDelay * 4 + (device_config.ChannelDl[device_config.Preset, i].FineDelaySettings + incr);

                        if (fdr[i] < 0 || fdr[i] > 0x02D0)
                        {
                            error = i;
                            break;
                        }
                    }
                }

                // Second pass, reached only when every selected channel passed. The same step is
                // applied to all of them, so selected channels never end up stepped unevenly.
                if (error == -1)
                {
                    for (int row = 0; row < ChannelsListItem.ChannelSelection.Length; row++)
                    {
                        if (ChannelsListItem.ChannelSelection[row] > 0)
                        {
                            int i = device_config.DeviceIO.GetPhysicalIndex(row);
                            device_config.ChannelDl[device_config.Preset, i].FineDelaySettings += (short)incr;
                            // In a bridged pair the partner at i+1 mirrors the master's fine
                            // delay. Only the channel marked CanBridge == 1 is treated as the
                            // master here.
                            if (device_config.DeviceIO.OutChannels[i].Bridged && device_config.DeviceIO.OutChannels[i].CanBridge == 1)
                            {
                                device_config.ChannelDl[device_config.Preset, i + 1].FineDelaySettings = device_config.ChannelDl[device_config.Preset, i].FineDelaySettings;
                            }

                            // Flags the channel in the list whenever it carries a non-zero fine
                            // offset, and clears the flag when the offset returns to zero.
                            if (device_config.ChannelDl[device_config.Preset, i].FineDelaySettings != 0)
                            {
                                ChannelsListItem.SetFdsChannel(i, true);
                            }
                            else
                            {
                                ChannelsListItem.SetFdsChannel(i, false);
                            }
                        }
                    }
                }
                else
                {
                    // The warning text depends on whether the rejected channel went below zero or
                    // above the upper bound. The method then returns without touching the device.
                    if (fdr[error] < 0)
                    {
                        WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0201"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                        msgbox.ShowDialog();
                    }
                    else if (fdr[error] > 0x02D0)
                    {
                        WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0202"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                        msgbox.Owner = this;
                        msgbox.ShowDialog();
                    }
                    return;
                }
            }
            else
            {
                // Absolute-delay path for the current channel. A step that would leave the 0..180
                // range is ignored silently, with no message.
                int absdelay = device_config.ChannelDl[device_config.Preset, device_config.Channel].AbsoluteDelay + incr;
                if (absdelay < 0 || absdelay > 180)
                {
                    return;
                }
                
                // Finds the largest absolute delay among active outputs. An output is active when
                // it is enabled and its ChannelType is neither 0x00 nor 0xFF. The current channel,
                // and its bridge partner at Channel+1, count with the stepped value. max starts at
                // 0, so with no active outputs it stays 0.
                int max = 0;
                for (int j = 0; j < DeviceConfiguration.NUM_OUTPUTS; j++)
                {
                    if (device_config.DeviceIO.OutChannels[j].Enabled && device_config.DeviceIO.OutChannels[j].ChannelType != 0x00 && device_config.DeviceIO.OutChannels[j].ChannelType != 0xFF)
                    {
                        int channel_tmpval;
                        if (j == device_config.Channel || (j == device_config.Channel + 1 && device_config.DeviceIO.OutChannels[device_config.Channel].Bridged && device_config.DeviceIO.OutChannels[device_config.Channel].CanBridge == 1))
                        {
                            channel_tmpval = device_config.ChannelDl[device_config.Preset, j].AbsoluteDelay + incr;
                        }
                        else
                        {
                            channel_tmpval = device_config.ChannelDl[device_config.Preset, j].AbsoluteDelay;
                        }

                        if (max < channel_tmpval)
                        {
                            max = channel_tmpval;
                        }
                    }
                }

                // Validation pass. Each active channel's relative delay would become max minus its
                // own (possibly stepped) absolute delay. Combined with its fine delay in quarter
                // units, that value must stay within 0..720. Example: abs 10 and 4, stepping the 4
                // to 5 gives max 10 and relatives 0 and 5. A channel with relative 5 and fine -25
                // would give -5 and block the step.
                bool error = false;
                for (int j = 0; j < DeviceConfiguration.NUM_OUTPUTS; j++)
                {
                    if (device_config.DeviceIO.OutChannels[j].Enabled && device_config.DeviceIO.OutChannels[j].ChannelType != 0x00 && device_config.DeviceIO.OutChannels[j].ChannelType != 0xFF)
                    {
                        int channel_tmpval;
                        if (j == device_config.Channel || (j == device_config.Channel + 1 && device_config.DeviceIO.OutChannels[device_config.Channel].Bridged && device_config.DeviceIO.OutChannels[device_config.Channel].CanBridge == 1))
                        {
                            channel_tmpval = max - (device_config.ChannelDl[device_config.Preset, j].AbsoluteDelay + incr);
                        }
                        else
                        {
                            channel_tmpval = max - device_config.ChannelDl[device_config.Preset, j].AbsoluteDelay;
                        }

                        int fd_ch_tmpval = channel_tmpval * 4 + device_config.ChannelDl[device_config.Preset, j].FineDelaySettings;
                        if (fd_ch_tmpval < 0 || fd_ch_tmpval > 720)
                        {
                            error = true;
                            break;
                        }
                    }
                }

                // Only now is the stepped absolute delay stored. The bridge partner is set to the
                // same value.
                if (!error)
                {
                    device_config.ChannelDl[device_config.Preset, device_config.Channel].AbsoluteDelay += incr;

                    if (device_config.DeviceIO.OutChannels[device_config.Channel].Bridged && device_config.DeviceIO.OutChannels[device_config.Channel].CanBridge == 1)
                    {
                        device_config.ChannelDl[device_config.Preset, device_config.Channel + 1].AbsoluteDelay = device_config.ChannelDl[device_config.Preset, device_config.Channel].AbsoluteDelay;
                    }

                    // Relative delays are rebuilt from the new maximum, so the channel with the
                    // largest absolute delay always ends up with relative delay 0.
                    for (int j = 0; j < DeviceConfiguration.NUM_OUTPUTS; j++)
                    {
                        if (device_config.DeviceIO.OutChannels[j].Enabled && device_config.DeviceIO.OutChannels[j].ChannelType != 0x00 && device_config.DeviceIO.OutChannels[j].ChannelType != 0xFF)
                        {                         
                            device_config.ChannelDl[device_config.Preset, j].RelativeDelay = max - device_config.ChannelDl[device_config.Preset, j].AbsoluteDelay;
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            // Both paths meet here. The panel is reloaded from device_config before the encoded
            // delays are sent.
            FilterSettingsItem.LoadDLSettings(device_config);

            data = new Defines.WORD32();
            for (int i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
            {
                if (device_config.DeviceIO.OutChannels[i].Enabled && device_config.DeviceIO.OutChannels[i].ChannelType != 0x00 && device_config.DeviceIO.OutChannels[i].ChannelType != 0xFF)
                {
                    // The combined delay in quarter units (relative*4 + fine) is converted with
                    // Utils.Float2UInt_32 and stored in Delay, which MsgDl then carries to the
                    // device for that preset and output.
                    int fdmp = device_config.ChannelDl[device_config.Preset, i].RelativeDelay * 4 + device_config.ChannelDl[device_config.Preset, i].FineDelaySettings;
                    data.uval = Utils.Float2UInt_32(15, 17, fdmp);
                    device_config.ChannelDl[device_config.Preset, i].Delay = data.uval;
                    Message.MsgDl(device_config.Preset, (byte)i, device_config.ChannelDl[device_config.Preset, i]);

                    // For a bridged master, every delay field is copied to the partner at i+1 and
                    // sent as well. This keeps the pair identical on the device even when only the
                    // master was stepped.
                    if(device_config.DeviceIO.OutChannels[i].Bridged && device_config.DeviceIO.OutChannels[i].CanBridge == 1)
                    {
                        device_config.ChannelDl[device_config.Preset, i + 1].AbsoluteDelay = device_config.ChannelDl[device_config.Preset, i].AbsoluteDelay;
                        device_config.ChannelDl[device_config.Preset, i + 1].RelativeDelay = device_config.ChannelDl[device_config.Preset, i].RelativeDelay;
                        device_config.ChannelDl[device_config.Preset, i + 1].FineDelaySettings = device_config.ChannelDl[device_config.Preset, i].FineDelaySettings;
                        device_config.ChannelDl[device_config.Preset, i + 1].Delay = device_config.ChannelDl[device_config.Preset, i].Delay;
                        Message.MsgDl(device_config.Preset, (byte)(i + 1), device_config.ChannelDl[device_config.Preset, i + 1]);
                    }
                }
            }
        }
        #endregion

        #region Preset Dragging Event
        /// <summary>
        /// Switches the active preset from the levels panel. The busy status is shown while the
        /// channel list, car configuration and selection graphics are reloaded for the new preset.
        /// The device is told about the change last.
        /// </summary>
        private void LevelsItem_PresetEvent(object value, CheckEventArgs param)
        {
            SetBusyStatus(true, langpack.GetItem("08", "1002"));
            device_config.Preset = (byte)param.Index;

            // Re-selects the current channel so the channel-dependent panels read the new preset's
            // ChannelDl entries, which are indexed by device_config.Preset.
            OnChannelSelection(device_config.Channel, 0);
            ChannelsListItem.LoadSettings(device_config);
            CarConfigItem.LoadSettings(device_config);
            RefreshSelectionGraphics();
            Message.MsgPreset(device_config.Preset);
            SetBusyStatus(false, langpack.GetItem("08", "1001"));
        }
        #endregion

        #region Source Dragging Event
        /// <summary>
        /// Switches the input source from the levels panel and sends it to the device.
        /// </summary>
        private void LevelsItem_SourceEvent(object value, CheckEventArgs param)
        {
            SetBusyStatus(true, langpack.GetItem("08", "1002"));
            device_config.Source = (byte)param.Index;

            // Source 1 turns off the sensitivity menu item and the input-level fine control. Every
            // other source turns them back on.
            if (device_config.Source == 1)
            {
                this.SettingsMenu_SensitivityItem.IsEnabled = false;
                this.MainStatusBar_InputLevelFineSettings.IsEnabled = false;
            }
            else
            {
                this.SettingsMenu_SensitivityItem.IsEnabled = true;
                this.MainStatusBar_InputLevelFineSettings.IsEnabled = true;
            }

            Message.MsgSource(device_config.Source);

            // For the INSTYLE_AG customization the preset is left as it is. Otherwise the source's
            // preferential preset is applied, but only when it is 0 or 1. Any other stored value
            // leaves the current preset unchanged.
            if (usbdev.CUSTOMIZATION == AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
            {
            }
            else
            {
                if (device_config.preferential_presets[device_config.Source] == 0 || device_config.preferential_presets[device_config.Source] == 1)
                {
                    device_config.Preset = device_config.preferential_presets[device_config.Source];
                    // When the preset changes with the source, the preset check in the levels
                    // panel and the channel-dependent panels are refreshed, just as when the
                    // preset is chosen directly.
                    LevelsItem.SetPresetCheck(device_config);
                    OnChannelSelection(device_config.Channel, 0);
                    RefreshSelectionGraphics();
                    ChannelsListItem.LoadSettings(device_config);
                    CarConfigItem.LoadSettings(device_config);
                }
            }
            SetBusyStatus(false, langpack.GetItem("08", "1001"));
        }
        #endregion

        #region Reference Position Dragging Event
        /// <summary>
        /// Stores the new delay reference position for the current preset and sends it to the
        /// device straight away. The user's answer to the following prompt does not undo this.
        /// </summary>
        private void CarConfigItem_ReferencePositionChanged(object sender, CarConfigCtrl.ObjEventArgs e)
        {
            device_config.DelayReferencePosition[device_config.Preset] = Convert.ToByte(e.value);
            Message.MsgDelayReferencePosition(device_config.Preset, device_config.DelayReferencePosition[device_config.Preset]);
            // Asks whether to reset the delays. Only an Ok answer resets them for the current
            // preset, reloads the delay panel and sends the reset delay of each active output.
            WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0203"), langpack.GetItem("99", "9902"), langpack.GetItem("99", "9903"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
            msgbox.ShowDialog();
            if (msgbox.MessageBoxResult == (int)MessageBoxResult.Ok)
            {
                device_config.ResetDelays(device_config.Preset);
                FilterSettingsItem.LoadDLSettings(device_config);
                for (int i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                {
                    if (device_config.DeviceIO.OutChannels[i].Enabled && device_config.DeviceIO.OutChannels[i].ChannelType != 0x00 && device_config.DeviceIO.OutChannels[i].ChannelType != 0xFF)
                    {
                        Message.MsgDl(device_config.Preset, (byte)i, device_config.ChannelDl[device_config.Preset, i]);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Records that the device status changed. A positive status code also closes all open
        /// windows, while zero or a negative code only sets the flag.
        /// </summary>
        private void usbdev_OnDeviceStatusChanged(object value, DeviceStatusEventArgs param)
        {
            DeviceStatusChanged = true;

            if (param.StatusCode > 0)
            {
                CloseAllWindows();
            }
        }

        private void usbdev_OnMessageReceived(object sender, MessageReceivedEventArgs message)
        {           
        }

        /// <summary>
        /// Dispatches on the first byte of the notification. Each bootloader reply sets the first
        /// wait handle of its event array, releasing whatever waits on it elsewhere in the class.
        /// The delay-update and DSP-reset notifications and any unknown code cause no action.
        /// </summary>
        private void usbdev_OnNewNotification(object sender, NewNotificationEventArgs notification)
        {
            switch (notification.Notification[0])
            {
                case (byte)Defines.BL_Commands.CMD_BL_ERASEFLASH:
                    BootloaderEvents[0].Set();
                    break;
                case (byte)Defines.BL_Commands.CMD_BL_PROGRAMVERIFY:
                    ProgramVerifyEvents[0].Set();
                    break;
                case (byte)Defines.BL_Commands.CMD_BL_WRITE_FLASH:
                    WriteFlashEvents[0].Set();
                    break;
                case (byte)Defines.BL_Commands.CMD_BL_START_APP:
                    DeviceResetEvents[0].Set();
                    break;
                case (byte)Defines.Notifications.NOT_DL_DELAY_UPDATE:
                    break;
                case (byte)Defines.Notifications.NOT_MX_DSP_RESET:
                    break;
            }
        }

        /// <summary>
        /// Maps the USB state to an int: 0 when no device is attached, 1 or 2 for running mode 1 or
        /// 2, and -1 for an attached device in any other running mode.
        /// </summary>
        private int USBStatusChecker()
        {
            int status;
            if (usbdev.IsDeviceAttached)
            {
                if (usbdev.RunningMode == 1)
                {
                    status = 1;
                }
                else if (usbdev.RunningMode == 2)
                {
                    status = 2;
                }
                else
                {
                    status = -1;
                }
            }
            else
            {
                status = 0;
            }

            return status;
        }


        #region Files Menu
        /// <summary>
        /// Handles the File menu Load Settings option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileMenu_LoadItem_Click(object sender, RoutedEventArgs e)
        {
            // Loads a complete setup file and makes it the current configuration. A file that
            // cannot be read is reported. A file for a different device model is refused. A file
            // from another application version is still loaded, and the version warning is shown
            // afterwards.
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();

            dlg.Filter = "APbit setup files (*.aps)|*.aps";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;

            DeviceConfiguration tmp_device_config;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SetBusyStatus(true, langpack.GetItem("08", "1003"));
                System.IO.Stream openFileStream = System.IO.File.Open(dlg.FileName, System.IO.FileMode.Open);
                // SetupFileBinder decides which types the deserializer may bind to. Any exception
                // during deserialization, including a wrong cast, turns into a null configuration
                // and the generic read error.
                BinaryFormatter deserializer = new BinaryFormatter { Binder = new SetupFileBinder() };
                bool error = false, version_mismatch = false, device_mismatch = false;

                try
                {
                    tmp_device_config = ((DeviceConfiguration)deserializer.Deserialize(openFileStream));
                }
                catch
                {
                    tmp_device_config = null;
                }
                openFileStream.Close();

                System.Version applicationVersion = Assembly.GetEntryAssembly().GetName().Version;
                if (tmp_device_config != null)
                {
                    // The model check is skipped when usbdev.RunningMode is 0, so in that mode a
                    // file of any model is accepted.
                    if (tmp_device_config.DeviceModel == device_config.DeviceModel || (usbdev.RunningMode == 0))
                    {
                        // A file stamped with this application's major and minor version, or with
                        // 100/100, loads without warning. Any other version sets version_mismatch
                        // but does not stop the load.
                        if (tmp_device_config.SoftwareVersion[0] == applicationVersion.Major && tmp_device_config.SoftwareVersion[1] == applicationVersion.Minor)
                        {
                            // file created with the same application
                        }
                        else if(tmp_device_config.SoftwareVersion[0] == 100 && tmp_device_config.SoftwareVersion[1] == 100)
                        {
                        }
                        else
                        {
                            version_mismatch = true;
                        }

                        // The hardware presets always come from the current configuration, not
                        // from the file, and survive the replacement.
                        tmp_device_config.HardwarePresets = device_config.HardwarePresets;
                        device_config = tmp_device_config;

                        // Re-stamps the loaded configuration with the running version, so a later
                        // save records this application's version.
                        device_config.SoftwareVersion[0] = applicationVersion.Major;
                        device_config.SoftwareVersion[1] = applicationVersion.Minor;

                        // Writes the whole configuration and then the source to the device only
                        // when one is attached. Without a device only the window is updated.
                        if (usbdev.IsDeviceAttached)
                        {
                            DeviceWrite();
                            Message.MsgSource(device_config.Source);
                        }

                        MainStatusBar_LoadItem.Text = dlg.FileName;

                        Update_GUI(langpack);
                    }
                    else
                    {
                        device_mismatch = true;
                    }
                }
                else
                {
                    error = true;
                }

                // Only one warning is shown, in the order read error, then model mismatch, then
                // version mismatch.
                if (error)
                {
                    WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0208"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                    msgbox.ShowDialog();
                }
                else
                {
                    if (device_mismatch)
                    {
                        WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0211"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                        msgbox.ShowDialog();
                    }
                    else
                    {
                        if (version_mismatch)
                        {
                            WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0212"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                            msgbox.ShowDialog();
                        }
                    }
                }
                SetBusyStatus(false, langpack.GetItem("08", "1001"));
            }
        }

        /// <summary>
        /// Handles the Files menu Save Settings option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileMenu_SaveItem_Click(object sender, RoutedEventArgs e)
        {
            // Saves the complete device_config, including HardwarePresets and the version stamp,
            // as a setup file with BinaryFormatter.
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();

            dlg.Filter = "APbit setup files (*.aps)|*.aps";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SetBusyStatus(true, langpack.GetItem("08", "1004"));
                // FileMode.Create overwrites an existing file of the same name.
                System.IO.Stream openFileStream = System.IO.File.Open(dlg.FileName, System.IO.FileMode.Create);
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(openFileStream, device_config);
                openFileStream.Close();
                SetBusyStatus(false, langpack.GetItem("08", "1001"));
            }
        }

        private void FileMenu_MoreSetupFilesItem_Click(object sender, RoutedEventArgs e)
        {
            int status;
            string config_code;
            string serial=string.Empty;

            // Chooses a fixed configuration code per device model. Any other model sends an empty
            // code.
            switch (device_config.DeviceModel)
            {
				case(byte)Defines.DeviceModel.MINI:
					config_code="66755000";
					break;
				
                case(byte)Defines.DeviceModel.HD:
					config_code="66755010";
					break;

                case(byte)Defines.DeviceModel.MAXX:
					config_code="66755020";
					break;

                default:
					config_code=String.Empty;
					break;
            }

            // Reads the device serial number and decodes it as UTF-8. A null reply leaves the
            // serial empty.
            byte[] sn = null;
            Message.MsgReadSerialNumber(out sn);

			if(sn != null)
	            serial = System.Text.Encoding.UTF8.GetString(sn);
			else
				serial = String.Empty;
            
            // Any non-zero status from GetSetupFiles shows the error box. Zero shows nothing.
            status = WebClient.GetSetupFiles(config_code, serial);
            if (status != 0)
            {
                WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "07"), langpack.GetItem("08", "0701"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_ERROR, false);
                msgbox.ShowDialog();
            }
        }

        /// <summary>
        /// Handles the File menu Options option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileMenu_OptionsItem_Click(object sender, RoutedEventArgs e)
        {
            // The language choice is stored in config.xml under the application-data folder.
            string config_path = APPLICATION_DATA + "\\Qualenia\\AP bit\\config.xml";
            WndOptions wi = new WndOptions(device_config, langpack);
            wi.Owner = this;
            // On Ok the new language pack is loaded and passed to the window and to each panel
            // before the GUI is rebuilt. Cancel leaves the language unchanged.
            if (wi.ShowDialog() == true)
            {
                WriteLanguageValue(config_path, wi.LangCode);
                langpack = LanguageManager.GetLanguagePack(wi.LangCode);
                SetLanguage(langpack);
                LevelsItem.SetLanguage(langpack);
                FilterSettingsItem.SetLanguage(langpack);
                DraggingEqualizerItem.SetLanguage(langpack);
                CarConfigItem.SetLanguage(langpack);
                ChannelsListItem.SetLanguage(langpack);
                Update_GUI(langpack);
            }
        }

        /// <summary>
        /// Handles the File menu Exit option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileMenu_ExitItem_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
       
        #region Memories Menu
        /// <summary>
        /// Handles the Memories menu Copy Display A to Display B option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemoriesMenu_CopyAToBItem_Click(object sender, RoutedEventArgs e)
        {
            // Copies memory 0 into memory 1 and writes the whole configuration to the device while
            // the wait cursor shows.
            using (new WaitCursor())
            {
                device_config.CopyMemory(0, 1);
                DeviceWrite();
                // The one-second pause blocks the UI thread before the preset is sent again.
                Thread.Sleep(1000);
                // The device is re-selected and the GUI rebuilt only when the destination memory
                // is the active preset. Otherwise nothing visible changes.
                if (device_config.Preset == 1)
                {
                    Message.MsgPreset(1);
                    Update_GUI(langpack);
                }
            }
        }

        /// <summary>
        /// Handles the Memories menu Copy Display B to Display A option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemoriesMenu_CopyBToAItem_Click(object sender, RoutedEventArgs e)
        {
            // Mirror of the A-to-B copy: memory 1 goes into memory 0, and the refresh happens only
            // when preset 0 is active.
            using (new WaitCursor())
            {
                device_config.CopyMemory(1, 0);
                DeviceWrite();
                Thread.Sleep(1000);
                if (device_config.Preset == 0)
                {
                    Message.MsgPreset(0);
                    Update_GUI(langpack);
                }
            }
        }

        /// <summary>
        /// Handles the Memories menu MemoriesMenu_ResetCurrentMemoryItem option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemoriesMenu_ResetCurrentMemoryItem_Click(object sender, RoutedEventArgs e)
        {
            int i;
            // Per-output tables with six columns each. Filter types hold FilterType, FilterModel,
            // LpFc, LpSl, HpFc and HpSl. The two coefficient tables hold the six linear and six
            // radian values from CalculateParameters. ResetCurrentPreset consumes all three.
            int[,] FilterType = new int[DeviceConfiguration.NUM_OUTPUTS, 6];
            float[,] FilterTypeLinearCoeff = new float[DeviceConfiguration.NUM_OUTPUTS, 6];
            float[,] FilterTypeRadiansCoeff = new float[DeviceConfiguration.NUM_OUTPUTS, 6];
            WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0209"), langpack.GetItem("99", "9904"), langpack.GetItem("99", "9905"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
            msgbox.ShowDialog();
            // Nothing is reset unless the user confirms with Ok. The wait cursor is then disposed
            // in the finally block even if a step throws.
            if (msgbox.MessageBoxResult == (int)MessageBoxResult.Ok)
            {
                WaitCursor wc = new WaitCursor();
                try
                {
                    for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                    {
                        // A bridged output marked CanBridge == -1 copies the row of the output
                        // before it. Because outputs are visited in ascending order, that row is
                        // already filled.
                        if (device_config.DeviceIO.OutChannels[i].Bridged && device_config.DeviceIO.OutChannels[i].CanBridge == -1)
                        {
                            FilterType[i, 0] = FilterType[i - 1, 0];
                            FilterType[i, 1] = FilterType[i - 1, 1];
                            FilterType[i, 2] = FilterType[i - 1, 2];
                            FilterType[i, 3] = FilterType[i - 1, 3];
                            FilterType[i, 4] = FilterType[i - 1, 4];
                            FilterType[i, 5] = FilterType[i - 1, 5];

                            FilterTypeLinearCoeff[i, 0] = FilterTypeLinearCoeff[i - 1, 0];
                            FilterTypeLinearCoeff[i, 1] = FilterTypeLinearCoeff[i - 1, 1];
                            FilterTypeLinearCoeff[i, 2] = FilterTypeLinearCoeff[i - 1, 2];
                            FilterTypeLinearCoeff[i, 3] = FilterTypeLinearCoeff[i - 1, 3];
                            FilterTypeLinearCoeff[i, 4] = FilterTypeLinearCoeff[i - 1, 4];
                            FilterTypeLinearCoeff[i, 5] = FilterTypeLinearCoeff[i - 1, 5];

                            FilterTypeRadiansCoeff[i, 0] = FilterTypeRadiansCoeff[i - 1, 0];
                            FilterTypeRadiansCoeff[i, 1] = FilterTypeRadiansCoeff[i - 1, 1];
                            FilterTypeRadiansCoeff[i, 2] = FilterTypeRadiansCoeff[i - 1, 2];
                            FilterTypeRadiansCoeff[i, 3] = FilterTypeRadiansCoeff[i - 1, 3];
                            FilterTypeRadiansCoeff[i, 4] = FilterTypeRadiansCoeff[i - 1, 4];
                            FilterTypeRadiansCoeff[i, 5] = FilterTypeRadiansCoeff[i - 1, 5];
                        }
                        else
                        {
                            // slave is 1 for the listed channel types when either no higher-band
                            // channel is linked (index -1), or the linked higher-band channel has
                            // one of the second listed types. In every other case it is 0.
                            int slave = 0;
                            if (device_config.DeviceIO.OutChannels[i].ChannelType == 0x2C || device_config.DeviceIO.OutChannels[i].ChannelType == 0x34 || device_config.DeviceIO.OutChannels[i].ChannelType == 0x4C || device_config.DeviceIO.OutChannels[i].ChannelType == 0x54)
                            {
                                int index = device_config.DeviceIO.OutChannels[i].HigherBandChannelIndex;
                                if (index == -1)
                                {
                                    slave = 1;
                                }
                                else
                                {
                                    if (device_config.DeviceIO.OutChannels[index].ChannelType == 0x2B || device_config.DeviceIO.OutChannels[index].ChannelType == 0x33 || device_config.DeviceIO.OutChannels[index].ChannelType == 0x4B || device_config.DeviceIO.OutChannels[index].ChannelType == 0x53)
                                    {
                                        slave = 1;
                                    }
                                }
                            }
                            // Reference filter settings are derived from slave, the channel type
                            // and the loudspeaker type, and their six values fill this output's
                            // filter-type row.
                            ReferenceFilterSettings reference = new ReferenceFilterSettings(slave, device_config.DeviceIO.OutChannels[i].ChannelType, device_config.DeviceIO.OutChannels[i].LoudspeakerType, true);
                            FilterType[i, 0] = reference.FilterType;
                            FilterType[i, 1] = reference.FilterModel;
                            FilterType[i, 2] = reference.LpFc;
                            FilterType[i, 3] = reference.LpSl;
                            FilterType[i, 4] = reference.HpFc;
                            FilterType[i, 5] = reference.HpSl;

                            float[] LinearCoeff = new float[6];
                            float[] RadiansCoeff = new float[6];
                            // The coefficients are computed from the same six reference values, so
                            // each output's coefficient rows always match its filter-type row.
                            ReferenceFilterSettings.CalculateParameters(reference.FilterType, reference.FilterModel, reference.LpFc, reference.LpSl, reference.HpFc, reference.HpSl, false, out LinearCoeff, out RadiansCoeff);
                            FilterTypeLinearCoeff[i, 0] = LinearCoeff[0];
                            FilterTypeLinearCoeff[i, 1] = LinearCoeff[1];
                            FilterTypeLinearCoeff[i, 2] = LinearCoeff[2];
                            FilterTypeLinearCoeff[i, 3] = LinearCoeff[3];
                            FilterTypeLinearCoeff[i, 4] = LinearCoeff[4];
                            FilterTypeLinearCoeff[i, 5] = LinearCoeff[5];

                            FilterTypeRadiansCoeff[i, 0] = RadiansCoeff[0];
                            FilterTypeRadiansCoeff[i, 1] = RadiansCoeff[1];
                            FilterTypeRadiansCoeff[i, 2] = RadiansCoeff[2];
                            FilterTypeRadiansCoeff[i, 3] = RadiansCoeff[3];
                            FilterTypeRadiansCoeff[i, 4] = RadiansCoeff[4];
                            FilterTypeRadiansCoeff[i, 5] = RadiansCoeff[5];
                        }
                    }

                    // Applies the tables to the current preset, writes the whole configuration,
                    // waits one second, then re-selects the preset and rebuilds the GUI.
                    device_config.ResetCurrentPreset(FilterType, FilterTypeLinearCoeff, FilterTypeRadiansCoeff);
                    DeviceWrite();
                    Thread.Sleep(1000);
                    Message.MsgPreset(device_config.Preset);
                    Update_GUI(langpack);
                }
                finally
                {
                    if (wc != null)
                        wc.Dispose();
                }
            }
        }

        /// <summary>
        /// Handles the Memories menu Load Memory File option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemoriesMenu_LoadFileMemoryItem_Click(object sender, RoutedEventArgs e)
        {
            // Copies one memory of a setup file into one memory of the device, leaving the rest of
            // device_config as it is. Unlike the full load, a version mismatch refuses the file.
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();

            dlg.Filter = "APbit setup files (*.aps)|*.aps";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;

            DeviceConfiguration tmp_device_config;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SetBusyStatus(true, langpack.GetItem("08", "1003"));
                System.IO.Stream openFileStream = System.IO.File.Open(dlg.FileName, System.IO.FileMode.Open);
                BinaryFormatter deserializer = new BinaryFormatter { Binder = new SetupFileBinder() };
                bool error = false, device_mismatch = false, version_mismatch = false, incompatibility = false;

                try
                {
                    tmp_device_config = ((DeviceConfiguration)deserializer.Deserialize(openFileStream));
                }
                catch
                {
                    tmp_device_config = null;
                }
                openFileStream.Close();

                System.Version applicationVersion = Assembly.GetEntryAssembly().GetName().Version;
                if (tmp_device_config != null)
                {
                    // Same model rule as the full load: a different model is accepted only when
                    // usbdev.RunningMode is 0.
                    if (tmp_device_config.DeviceModel == device_config.DeviceModel || (usbdev.RunningMode == 0))
                    {
                        // Any difference in major or minor version refuses the file. The 100/100
                        // exception of the full load does not apply here.
                        if(tmp_device_config.SoftwareVersion[0] != applicationVersion.Major || tmp_device_config.SoftwareVersion[1] != applicationVersion.Minor)
                        {
                            version_mismatch = true;
                        }
                        else
                        {
                            // VerifyDeviceConfigurationCompatibility must accept the file before
                            // anything is copied. A refusal only sets incompatibility.
                            if (device_config.VerifyDeviceConfigurationCompatibility(tmp_device_config))
                            {
                                // The clicked menu item's Name picks the source memory in the file
                                // and the destination memory on the device. An unknown name copies
                                // nothing and raises no warning.
                                switch (((MenuItem)sender).Name)
                                {
                                    case "LoadFileMemoryMenu_LoadAToAItem":
                                        device_config.CopyMemoryFromFile(0, 0, tmp_device_config);
                                        DeviceWrite();
                                        Thread.Sleep(1000);
                                        if (device_config.Preset == 0)
                                        {
                                            Message.MsgPreset(0);
                                            Update_GUI(langpack);
                                        }
                                        break;
                                    case "LoadFileMemoryMenu_LoadAToBItem":
                                        device_config.CopyMemoryFromFile(0, 1, tmp_device_config);
                                        DeviceWrite();
                                        Thread.Sleep(1000);
                                        if (device_config.Preset == 1)
                                        {
                                            Message.MsgPreset(1);
                                            Update_GUI(langpack);
                                        }
                                        break;
                                    case "LoadFileMemoryMenu_LoadBToAItem":
                                        device_config.CopyMemoryFromFile(1, 0, tmp_device_config);
                                        DeviceWrite();
                                        Thread.Sleep(1000);
                                        if (device_config.Preset == 0)
                                        {
                                            Message.MsgPreset(0);
                                            Update_GUI(langpack);
                                        }
                                        break;
                                    case "LoadFileMemoryMenu_LoadBToBItem":
                                        device_config.CopyMemoryFromFile(1, 1, tmp_device_config);
                                        DeviceWrite();
                                        Thread.Sleep(1000);
                                        if (device_config.Preset == 1)
                                        {
                                            Message.MsgPreset(1);
                                            Update_GUI(langpack);
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                incompatibility = true;
                            }
                        }
                    }
                    else
                    {
                        device_mismatch = true;
                    }
                }
                else
                {
                    error = true;
                }

                // Only one warning is shown, in the order read error, model mismatch, version
                // mismatch, then incompatibility.
                if (error)
                {
                    WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0208"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                    msgbox.ShowDialog();
                }
                else
                {
                    if (device_mismatch)
                    {
                        WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0211"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                        msgbox.ShowDialog();
                    }
                    else
                    {
                        if (version_mismatch)
                        {
                            WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0212"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                            msgbox.ShowDialog();
                        }
                        else
                        {
                            if (incompatibility)
                            {
                                WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0215"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                                msgbox.ShowDialog();
                            }
                        }
                    }
                }
                SetBusyStatus(false, langpack.GetItem("08", "1001"));
            }
        }
        #endregion

        #region Settings Menu
        /// <summary>
        /// Handles the Settings menu Configuration Wizard option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingsMenu_ConfigurationWizardItem_Click(object sender, RoutedEventArgs e)
        {
            // The wizard gets the current model when it is MINI, MAXX or HD. A missing
            // configuration or any other model falls back to MINI.
            byte model = (byte)Defines.DeviceModel.MINI;

            if (device_config != null)
            {
                if (device_config.DeviceModel == (byte)Defines.DeviceModel.MINI || device_config.DeviceModel == (byte)Defines.DeviceModel.MAXX || device_config.DeviceModel == (byte)Defines.DeviceModel.HD)
                {
                    model = device_config.DeviceModel;
                }
            }

            // The INSTYLE_AG customization opens the wizard with mode 1, and every other
            // customization opens it with mode 0. The Ok branches also set different defaults.
            if (usbdev.CUSTOMIZATION == AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
            {
                WndWizard ww = new WndWizard(device_config, model, langpack, 1);
                ww.Owner = this;
                SetBusyStatus(true, langpack.GetItem("08", "1005"));
                if (ww.ShowDialog() == true)
                {
                    using (new WaitCursor())
                    {
                        LevelsItem.LayoutReset();

                        // The wizard's configuration replaces device_config. The hardware presets
                        // are kept from the current configuration, just as when a file is loaded.
                        ww.dc.HardwarePresets = device_config.HardwarePresets;
                        device_config = ww.dc;

                        // DeviceWrite runs before the volumes, source and preset are set, so those
                        // fixed values reach the device through their own messages.
                        DeviceWrite();

                        // This branch also resets source and preset to 0, and sends each value as
                        // it is set.
                        device_config.MasterVolume = 0.015848933f;
                        Message.MsgMasterVolume(device_config.MasterVolume);

                        device_config.SubwooferVolume = 1.0f;
                        Message.MsgSubwooferVolume(device_config.SubwooferVolume);

                        device_config.Source = 0x00;
                        Message.MsgSource(0);
                        device_config.Preset = 0x00;
                        Message.MsgPreset(0);

                        Update_GUI(langpack);
                    }
                }
                else
                {
                    // When the wizard is cancelled, the six sensitivities and the source stored in
                    // device_config are sent again, so the device receives the configuration's
                    // values rather than whatever the wizard last sent.
                    Message.MsgSensitivity(0, device_config.Sensitivity[0]);
                    Message.MsgSensitivity(1, device_config.Sensitivity[1]);
                    Message.MsgSensitivity(2, device_config.Sensitivity[2]);
                    Message.MsgSensitivity(3, device_config.Sensitivity[3]);
                    Message.MsgSensitivity(4, device_config.Sensitivity[4]);
                    Message.MsgSensitivity(5, device_config.Sensitivity[5]);
                    Message.MsgSource(device_config.Source);
                }
                SetBusyStatus(false, langpack.GetItem("08", "1001"));
            }
            else
            {
                // Mode 0 path. On Ok it sets source 0 and fixed volumes, but it leaves the preset
                // as the wizard returned it.
                WndWizard ww = new WndWizard(device_config, model, langpack, 0);
                ww.Owner = this;
                SetBusyStatus(true, langpack.GetItem("08", "1005"));
                if (ww.ShowDialog() == true)
                {
                    using (new WaitCursor())
                    {
                        LevelsItem.LayoutReset();

                        ww.dc.HardwarePresets = device_config.HardwarePresets;
                        device_config = ww.dc;

                        DeviceWrite();

                        device_config.Source = 0x00;
                        Message.MsgSource(0x00);

                        // 10^(-9/4) is about 0.00562.
                        device_config.MasterVolume = (float)Math.Pow(10, (-9.0 / 4.0));
                        Message.MsgMasterVolume(device_config.MasterVolume);

                        device_config.SubwooferVolume = 1.0f;
                        Message.MsgSubwooferVolume(device_config.SubwooferVolume);

                        Update_GUI(langpack);
                    }               
                }
                else
                {
                    Message.MsgSensitivity(0, device_config.Sensitivity[0]);
                    Message.MsgSensitivity(1, device_config.Sensitivity[1]);
                    Message.MsgSensitivity(2, device_config.Sensitivity[2]);
                    Message.MsgSensitivity(3, device_config.Sensitivity[3]);
                    Message.MsgSensitivity(4, device_config.Sensitivity[4]);
                    Message.MsgSensitivity(5, device_config.Sensitivity[5]);
                    Message.MsgSource(device_config.Source);
                }
                SetBusyStatus(false, langpack.GetItem("08", "1001"));
            }
        }

        /// <summary>
        /// Handles the Settings menu Sensitivity option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingsMenu_SensitivityItem_Click(object sender, RoutedEventArgs e)
        {
            // Opens the sensitivity dialog with the live USB device and configuration. The dialog
            // result is not used here.
            WndSensitivity ws = new WndSensitivity(usbdev, device_config, langpack, false);
            ws.Owner = this;
            if (ws.ShowDialog() == true)
            {
            }
        }
        #endregion

        #region Status Bar Events
        private void SettingsDeEqualizerMenu_EnabledItem_Checked(object sender, RoutedEventArgs e)
        {
            // Enables the de-equalizer: stores the status, ticks the status-bar toggle and sends
            // the new state to the device.
            device_config.FlattenerStatus = (byte)Defines.FLAT_STATUS.FLAT_ENABLED;
            MainStatusBar_DeeqStatus.IsChecked = true;
            Message.MsgFlStat((byte)Defines.FLAT_STATUS.FLAT_ENABLED);
        }

        private void SettingsDeEqualizerMenu_DisabledItem_Checked(object sender, RoutedEventArgs e)
        {
            // Disables the de-equalizer, and clears the status-bar toggle and the device state to
            // match.
            device_config.FlattenerStatus = (byte)Defines.FLAT_STATUS.FLAT_DISABLED;
            MainStatusBar_DeeqStatus.IsChecked = false;
            Message.MsgFlStat((byte)Defines.FLAT_STATUS.FLAT_DISABLED);
        }
        #endregion
    }
}
