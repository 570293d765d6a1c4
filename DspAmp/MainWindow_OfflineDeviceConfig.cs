/*
 * Builds a complete default configuration for one of three amplifier models from constants alone,
 * storing it in the window's device_config field and clearing read_device_config. A switch on the
 * model fills the input and output channel tables. Then three passes run over every output slot.
 * The first sets the equalizer left/right link flags. The second derives crossover filter settings
 * and fixed-point coefficients from ReferenceFilterSettings, and the third recomputes each
 * output's left/right partner and band neighbours through DeviceConfiguration helpers; because the
 * second pass reads the band indexes written by the switch, it must run before the third pass
 * replaces them.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml.Serialization;
using System.Security.Cryptography;
using WizardCtrl;
using DraggingEqualizerCtrl;
using ChannelsListCtrl;
using FilterSettingsCtrl;
using System.Media;
using USBCommLib;
using BassBoostCtrl;
using DeviceConfigurationCtrl;
using SensitivityCtrl;

namespace DspAmp
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Replaces device_config with a new DeviceConfiguration and fills it for device_model. The
        /// handled values are Device.AP8, Device.AP4 and Device.AP5. Any other value matches no
        /// case, so DeviceModel and the channel tables stay as the DeviceConfiguration constructor
        /// left them, yet the passes after the switch still run on that object. Nothing is
        /// returned; callers read the result from device_config.
        /// </summary>
        private void OfflineDeviceConfig(byte device_model)
        {
            // Sets read_device_config to null so that no previously read configuration is held
            // alongside the one built here.
            read_device_config = null;
            // A fresh object is created on every call, so no setting from an earlier configuration
            // carries over into this one.
            device_config = new DeviceConfiguration();
            switch (device_model)
            {
                // AP8 is the only model here with all nine output slots, 0 to 8, enabled.
                case Device.AP8:
                    device_config.DeviceModel = Device.AP8;
                    // SetDeviceOutput runs before any channel field is written, so for every field
                    // assigned below, the explicit value here is what remains, whatever that call
                    // set.
                    device_config.SetDeviceOutput(Device.AP8, 0);

                    // The six input channels get the same types (40, 48, 72, 80, 96, 128) and
                    // indexes 0 to 5 in all three models, so a change here must be repeated in the
                    // AP4 and AP5 cases to keep them alike.
                    device_config.DeviceIO.InChannels[0].ChannelType = 40;
                    device_config.DeviceIO.InChannels[0].ChannelIndex = 0;
                    device_config.DeviceIO.InChannels[1].ChannelType = 48;
                    device_config.DeviceIO.InChannels[1].ChannelIndex = 1;
                    device_config.DeviceIO.InChannels[2].ChannelType = 72;
                    device_config.DeviceIO.InChannels[2].ChannelIndex = 2;
                    device_config.DeviceIO.InChannels[3].ChannelType = 80;
                    device_config.DeviceIO.InChannels[3].ChannelIndex = 3;
                    device_config.DeviceIO.InChannels[4].ChannelType = 96;
                    device_config.DeviceIO.InChannels[4].ChannelIndex = 4;
                    device_config.DeviceIO.InChannels[5].ChannelType = 128;
                    device_config.DeviceIO.InChannels[5].ChannelIndex = 5;

                    // Outputs 0 to 7 form four pairs whose ChannelType values differ by 8 (43/51,
                    // 41/49, 44/52, 72/80), and each member's LeftRightChannelIndex points at the
                    // other. In every pair the first member has CanBridge 1 and the second -1.
                    device_config.DeviceIO.OutChannels[0].ChannelIndex = 0;
                    device_config.DeviceIO.OutChannels[0].ChannelType = 43;
                    // LoudspeakerType is 68 on outputs 0 and 1, 66 on 2 and 3, 65 on 4 and 5 and
                    // 21 on 6 and 7. These values are passed to ReferenceFilterSettings in the
                    // crossover pass, so changing them changes the default filters computed for
                    // those outputs.
                    device_config.DeviceIO.OutChannels[0].LoudspeakerType = 68;
                    device_config.DeviceIO.OutChannels[0].Bridged = false;
                    device_config.DeviceIO.OutChannels[0].CanBridge = 1;
                    device_config.DeviceIO.OutChannels[0].Preout = false;
                    device_config.DeviceIO.OutChannels[0].SubOnly = false;
                    // External is 0 and Bridged is false on every output of every model in this
                    // method.
                    device_config.DeviceIO.OutChannels[0].External = 0;
                    device_config.DeviceIO.OutChannels[0].Enabled = true;
                    device_config.DeviceIO.OutChannels[0].LeftRightChannelIndex = 1;
                    // Band links are kept mutual: output 0 names 2 as its lower band and output 2
                    // names 0 as its higher band, and 2 and 4 are linked the same way, giving the
                    // chain 4, 2, 0 from lower to higher, with 5, 3, 1 on the other side of each
                    // pair.
                    device_config.DeviceIO.OutChannels[0].LowerBandChannelIndex = 2;
                    device_config.DeviceIO.OutChannels[0].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[1].ChannelIndex = 1;
                    device_config.DeviceIO.OutChannels[1].ChannelType = 51;
                    device_config.DeviceIO.OutChannels[1].LoudspeakerType = 68;
                    device_config.DeviceIO.OutChannels[1].Bridged = false;
                    device_config.DeviceIO.OutChannels[1].CanBridge = -1;
                    device_config.DeviceIO.OutChannels[1].Preout = false;
                    device_config.DeviceIO.OutChannels[1].SubOnly = false;
                    device_config.DeviceIO.OutChannels[1].External = 0;
                    device_config.DeviceIO.OutChannels[1].Enabled = true;
                    device_config.DeviceIO.OutChannels[1].LeftRightChannelIndex = 0;
                    device_config.DeviceIO.OutChannels[1].LowerBandChannelIndex = 3;
                    device_config.DeviceIO.OutChannels[1].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[2].ChannelIndex = 2;
                    device_config.DeviceIO.OutChannels[2].ChannelType = 41;
                    device_config.DeviceIO.OutChannels[2].LoudspeakerType = 66;
                    device_config.DeviceIO.OutChannels[2].Bridged = false;
                    device_config.DeviceIO.OutChannels[2].CanBridge = 1;
                    device_config.DeviceIO.OutChannels[2].Preout = false;
                    device_config.DeviceIO.OutChannels[2].SubOnly = false;
                    device_config.DeviceIO.OutChannels[2].External = 0;
                    device_config.DeviceIO.OutChannels[2].Enabled = true;
                    device_config.DeviceIO.OutChannels[2].LeftRightChannelIndex = 3;
                    device_config.DeviceIO.OutChannels[2].LowerBandChannelIndex = 4;
                    device_config.DeviceIO.OutChannels[2].HigherBandChannelIndex = 0;
                    device_config.DeviceIO.OutChannels[3].ChannelIndex = 3;
                    device_config.DeviceIO.OutChannels[3].ChannelType = 49;
                    device_config.DeviceIO.OutChannels[3].LoudspeakerType = 66;
                    device_config.DeviceIO.OutChannels[3].Bridged = false;
                    device_config.DeviceIO.OutChannels[3].CanBridge = -1;
                    device_config.DeviceIO.OutChannels[3].Preout = false;
                    device_config.DeviceIO.OutChannels[3].SubOnly = false;
                    device_config.DeviceIO.OutChannels[3].External = 0;
                    device_config.DeviceIO.OutChannels[3].Enabled = true;
                    device_config.DeviceIO.OutChannels[3].LeftRightChannelIndex = 2;
                    device_config.DeviceIO.OutChannels[3].LowerBandChannelIndex = 5;
                    device_config.DeviceIO.OutChannels[3].HigherBandChannelIndex = 1;
                    device_config.DeviceIO.OutChannels[4].ChannelIndex = 4;
                    // Output 4 has type 44 and higher neighbour 2, whose type is 41; the
                    // highest_band test after the switch therefore gives 0 for it, because 41 is
                    // not one of 43, 51, 75 or 83. Output 5 (type 52, neighbour 3 of type 49)
                    // gives 0 the same way.
                    device_config.DeviceIO.OutChannels[4].ChannelType = 44;
                    device_config.DeviceIO.OutChannels[4].LoudspeakerType = 65;
                    device_config.DeviceIO.OutChannels[4].Bridged = false;
                    device_config.DeviceIO.OutChannels[4].CanBridge = 1;
                    device_config.DeviceIO.OutChannels[4].Preout = false;
                    device_config.DeviceIO.OutChannels[4].SubOnly = false;
                    device_config.DeviceIO.OutChannels[4].External = 0;
                    device_config.DeviceIO.OutChannels[4].Enabled = true;
                    device_config.DeviceIO.OutChannels[4].LeftRightChannelIndex = 5;
                    device_config.DeviceIO.OutChannels[4].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[4].HigherBandChannelIndex = 2;
                    device_config.DeviceIO.OutChannels[5].ChannelIndex = 5;
                    device_config.DeviceIO.OutChannels[5].ChannelType = 52;
                    device_config.DeviceIO.OutChannels[5].LoudspeakerType = 65;
                    device_config.DeviceIO.OutChannels[5].Bridged = false;
                    device_config.DeviceIO.OutChannels[5].CanBridge = -1;
                    device_config.DeviceIO.OutChannels[5].Preout = false;
                    device_config.DeviceIO.OutChannels[5].SubOnly = false;
                    device_config.DeviceIO.OutChannels[5].External = 0;
                    device_config.DeviceIO.OutChannels[5].Enabled = true;
                    device_config.DeviceIO.OutChannels[5].LeftRightChannelIndex = 4;
                    device_config.DeviceIO.OutChannels[5].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[5].HigherBandChannelIndex = 3;
                    // Outputs 6 and 7 use the same type values as input channels 2 and 3 (72 and
                    // 80) and have no band neighbours, only each other as left/right partner.
                    device_config.DeviceIO.OutChannels[6].ChannelIndex = 6;
                    device_config.DeviceIO.OutChannels[6].ChannelType = 72;
                    device_config.DeviceIO.OutChannels[6].LoudspeakerType = 21;
                    device_config.DeviceIO.OutChannels[6].Bridged = false;
                    device_config.DeviceIO.OutChannels[6].CanBridge = 1;
                    device_config.DeviceIO.OutChannels[6].Preout = false;
                    device_config.DeviceIO.OutChannels[6].SubOnly = false;
                    device_config.DeviceIO.OutChannels[6].External = 0;
                    device_config.DeviceIO.OutChannels[6].Enabled = true;
                    device_config.DeviceIO.OutChannels[6].LeftRightChannelIndex = 7;
                    device_config.DeviceIO.OutChannels[6].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[6].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[7].ChannelIndex = 7;
                    device_config.DeviceIO.OutChannels[7].ChannelType = 80;
                    device_config.DeviceIO.OutChannels[7].LoudspeakerType = 21;
                    device_config.DeviceIO.OutChannels[7].Bridged = false;
                    device_config.DeviceIO.OutChannels[7].CanBridge = -1;
                    device_config.DeviceIO.OutChannels[7].Preout = false;
                    device_config.DeviceIO.OutChannels[7].SubOnly = false;
                    device_config.DeviceIO.OutChannels[7].External = 0;
                    device_config.DeviceIO.OutChannels[7].Enabled = true;
                    device_config.DeviceIO.OutChannels[7].LeftRightChannelIndex = 6;
                    device_config.DeviceIO.OutChannels[7].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[7].HigherBandChannelIndex = -1;
                    // Slot 8 has ChannelType 0, so 0 & 24 is 0 and the passes below give it
                    // EQLinkLR and XOLinkLR of -1 and highest_band 0. It is the only AP8 output
                    // marked both Preout and SubOnly, and it has no partner or band neighbour.
                    device_config.DeviceIO.OutChannels[8].ChannelIndex = 8;
                    device_config.DeviceIO.OutChannels[8].ChannelType = 0;
                    device_config.DeviceIO.OutChannels[8].LoudspeakerType = 0;
                    device_config.DeviceIO.OutChannels[8].Bridged = false;
                    device_config.DeviceIO.OutChannels[8].CanBridge = 0;
                    device_config.DeviceIO.OutChannels[8].Preout = true;
                    device_config.DeviceIO.OutChannels[8].SubOnly = true;
                    device_config.DeviceIO.OutChannels[8].External = 0;
                    device_config.DeviceIO.OutChannels[8].Enabled = true;
                    device_config.DeviceIO.OutChannels[8].LeftRightChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[8].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[8].HigherBandChannelIndex = -1;
                    break;
                // AP4 keeps the AP8 layout for outputs 0 to 3 with different LoudspeakerType
                // values (36 and 33), uses types 44/52 on outputs 2 and 3, disables slots 4 to 7
                // and fills slot 8 differently.
                case Device.AP4:
                    device_config.DeviceModel = Device.AP4;
                    device_config.SetDeviceOutput(Device.AP4, 0);

                    device_config.DeviceIO.InChannels[0].ChannelType = 40;
                    device_config.DeviceIO.InChannels[0].ChannelIndex = 0;
                    device_config.DeviceIO.InChannels[1].ChannelType = 48;
                    device_config.DeviceIO.InChannels[1].ChannelIndex = 1;
                    device_config.DeviceIO.InChannels[2].ChannelType = 72;
                    device_config.DeviceIO.InChannels[2].ChannelIndex = 2;
                    device_config.DeviceIO.InChannels[3].ChannelType = 80;
                    device_config.DeviceIO.InChannels[3].ChannelIndex = 3;
                    device_config.DeviceIO.InChannels[4].ChannelType = 96;
                    device_config.DeviceIO.InChannels[4].ChannelIndex = 4;
                    device_config.DeviceIO.InChannels[5].ChannelType = 128;
                    device_config.DeviceIO.InChannels[5].ChannelIndex = 5;

                    device_config.DeviceIO.OutChannels[0].ChannelIndex = 0;
                    device_config.DeviceIO.OutChannels[0].ChannelType = 43;
                    device_config.DeviceIO.OutChannels[0].LoudspeakerType = 36;
                    device_config.DeviceIO.OutChannels[0].Bridged = false;
                    device_config.DeviceIO.OutChannels[0].CanBridge = 1;
                    device_config.DeviceIO.OutChannels[0].Preout = false;
                    device_config.DeviceIO.OutChannels[0].SubOnly = false;
                    device_config.DeviceIO.OutChannels[0].External = 0;
                    device_config.DeviceIO.OutChannels[0].Enabled = true;
                    device_config.DeviceIO.OutChannels[0].LeftRightChannelIndex = 1;
                    // Here the band chain is only two long: output 2 is the lower band of 0 and
                    // output 3 the lower band of 1, with matching HigherBandChannelIndex values on
                    // outputs 2 and 3.
                    device_config.DeviceIO.OutChannels[0].LowerBandChannelIndex = 2;
                    device_config.DeviceIO.OutChannels[0].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[1].ChannelIndex = 1;
                    device_config.DeviceIO.OutChannels[1].ChannelType = 51;
                    device_config.DeviceIO.OutChannels[1].LoudspeakerType = 36;
                    device_config.DeviceIO.OutChannels[1].Bridged = false;
                    device_config.DeviceIO.OutChannels[1].CanBridge = -1;
                    device_config.DeviceIO.OutChannels[1].Preout = false;
                    device_config.DeviceIO.OutChannels[1].SubOnly = false;
                    device_config.DeviceIO.OutChannels[1].External = 0;
                    device_config.DeviceIO.OutChannels[1].Enabled = true;
                    device_config.DeviceIO.OutChannels[1].LeftRightChannelIndex = 0;
                    device_config.DeviceIO.OutChannels[1].LowerBandChannelIndex = 3;
                    device_config.DeviceIO.OutChannels[1].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[2].ChannelIndex = 2;
                    // Output 2 has type 44 and higher neighbour 0 of type 43, so the highest_band
                    // test below yields 1 for it; output 3 (type 52, neighbour 1 of type 51)
                    // yields 1 the same way, unlike outputs 4 and 5 on AP8.
                    device_config.DeviceIO.OutChannels[2].ChannelType = 44;
                    device_config.DeviceIO.OutChannels[2].LoudspeakerType = 33;
                    device_config.DeviceIO.OutChannels[2].Bridged = false;
                    device_config.DeviceIO.OutChannels[2].CanBridge = 1;
                    device_config.DeviceIO.OutChannels[2].Preout = false;
                    device_config.DeviceIO.OutChannels[2].SubOnly = false;
                    device_config.DeviceIO.OutChannels[2].External = 0;
                    device_config.DeviceIO.OutChannels[2].Enabled = true;
                    device_config.DeviceIO.OutChannels[2].LeftRightChannelIndex = 3;
                    device_config.DeviceIO.OutChannels[2].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[2].HigherBandChannelIndex = 0;
                    device_config.DeviceIO.OutChannels[3].ChannelIndex = 3;
                    device_config.DeviceIO.OutChannels[3].ChannelType = 52;
                    device_config.DeviceIO.OutChannels[3].LoudspeakerType = 33;
                    device_config.DeviceIO.OutChannels[3].Bridged = false;
                    device_config.DeviceIO.OutChannels[3].CanBridge = -1;
                    device_config.DeviceIO.OutChannels[3].Preout = false;
                    device_config.DeviceIO.OutChannels[3].SubOnly = false;
                    device_config.DeviceIO.OutChannels[3].External = 0;
                    device_config.DeviceIO.OutChannels[3].Enabled = true;
                    device_config.DeviceIO.OutChannels[3].LeftRightChannelIndex = 2;
                    device_config.DeviceIO.OutChannels[3].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[3].HigherBandChannelIndex = 1;
                    // Disabled slots carry ChannelIndex -1, type 0 and -1 for every neighbour
                    // index; with type 0 they get link flags of -1 in the passes below.
                    device_config.DeviceIO.OutChannels[4].ChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[4].ChannelType = 0;
                    device_config.DeviceIO.OutChannels[4].LoudspeakerType = 0;
                    device_config.DeviceIO.OutChannels[4].Bridged = false;
                    device_config.DeviceIO.OutChannels[4].CanBridge = 0;
                    device_config.DeviceIO.OutChannels[4].Preout = false;
                    device_config.DeviceIO.OutChannels[4].SubOnly = false;
                    device_config.DeviceIO.OutChannels[4].External = 0;
                    // Slots 4 to 7 are disabled on AP4 and AP5, yet the passes after the switch
                    // still compute link flags and crossover settings for them from type 0 and
                    // loudspeaker type 0.
                    device_config.DeviceIO.OutChannels[4].Enabled = false;
                    device_config.DeviceIO.OutChannels[4].LeftRightChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[4].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[4].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[5].ChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[5].ChannelType = 0;
                    device_config.DeviceIO.OutChannels[5].LoudspeakerType = 0;
                    device_config.DeviceIO.OutChannels[5].Bridged = false;
                    device_config.DeviceIO.OutChannels[5].CanBridge = 0;
                    device_config.DeviceIO.OutChannels[5].Preout = false;
                    device_config.DeviceIO.OutChannels[5].SubOnly = false;
                    device_config.DeviceIO.OutChannels[5].External = 0;
                    device_config.DeviceIO.OutChannels[5].Enabled = false;
                    device_config.DeviceIO.OutChannels[5].LeftRightChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[5].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[5].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[6].ChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[6].ChannelType = 0;
                    device_config.DeviceIO.OutChannels[6].LoudspeakerType = 0;
                    device_config.DeviceIO.OutChannels[6].Bridged = false;
                    device_config.DeviceIO.OutChannels[6].CanBridge = 0;
                    device_config.DeviceIO.OutChannels[6].Preout = false;
                    device_config.DeviceIO.OutChannels[6].SubOnly = false;
                    device_config.DeviceIO.OutChannels[6].External = 0;
                    device_config.DeviceIO.OutChannels[6].Enabled = false;
                    device_config.DeviceIO.OutChannels[6].LeftRightChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[6].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[6].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[7].ChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[7].ChannelType = 0;
                    device_config.DeviceIO.OutChannels[7].LoudspeakerType = 0;
                    device_config.DeviceIO.OutChannels[7].Bridged = false;
                    device_config.DeviceIO.OutChannels[7].CanBridge = 0;
                    device_config.DeviceIO.OutChannels[7].Preout = false;
                    device_config.DeviceIO.OutChannels[7].SubOnly = false;
                    device_config.DeviceIO.OutChannels[7].External = 0;
                    device_config.DeviceIO.OutChannels[7].Enabled = false;
                    device_config.DeviceIO.OutChannels[7].LeftRightChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[7].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[7].HigherBandChannelIndex = -1;
                    // In slot 8 ChannelIndex is 4, not 8, so on this model the slot position and
                    // ChannelIndex differ. Its type 128 matches input channel 5 and gives 128 & 24
                    // = 0, so its link flags become -1.
                    device_config.DeviceIO.OutChannels[8].ChannelIndex = 4;
                    device_config.DeviceIO.OutChannels[8].ChannelType = 128;
                    device_config.DeviceIO.OutChannels[8].LoudspeakerType = 8;
                    device_config.DeviceIO.OutChannels[8].Bridged = false;
                    device_config.DeviceIO.OutChannels[8].CanBridge = 0;
                    // AP4 marks slot 8 as both Preout and SubOnly, like AP8; this flag is the one
                    // place where the AP5 case differs.
                    device_config.DeviceIO.OutChannels[8].Preout = true;
                    device_config.DeviceIO.OutChannels[8].SubOnly = true;
                    device_config.DeviceIO.OutChannels[8].External = 0;
                    device_config.DeviceIO.OutChannels[8].Enabled = true;
                    device_config.DeviceIO.OutChannels[8].LeftRightChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[8].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[8].HigherBandChannelIndex = -1;
                    break;
                // AP5 is set up exactly as AP4 except for the Preout flag of slot 8, so edits to
                // one of these two cases usually need to be repeated in the other.
                case Device.AP5:
                    device_config.DeviceModel = Device.AP5;
                    device_config.SetDeviceOutput(Device.AP5, 0);

                    device_config.DeviceIO.InChannels[0].ChannelType = 40;
                    device_config.DeviceIO.InChannels[0].ChannelIndex = 0;
                    device_config.DeviceIO.InChannels[1].ChannelType = 48;
                    device_config.DeviceIO.InChannels[1].ChannelIndex = 1;
                    device_config.DeviceIO.InChannels[2].ChannelType = 72;
                    device_config.DeviceIO.InChannels[2].ChannelIndex = 2;
                    device_config.DeviceIO.InChannels[3].ChannelType = 80;
                    device_config.DeviceIO.InChannels[3].ChannelIndex = 3;
                    device_config.DeviceIO.InChannels[4].ChannelType = 96;
                    device_config.DeviceIO.InChannels[4].ChannelIndex = 4;
                    device_config.DeviceIO.InChannels[5].ChannelType = 128;
                    device_config.DeviceIO.InChannels[5].ChannelIndex = 5;

                    device_config.DeviceIO.OutChannels[0].ChannelIndex = 0;
                    device_config.DeviceIO.OutChannels[0].ChannelType = 43;
                    device_config.DeviceIO.OutChannels[0].LoudspeakerType = 36;
                    device_config.DeviceIO.OutChannels[0].Bridged = false;
                    device_config.DeviceIO.OutChannels[0].CanBridge = 1;
                    device_config.DeviceIO.OutChannels[0].Preout = false;
                    device_config.DeviceIO.OutChannels[0].SubOnly = false;
                    device_config.DeviceIO.OutChannels[0].External = 0;
                    device_config.DeviceIO.OutChannels[0].Enabled = true;
                    device_config.DeviceIO.OutChannels[0].LeftRightChannelIndex = 1;
                    device_config.DeviceIO.OutChannels[0].LowerBandChannelIndex = 2;
                    device_config.DeviceIO.OutChannels[0].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[1].ChannelIndex = 1;
                    device_config.DeviceIO.OutChannels[1].ChannelType = 51;
                    device_config.DeviceIO.OutChannels[1].LoudspeakerType = 36;
                    device_config.DeviceIO.OutChannels[1].Bridged = false;
                    device_config.DeviceIO.OutChannels[1].CanBridge = -1;
                    device_config.DeviceIO.OutChannels[1].Preout = false;
                    device_config.DeviceIO.OutChannels[1].SubOnly = false;
                    device_config.DeviceIO.OutChannels[1].External = 0;
                    device_config.DeviceIO.OutChannels[1].Enabled = true;
                    device_config.DeviceIO.OutChannels[1].LeftRightChannelIndex = 0;
                    device_config.DeviceIO.OutChannels[1].LowerBandChannelIndex = 3;
                    device_config.DeviceIO.OutChannels[1].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[2].ChannelIndex = 2;
                    device_config.DeviceIO.OutChannels[2].ChannelType = 44;
                    device_config.DeviceIO.OutChannels[2].LoudspeakerType = 33;
                    device_config.DeviceIO.OutChannels[2].Bridged = false;
                    device_config.DeviceIO.OutChannels[2].CanBridge = 1;
                    device_config.DeviceIO.OutChannels[2].Preout = false;
                    device_config.DeviceIO.OutChannels[2].SubOnly = false;
                    device_config.DeviceIO.OutChannels[2].External = 0;
                    device_config.DeviceIO.OutChannels[2].Enabled = true;
                    device_config.DeviceIO.OutChannels[2].LeftRightChannelIndex = 3;
                    device_config.DeviceIO.OutChannels[2].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[2].HigherBandChannelIndex = 0;
                    device_config.DeviceIO.OutChannels[3].ChannelIndex = 3;
                    device_config.DeviceIO.OutChannels[3].ChannelType = 52;
                    device_config.DeviceIO.OutChannels[3].LoudspeakerType = 33;
                    device_config.DeviceIO.OutChannels[3].Bridged = false;
                    device_config.DeviceIO.OutChannels[3].CanBridge = -1;
                    device_config.DeviceIO.OutChannels[3].Preout = false;
                    device_config.DeviceIO.OutChannels[3].SubOnly = false;
                    device_config.DeviceIO.OutChannels[3].External = 0;
                    device_config.DeviceIO.OutChannels[3].Enabled = true;
                    device_config.DeviceIO.OutChannels[3].LeftRightChannelIndex = 2;
                    device_config.DeviceIO.OutChannels[3].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[3].HigherBandChannelIndex = 1;
                    device_config.DeviceIO.OutChannels[4].ChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[4].ChannelType = 0;
                    device_config.DeviceIO.OutChannels[4].LoudspeakerType = 0;
                    device_config.DeviceIO.OutChannels[4].Bridged = false;
                    device_config.DeviceIO.OutChannels[4].CanBridge = 0;
                    device_config.DeviceIO.OutChannels[4].Preout = false;
                    device_config.DeviceIO.OutChannels[4].SubOnly = false;
                    device_config.DeviceIO.OutChannels[4].External = 0;
                    device_config.DeviceIO.OutChannels[4].Enabled = false;
                    device_config.DeviceIO.OutChannels[4].LeftRightChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[4].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[4].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[5].ChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[5].ChannelType = 0;
                    device_config.DeviceIO.OutChannels[5].LoudspeakerType = 0;
                    device_config.DeviceIO.OutChannels[5].Bridged = false;
                    device_config.DeviceIO.OutChannels[5].CanBridge = 0;
                    device_config.DeviceIO.OutChannels[5].Preout = false;
                    device_config.DeviceIO.OutChannels[5].SubOnly = false;
                    device_config.DeviceIO.OutChannels[5].External = 0;
                    device_config.DeviceIO.OutChannels[5].Enabled = false;
                    device_config.DeviceIO.OutChannels[5].LeftRightChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[5].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[5].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[6].ChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[6].ChannelType = 0;
                    device_config.DeviceIO.OutChannels[6].LoudspeakerType = 0;
                    device_config.DeviceIO.OutChannels[6].Bridged = false;
                    device_config.DeviceIO.OutChannels[6].CanBridge = 0;
                    device_config.DeviceIO.OutChannels[6].Preout = false;
                    device_config.DeviceIO.OutChannels[6].SubOnly = false;
                    device_config.DeviceIO.OutChannels[6].External = 0;
                    device_config.DeviceIO.OutChannels[6].Enabled = false;
                    device_config.DeviceIO.OutChannels[6].LeftRightChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[6].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[6].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[7].ChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[7].ChannelType = 0;
                    device_config.DeviceIO.OutChannels[7].LoudspeakerType = 0;
                    device_config.DeviceIO.OutChannels[7].Bridged = false;
                    device_config.DeviceIO.OutChannels[7].CanBridge = 0;
                    device_config.DeviceIO.OutChannels[7].Preout = false;
                    device_config.DeviceIO.OutChannels[7].SubOnly = false;
                    device_config.DeviceIO.OutChannels[7].External = 0;
                    device_config.DeviceIO.OutChannels[7].Enabled = false;
                    device_config.DeviceIO.OutChannels[7].LeftRightChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[7].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[7].HigherBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[8].ChannelIndex = 4;
                    device_config.DeviceIO.OutChannels[8].ChannelType = 128;
                    device_config.DeviceIO.OutChannels[8].LoudspeakerType = 8;
                    device_config.DeviceIO.OutChannels[8].Bridged = false;
                    device_config.DeviceIO.OutChannels[8].CanBridge = 0;
                    // This is the only difference from the AP4 case: slot 8 is SubOnly but not
                    // Preout.
                    device_config.DeviceIO.OutChannels[8].Preout = false;
                    device_config.DeviceIO.OutChannels[8].SubOnly = true;
                    device_config.DeviceIO.OutChannels[8].External = 0;
                    device_config.DeviceIO.OutChannels[8].Enabled = true;
                    device_config.DeviceIO.OutChannels[8].LeftRightChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[8].LowerBandChannelIndex = -1;
                    device_config.DeviceIO.OutChannels[8].HigherBandChannelIndex = -1;
                    break;
            }
            // Preset, Source and WorkingMode are reset to 0 after the switch and before the
            // passes, and the first pass below reads WorkingMode, so this order matters.
            device_config.Preset = 0;
            device_config.Source = 0;
            device_config.WorkingMode = 0;
            // First pass: outputs whose ChannelType has the 8 or 16 bit set (mask 24) get an
            // equalizer link flag in both rows of ChannelEq, and every other output gets -1. For
            // example 43 & 24 = 8 and 51 & 24 = 16, so both get a flag, while 96 & 24 = 0 and 128
            // & 24 = 0 give -1.
            for (int i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                if ((device_config.DeviceIO.OutChannels[i].ChannelType & 24) != 0)
                {
                    // WorkingMode was set to 0 just above, so in this method the linked value 1 is
                    // the one assigned.
                    if (device_config.WorkingMode == 0)
                    {
                        // Both rows of the first ChannelEq dimension receive the same flag in this
                        // pass.
                        device_config.ChannelEq[0, i].EQLinkLR = 1;
                        device_config.ChannelEq[1, i].EQLinkLR = 1;
                    }
                    else
                    {
                        device_config.ChannelEq[0, i].EQLinkLR = 0;
                        device_config.ChannelEq[1, i].EQLinkLR = 0;
                    }
                }
                else
                {
                    // Outputs without the mask bits, including disabled slots with type 0, get -1
                    // in both rows.
                    device_config.ChannelEq[0, i].EQLinkLR = -1;
                    device_config.ChannelEq[1, i].EQLinkLR = -1;
                }
            // Second pass: for every output, derives reference crossover settings from its
            // ChannelType, LoudspeakerType and a highest_band flag, writes them to both rows of
            // ChannelXo and converts the calculated filter coefficients to 32-bit integers.
            for (int i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
            {
                // highest_band stays 0 unless the output has one of the types 44, 52, 76 or 84 and
                // either has no higher band neighbour or that neighbour's type is 43, 51, 75 or
                // 83.
                int highest_band = 0;
                // Only these four output types can get highest_band 1; for every other type,
                // including 41, 43 and 0, it stays 0.
                if ((device_config.DeviceIO.OutChannels[i].ChannelType == 44) ||
                        (device_config.DeviceIO.OutChannels[i].ChannelType == 52) ||
                        (device_config.DeviceIO.OutChannels[i].ChannelType == 76) ||
                        (device_config.DeviceIO.OutChannels[i].ChannelType == 84))
                {
                    // ihigher holds HigherBandChannelIndex, the value set in the switch. It must be
                    // -1 or a valid index from 0 to 8, because it is used directly as an array
                    // index below.
                    int ihigher = device_config.DeviceIO.OutChannels[i].HigherBandChannelIndex;
                    // The -1 check comes first, so -1 is never used as an index; an output with no
                    // higher neighbour gets highest_band 1 directly.
                    if (ihigher == -1)
                        highest_band = 1;
                    else
                        if ((device_config.DeviceIO.OutChannels[ihigher].ChannelType == 43) ||
                                (device_config.DeviceIO.OutChannels[ihigher].ChannelType == 51) ||
                                (device_config.DeviceIO.OutChannels[ihigher].ChannelType == 75) ||
                                (device_config.DeviceIO.OutChannels[ihigher].ChannelType == 83))
                            highest_band = 1;
                }
                // ReferenceFilterSettings is built from highest_band, the output's ChannelType and
                // LoudspeakerType and true, and its FilterType, FilterModel, cutoff and slope
                // properties supply every crossover value copied below.
                FilterSettingsCtrl.ReferenceFilterSettings referenceFilterSettings = new ReferenceFilterSettings(highest_band, device_config.DeviceIO.OutChannels[i].ChannelType, device_config.DeviceIO.OutChannels[i].LoudspeakerType, true);
                device_config.ChannelXo[0, i].FilterType = referenceFilterSettings.FilterType;
                device_config.ChannelXo[0, i].FilterModel = referenceFilterSettings.FilterModel;
                // The reference property LpFc goes into the field LpFr, and HpFc into HpFr; the
                // names differ but the values are copied unchanged.
                device_config.ChannelXo[0, i].LpFr = referenceFilterSettings.LpFc;
                device_config.ChannelXo[0, i].LpSl = referenceFilterSettings.LpSl;
                device_config.ChannelXo[0, i].HpFr = referenceFilterSettings.HpFc;
                device_config.ChannelXo[0, i].HpSl = referenceFilterSettings.HpSl;
                // Phase inversion starts off for every output in both rows.
                device_config.ChannelXo[0, i].InvertPhase = false;
                // XOLinkLR uses the same mask test as EQLinkLR but has no WorkingMode branch, so
                // it is always 1 or -1.
                if ((device_config.DeviceIO.OutChannels[i].ChannelType & 24) != 0)
                    device_config.ChannelXo[0, i].XOLinkLR = 1;
                else
                    device_config.ChannelXo[0, i].XOLinkLR = -1;
                // Row 1 receives the same settings as row 0, read again from the same
                // referenceFilterSettings object.
                device_config.ChannelXo[1, i].FilterType = referenceFilterSettings.FilterType;
                device_config.ChannelXo[1, i].FilterModel = referenceFilterSettings.FilterModel;
                device_config.ChannelXo[1, i].LpFr = referenceFilterSettings.LpFc;
                device_config.ChannelXo[1, i].LpSl = referenceFilterSettings.LpSl;
                device_config.ChannelXo[1, i].HpFr = referenceFilterSettings.HpFc;
                device_config.ChannelXo[1, i].HpSl = referenceFilterSettings.HpSl;
                device_config.ChannelXo[1, i].InvertPhase = false;
                if ((device_config.DeviceIO.OutChannels[i].ChannelType & 24) != 0)
                    device_config.ChannelXo[1, i].XOLinkLR = 1;
                else
                    device_config.ChannelXo[1, i].XOLinkLR = -1;
                // CalculateParameters assigns both arrays through its out parameters, each holding
                // six low-pass or high-pass values in a fixed order.
                float[] lp_params_float = new float[6] { 0, 0, 0, 0, 0, 0 }, hp_params_float = new float[6] { 0, 0, 0, 0, 0, 0 };
                // It takes the same type, model, cutoff and slope values that were stored in
                // ChannelXo above, so the coefficients match those settings; the false argument is
                // passed as given.
                FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(referenceFilterSettings.FilterType, referenceFilterSettings.FilterModel, referenceFilterSettings.LpFc,
                    referenceFilterSettings.LpSl, referenceFilterSettings.HpFc, referenceFilterSettings.HpSl, false, out lp_params_float, out hp_params_float);
                // Entries 0, 1, 3 and 4 are converted with the format arguments (1, 31), while
                // entries 2 and 5 use (0, 32). The same pattern applies to the high-pass set
                // below. Keep each position paired with its own arguments when editing, because
                // CalculateParameters fills the arrays in this fixed order of six.
                device_config.ChannelXo[0, i].LpParams[0] = Utils.Float2UInt_32(1, 31, lp_params_float[0]);
                device_config.ChannelXo[0, i].LpParams[1] = Utils.Float2UInt_32(1, 31, lp_params_float[1]);
                device_config.ChannelXo[0, i].LpParams[2] = Utils.Float2UInt_32(0, 32, lp_params_float[2]);
                device_config.ChannelXo[0, i].LpParams[3] = Utils.Float2UInt_32(1, 31, lp_params_float[3]);
                device_config.ChannelXo[0, i].LpParams[4] = Utils.Float2UInt_32(1, 31, lp_params_float[4]);
                device_config.ChannelXo[0, i].LpParams[5] = Utils.Float2UInt_32(0, 32, lp_params_float[5]);
                // The high-pass coefficients are converted with the same per-position arguments as
                // the low-pass ones and stored in row 0 only; row 1 gets copies just below.
                device_config.ChannelXo[0, i].HpParams[0] = Utils.Float2UInt_32(1, 31, hp_params_float[0]);
                device_config.ChannelXo[0, i].HpParams[1] = Utils.Float2UInt_32(1, 31, hp_params_float[1]);
                device_config.ChannelXo[0, i].HpParams[2] = Utils.Float2UInt_32(0, 32, hp_params_float[2]);
                device_config.ChannelXo[0, i].HpParams[3] = Utils.Float2UInt_32(1, 31, hp_params_float[3]);
                device_config.ChannelXo[0, i].HpParams[4] = Utils.Float2UInt_32(1, 31, hp_params_float[4]);
                device_config.ChannelXo[0, i].HpParams[5] = Utils.Float2UInt_32(0, 32, hp_params_float[5]);
                // Clone gives row 1 its own uint arrays with the same values, so changing
                // coefficients in one row later does not alter the other; assigning the reference
                // instead would share one array between both rows.
                device_config.ChannelXo[1, i].LpParams = (uint[])device_config.ChannelXo[0, i].LpParams.Clone();
                device_config.ChannelXo[1, i].HpParams = (uint[])device_config.ChannelXo[0, i].HpParams.Clone();
            }
            // Third pass: replaces each output's left/right partner and band neighbour indexes
            // with values derived by DeviceConfiguration helpers. It runs after the crossover
            // pass, so the highest_band decisions above were made from the indexes written in the
            // switch, not from these.
            for (int i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
            {
                // Get_LR_ChannelIndex overwrites the partner index set in the switch for every
                // slot, disabled ones included.
                device_config.DeviceIO.OutChannels[i].LeftRightChannelIndex = device_config.Get_LR_ChannelIndex(i);
                // fronts is used as an ordered list of output indexes, from lower band to higher
                // band, and the position of i in it decides the neighbours.
                int[] fronts = device_config.Get_Front_ChannelsIndexes(i);
                // If i does not appear in a two- or three-entry array, no inner branch matches and
                // the output keeps the band indexes written in the switch.
                if (fronts.Length == 3)
                {
                    // With three entries, the first has only a higher neighbour, the middle has
                    // both and the last has only a lower one. For example, fronts = {4, 2, 0} with
                    // i = 2 gives LowerBandChannelIndex 4 and HigherBandChannelIndex 0.
                    if (fronts[0] == i)
                    {
                        // The first entry has no lower neighbour, so -1 marks that side.
                        device_config.DeviceIO.OutChannels[i].LowerBandChannelIndex = -1; device_config.DeviceIO.OutChannels[i].HigherBandChannelIndex = fronts[1];
                    }
                    else
                        if (fronts[1] == i)
                    {
                        // The middle entry links to both outer entries, which in turn point back
                        // at it.
                        device_config.DeviceIO.OutChannels[i].LowerBandChannelIndex = fronts[0]; device_config.DeviceIO.OutChannels[i].HigherBandChannelIndex = fronts[2];
                    }
                    else
                            if (fronts[2] == i)
                    {
                        // The last entry has no higher neighbour, so -1 marks that side; with the
                        // cases above, each pair of adjacent entries names the other, keeping the
                        // links mutual.
                        device_config.DeviceIO.OutChannels[i].LowerBandChannelIndex = fronts[1]; device_config.DeviceIO.OutChannels[i].HigherBandChannelIndex = -1;
                    }
                }
                else
                    if (fronts.Length == 2)
                {
                    // With two entries, the first gets only a higher neighbour and the second only
                    // a lower one; for fronts = {2, 0} and i = 0 that is lower 2 and higher -1.
                    if (fronts[0] == i)
                    {
                        device_config.DeviceIO.OutChannels[i].LowerBandChannelIndex = -1; device_config.DeviceIO.OutChannels[i].HigherBandChannelIndex = fronts[1];
                    }
                    else
                        if (fronts[1] == i)
                    {
                        // The second entry points back at the first as its lower band, matching
                        // the higher link set for the first.
                        device_config.DeviceIO.OutChannels[i].LowerBandChannelIndex = fronts[0]; device_config.DeviceIO.OutChannels[i].HigherBandChannelIndex = -1;
                    }
                }
                else
                {
                    // Any other length, such as 0, 1 or more than 3, clears both band indexes to
                    // -1.
                    device_config.DeviceIO.OutChannels[i].LowerBandChannelIndex = -1; device_config.DeviceIO.OutChannels[i].HigherBandChannelIndex = -1;
                }
            }
        }
    }
}
