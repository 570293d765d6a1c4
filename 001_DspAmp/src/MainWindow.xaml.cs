using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using USBCommLib;
using WizardCtrl;
using DeviceConfigurationCtrl;
using FilterSettingsCtrl;
using DraggingEqualizerCtrl;

namespace DspAmp
{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Handles a crossover change from the filter settings panel. The edited channel, its
        /// bridged partner, its left-right twin and, in multi-stacked mode, its band neighbours are
        /// all written into the current preset in device_config.ChannelXo. Each record is sent with
        /// Message.MsgXo after its fields and integer parameters are complete, and the response
        /// curves are redrawn at the end. A channel that is bridged also sends its next index
        /// (channel + 1), so every "+ 1" assumes the bridged pair sits on adjacent indices.
        /// </summary>
        private void FilterSettingsItem_CrossoverEvent(object sender, FilterSettingsCtrl.CrossoverEventArgs e)
        {
            float[] LpAbc; float[] HpAbc;
            List<int> modified_list = new List<int>();
            // Only an L-R link message that turns the link off takes this short path. It clears
            // XOLinkLR and nothing else, so no filter parameters are sent from here. Every other
            // message, including one that turns the link on, goes through the full store-and-send
            // path below.
            if (e.MessageType == Message.MSG_LR_LINK_XO && e.XOLinkLR == 0)
            {
                // The flag is cleared on the edited channel first. The partner and bridge clears
                // that follow depend on this channel's bridge state and L-R index, not on the flag
                // value.
                device_config.ChannelXo[device_config.Preset, device_config.Channel].XOLinkLR = e.XOLinkLR;
                //For bridged channels, the higher channel has primacy
                if ((device_config.DeviceIO.OutChannels[device_config.Channel].Bridged) &&
                    (device_config.DeviceIO.OutChannels[device_config.Channel].CanBridge == 1))
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].XOLinkLR = 0;
                //Find the linked channel and uncheck both channels
                int tmp_idx = device_config.Get_LR_ChannelIndex(device_config.Channel);
                // The twin found here is cleared as well, so unchecking the box on either side of
                // a pair unlinks both sides.
                device_config.ChannelXo[device_config.Preset, tmp_idx].XOLinkLR = 0;
                //Since we can assign L-R link only to LL RR RH LH CL CR CH, the lower channe is never bridged
                if ((device_config.DeviceIO.OutChannels[tmp_idx].Bridged) && 
                    (device_config.DeviceIO.OutChannels[tmp_idx].CanBridge == 1))
                    device_config.ChannelXo[device_config.Preset, tmp_idx + 1].XOLinkLR = 0;
            }
            else
            {
                // The list collects every channel whose record was sent during this event. The
                // second-ring neighbour blocks read it, so it must be filled in the same order the
                // sends happen.
                modified_list = new List<int>();
                // These are the raw settings from the panel. LpFr and HpFr are indexes into
                // FilterSettings.filter_frequencies, not frequencies in hertz. LpSl and HpSl are
                // slope steps that the redraw below turns into filter orders.
                device_config.ChannelXo[device_config.Preset, device_config.Channel].FilterType = e.FilterType;
                device_config.ChannelXo[device_config.Preset, device_config.Channel].FilterModel = e.FilterModel;
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpFr = e.LPFc; 
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpSl = e.LPSl;
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpFr = e.HPFc; 
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpSl = e.HPSl;
                device_config.ChannelXo[device_config.Preset, device_config.Channel].InvertPhase = e.InvertPhase; 
                device_config.ChannelXo[device_config.Preset, device_config.Channel].XOLinkLR = e.XOLinkLR;                
                //Convert parameters to integers/boolean and send to device
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[0] = Utils.Float2UInt_32(1, 31, e.LpAbc[0]);//a
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[1] = Utils.Float2UInt_32(1, 31, e.LpAbc[1]);//b
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[2] = Utils.Float2UInt_32(0, 32, e.LpAbc[2]);//c
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[3] = Utils.Float2UInt_32(1, 31, e.LpAbc[3]);//a1
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[4] = Utils.Float2UInt_32(1, 31, e.LpAbc[4]);//b1
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[5] = Utils.Float2UInt_32(0, 32, e.LpAbc[5]);//c1
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[0] = Utils.Float2UInt_32(1, 31, e.HpAbc[0]);//a
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[1] = Utils.Float2UInt_32(1, 31, e.HpAbc[1]);//b
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[2] = Utils.Float2UInt_32(0, 32, e.HpAbc[2]);//c
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[3] = Utils.Float2UInt_32(1, 31, e.HpAbc[3]);//a1
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[4] = Utils.Float2UInt_32(1, 31, e.HpAbc[4]);//b1
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[5] = Utils.Float2UInt_32(0, 32, e.HpAbc[5]);//c1                
                // The send happens only after all six LpParams and six HpParams slots are filled,
                // because MsgXo is given the whole ChannelXo record for this preset and channel.
                Message.MsgXo(device_config.Preset, device_config.Channel, device_config.ChannelXo[device_config.Preset, device_config.Channel]);
                // Recording the edited channel here is what stops the second-ring blocks from
                // writing back into it. The higher neighbour's lower band, or the lower
                // neighbour's higher band, is normally this same channel.
                modified_list.Add(device_config.Channel);
                // Only the edited channel and its L-R twin update the inversion mark in the
                // channel list. Bridged partners and band neighbours leave the mark unchanged.
                ChannelsListItem.SetInvChannel(device_config.Channel, e.InvertPhase);
                //Bridged channels must be set and sent separately. It is not an issue since bridged channels never have left-right link support, so
                //preset values from the above code lines are discarded for the higher bridged channel and it is initialized using the lower one.
                if ((device_config.DeviceIO.OutChannels[device_config.Channel].Bridged) && (device_config.DeviceIO.OutChannels[device_config.Channel].CanBridge == 1))
                {
                    // The upper half of a bridge takes every field from the event, not from the
                    // lower channel's old record. XOLinkLR is copied too, so a bridge follows the
                    // link state of its lower half.
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].FilterType = e.FilterType; 
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].FilterModel = e.FilterModel;
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].LpFr = e.LPFc; 
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].LpSl = e.LPSl;
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].HpFr = e.HPFc; 
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].HpSl = e.HPSl;
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].InvertPhase = e.InvertPhase; 
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].XOLinkLR = e.XOLinkLR;
                    // The integer parameters are copied from the lower channel rather than
                    // converted again. The two halves therefore always receive identical
                    // coefficient words, and this copy must come after the conversion block above.
                    device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].LpParams, 0);
                    device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].HpParams, 0);               
                    // Channel indexes are cast to byte for the message. The shown code depends on
                    // indexes staying within 0 to 255.
                    Message.MsgXo(device_config.Preset, (byte)(device_config.Channel + 1), device_config.ChannelXo[device_config.Preset, device_config.Channel + 1]);
                    modified_list.Add(device_config.Channel + 1);
                }
                //if "linked to L-R" is checked, copy parameters
                if (device_config.ChannelXo[device_config.Preset, device_config.Channel].XOLinkLR == 1)
                {
                    // Get_LR_ChannelIndex gives the twin of the edited channel. Any result outside
                    // 0..8 is treated as "no twin", and that skips the whole block, including the
                    // twin's bridge partner.
                    int tmp_idx = device_config.Get_LR_ChannelIndex(device_config.Channel);
                    if ((tmp_idx >= 0 && tmp_idx <= 8))
                    {
                        // The twin receives exactly the event values, including FilterType and
                        // InvertPhase. Linked channels end up with matching records, not just
                        // matching cutoffs.
                        device_config.ChannelXo[device_config.Preset, tmp_idx].FilterType = e.FilterType;
                        device_config.ChannelXo[device_config.Preset, tmp_idx].FilterModel = e.FilterModel;
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpFr = e.LPFc; 
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpSl = e.LPSl;
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpFr = e.HPFc; 
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpSl = e.HPSl;
                        device_config.ChannelXo[device_config.Preset, tmp_idx].InvertPhase = e.InvertPhase; 
                        device_config.ChannelXo[device_config.Preset, tmp_idx].XOLinkLR = e.XOLinkLR;
                        //Convert parameters to integers/boolean and send to device
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[0] = Utils.Float2UInt_32(1, 31, e.LpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[1] = Utils.Float2UInt_32(1, 31, e.LpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[2] = Utils.Float2UInt_32(0, 32, e.LpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[3] = Utils.Float2UInt_32(1, 31, e.LpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[4] = Utils.Float2UInt_32(1, 31, e.LpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[5] = Utils.Float2UInt_32(0, 32, e.LpAbc[5]);//c1
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[0] = Utils.Float2UInt_32(1, 31, e.HpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[1] = Utils.Float2UInt_32(1, 31, e.HpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[2] = Utils.Float2UInt_32(0, 32, e.HpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[3] = Utils.Float2UInt_32(1, 31, e.HpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[4] = Utils.Float2UInt_32(1, 31, e.HpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[5] = Utils.Float2UInt_32(0, 32, e.HpAbc[5]);//c1                
                        Message.MsgXo(device_config.Preset, (byte)tmp_idx, device_config.ChannelXo[device_config.Preset, tmp_idx]);
                        modified_list.Add(tmp_idx);
                        ChannelsListItem.SetInvChannel(tmp_idx, e.InvertPhase);
                        // The twin's bridge partner copies the twin's already converted
                        // parameters. This follows the same order rule as the edited channel's
                        // bridge, so the conversion must come first.
                        if ((device_config.DeviceIO.OutChannels[tmp_idx].Bridged) && 
                            (device_config.DeviceIO.OutChannels[tmp_idx].CanBridge == 1))
                        {
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].FilterType = e.FilterType; 
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].FilterModel = e.FilterModel;
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].LpFr = e.LPFc; 
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].LpSl = e.LPSl;
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].HpFr = e.HPFc; 
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].HpSl = e.HPSl;
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].InvertPhase = e.InvertPhase; 
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].XOLinkLR = e.XOLinkLR;
                            device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx + 1].LpParams, 0);
                            device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx + 1].HpParams, 0);               
                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx + 1), device_config.ChannelXo[device_config.Preset, tmp_idx + 1]);
                            modified_list.Add(tmp_idx + 1);
                        }
                    }
                }
                // Band neighbours are kept in step only in multi-stacked mode. In other modes,
                // changing a cutoff on one channel leaves adjacent bands untouched.
                if (device_config.WorkingMode == Device_Configuration.WORKING_MODE_MULTI_STACKED)
                {                    
                    //Check for higher channel
                    if (device_config.DeviceIO.OutChannels[device_config.Channel].HigherBandChannelIndex != -1)
                    {
                        int tmp_idx1 = device_config.Channel;
                        int tmp_idx2 = device_config.DeviceIO.OutChannels[device_config.Channel].HigherBandChannelIndex;
                        // The higher band's high-pass takes this channel's low-pass cutoff and
                        // slope, so the two bands cross at the same point. For example, a LpFr
                        // index of 20 with LpSl 2 here becomes HpFr 20 with HpSl 2 on the higher
                        // band. The neighbour keeps its own FilterType, LpFr, LpSl and
                        // InvertPhase.
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx1].LpFr;
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx1].LpSl;
                        // FilterModel is forced to match, so both sides of the crossing use the
                        // same filter model.
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx1].FilterModel;
                        // The neighbour's coefficients are recalculated from its full record,
                        // because only one of its two filters changed. The out arrays LpAbc and
                        // HpAbc are reused by every later recalculation in this method, so each
                        // set must be converted before the next call.
                        FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].InvertPhase, out LpAbc, out HpAbc);
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                        Message.MsgXo(device_config.Preset, (byte)tmp_idx2, device_config.ChannelXo[device_config.Preset, tmp_idx2]);
                        modified_list.Add(tmp_idx2);
                        if ((device_config.DeviceIO.OutChannels[tmp_idx2].Bridged) && 
                            (device_config.DeviceIO.OutChannels[tmp_idx2].CanBridge == 1))
                        {
                            // The higher band's bridge partner gets only the high-pass fields and
                            // the model. Its integer parameters are a full copy of both arrays
                            // from the neighbour just sent.
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].LpParams, 0);
                            device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].HpParams, 0);
                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx2 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1]);
                            modified_list.Add(tmp_idx2 + 1);
                        }
                        // This checks the neighbour's own link flag, not the edited channel's. A
                        // linked neighbour passes the shared crossing on to its twin.
                        if (device_config.ChannelXo[device_config.Preset, tmp_idx2].XOLinkLR == 1)
                        {
                            // The twin of the neighbour is reached through the same 0..8 range
                            // test used for the edited channel's twin.
                            int tmp_idx3 = device_config.Get_LR_ChannelIndex(tmp_idx2);
                            if ((tmp_idx3 >= 0 && tmp_idx3 <= 8))
                            {
                                // The twin takes the neighbour's new high-pass values and a copy
                                // of its parameter arrays, not a fresh calculation. The twin's own
                                // low-pass settings are replaced in the device by the neighbour's
                                // LpParams.
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams, 0);
                                device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams, 0);
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                modified_list.Add(tmp_idx3);
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                    modified_list.Add(tmp_idx3 + 1);
                                }
                            }
                        }
                    }
                    //Check for lower channel
                    if (device_config.DeviceIO.OutChannels[device_config.Channel].LowerBandChannelIndex != -1)
                    {
                        // This mirrors the higher-band block. Here the lower band's low-pass takes
                        // this channel's high-pass cutoff and slope.
                        int tmp_idx1 = device_config.Channel;
                        int tmp_idx2 = device_config.DeviceIO.OutChannels[device_config.Channel].LowerBandChannelIndex;
                        // For example, an HpFr index of 12 with HpSl 1 here becomes LpFr 12 with
                        // LpSl 1 on the lower band.
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx1].HpFr;
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx1].HpSl;
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx1].FilterModel;
                        // As in the higher-band block, the lower band is recalculated in full.
                        // This keeps its own high-pass together with the new low-pass in one
                        // coefficient set.
                        FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].InvertPhase, out LpAbc, out HpAbc);
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                        Message.MsgXo(device_config.Preset, (byte)tmp_idx2, device_config.ChannelXo[device_config.Preset, tmp_idx2]);
                        modified_list.Add(tmp_idx2);
                        if ((device_config.DeviceIO.OutChannels[tmp_idx2].Bridged) && 
                            (device_config.DeviceIO.OutChannels[tmp_idx2].CanBridge == 1))
                        {
                            // The lower band's bridge partner receives the low-pass fields and
                            // model plus both parameter arrays. Its own high-pass fields stay as
                            // they were.
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].LpParams, 0);
                            device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].HpParams, 0);
                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx2 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1]);
                            modified_list.Add(tmp_idx2 + 1);
                        }
                        if (device_config.ChannelXo[device_config.Preset, tmp_idx2].XOLinkLR == 1)
                        {
                            int tmp_idx3 = device_config.Get_LR_ChannelIndex(tmp_idx2);
                            if ((tmp_idx3 >= 0 && tmp_idx3 <= 8))
                            {
                                // The lower neighbour's twin gets the neighbour's low-pass values
                                // and parameter copies, using the same pattern as the higher side.
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams, 0);
                                device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams, 0);
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                modified_list.Add(tmp_idx3);
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                    modified_list.Add(tmp_idx3 + 1);
                                }
                            }
                        }
                    }
                    //check for two channels higher
                    if (device_config.DeviceIO.OutChannels[device_config.Channel].HigherBandChannelIndex != -1)
                    {
                        // The same higher-band index is looked up again because the earlier
                        // block's locals are out of scope. This block only reads the neighbour's
                        // stored values and does not change them.
                        int tmp_idx2 = device_config.DeviceIO.OutChannels[device_config.Channel].HigherBandChannelIndex;
                        if (device_config.DeviceIO.OutChannels[tmp_idx2].HigherBandChannelIndex != -1)
                        {
                            int tmp_idx3 = device_config.DeviceIO.OutChannels[tmp_idx2].HigherBandChannelIndex;
                            // Contains skips any channel already sent in this event. Without it, a
                            // channel that is also a first-ring neighbour or twin would be
                            // overwritten with a second derivation and sent twice.
                            if (!modified_list.Contains(tmp_idx3))
                            {
                                // The band two steps up takes its high-pass from the middle band's
                                // low-pass. The middle band's LpFr is whatever it already held,
                                // because the first ring only changed its high-pass side.
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].InvertPhase, out LpAbc, out HpAbc);
                                // The conversion pairs are the same as in every other block: (1,
                                // 31) for a, b, a1, b1 and (0, 32) for c, c1.
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                // Adding this channel to the list lets the following block skip it
                                // if the same index turns up again.
                                modified_list.Add(tmp_idx3);
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                    modified_list.Add(tmp_idx3 + 1);
                                }
                                // A linked band two steps up passes its new high-pass on to its
                                // twin, and to that twin's bridge partner, by copying fields and
                                // parameter arrays.
                                if (device_config.ChannelXo[device_config.Preset, tmp_idx3].XOLinkLR == 1)
                                {
                                    int tmp_idx4 = device_config.Get_LR_ChannelIndex(tmp_idx3);
                                    if ((tmp_idx4 >= 0 && tmp_idx4 <= 8))
                                    {
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams, 0);
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams, 0);
                                        Message.MsgXo(device_config.Preset, (byte)tmp_idx4, device_config.ChannelXo[device_config.Preset, tmp_idx4]);
                                        modified_list.Add(tmp_idx4);
                                        if ((device_config.DeviceIO.OutChannels[tmp_idx4].Bridged) && 
                                            (device_config.DeviceIO.OutChannels[tmp_idx4].CanBridge == 1))
                                        {
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpParams, 0);
                                            device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpParams, 0);
                                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx4 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1]);
                                            modified_list.Add(tmp_idx4 + 1);
                                        }
                                    }
                                }
                            }
                        }
                        //Check for the lower band of the higher channel
                        if ((device_config.DeviceIO.OutChannels[tmp_idx2].LowerBandChannelIndex != -1))
                        {
                            int tmp_idx3 = device_config.DeviceIO.OutChannels[tmp_idx2].LowerBandChannelIndex;
                            if (!modified_list.Contains(tmp_idx3))
                            {
                                // If it runs, this band's low-pass follows the higher neighbour's
                                // high-pass. That keeps that crossing matched as well.
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].InvertPhase, out LpAbc, out HpAbc);
                                // Same conversion layout as above. Slots 0, 1, 3 and 4 use (1,
                                // 31), and slots 2 and 5 use (0, 32).
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                modified_list.Add(tmp_idx3);
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    // The bridge partner is written from this band's own stored
                                    // LpFr and LpSl values, not from the band it follows.
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                    modified_list.Add(tmp_idx3 + 1);
                                }
                                // The twin of this band takes a copy of its parameters so that the
                                // linked pair stays identical on the device.
                                if (device_config.ChannelXo[device_config.Preset, tmp_idx3].XOLinkLR == 1)
                                {
                                    // The same 0..8 test decides whether a twin exists. Outside
                                    // that range the twin and its bridge partner are left as they
                                    // were.
                                    int tmp_idx4 = device_config.Get_LR_ChannelIndex(tmp_idx3);
                                    if ((tmp_idx4 >= 0 && tmp_idx4 <= 8))
                                    {
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams, 0);
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams, 0);
                                        Message.MsgXo(device_config.Preset, (byte)tmp_idx4, device_config.ChannelXo[device_config.Preset, tmp_idx4]);
                                        modified_list.Add(tmp_idx4);
                                        if ((device_config.DeviceIO.OutChannels[tmp_idx4].Bridged) && 
                                            (device_config.DeviceIO.OutChannels[tmp_idx4].CanBridge == 1))
                                        {
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx4].LpFr;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx4].LpSl;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpParams, 0);
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpParams, 0);
                                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx4 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1]);
                                            modified_list.Add(tmp_idx4 + 1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //check for two channels lower
                    if (device_config.DeviceIO.OutChannels[device_config.Channel].LowerBandChannelIndex != -1)
                    {
                        // The lower-band index is looked up again here. Its record was already
                        // changed by the first ring.
                        int tmp_idx2 = device_config.DeviceIO.OutChannels[device_config.Channel].LowerBandChannelIndex;
                        if ((device_config.DeviceIO.OutChannels[tmp_idx2].HigherBandChannelIndex != -1))
                        {
                            // The higher band of the lower neighbour is normally the edited
                            // channel, which is already in the list. This block therefore acts
                            // only when that index differs.
                            int tmp_idx3 = device_config.DeviceIO.OutChannels[tmp_idx2].HigherBandChannelIndex;
                            // Channels sent in this block and the next one are not added to
                            // modified_list. The Contains checks here only see channels recorded
                            // in the earlier blocks.
                            if (!modified_list.Contains(tmp_idx3))
                            {
                                // If it runs, this band's high-pass follows the lower neighbour's
                                // stored low-pass.
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].InvertPhase, out LpAbc, out HpAbc);
                                // Same conversion layout: (1, 31) for a, b, a1, b1 and (0, 32) for
                                // c, c1.
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                }
                                // A linked band here passes its values to its twin through the
                                // same 0..8 test. The twin gets field and parameter copies rather
                                // than a fresh calculation.
                                if (device_config.ChannelXo[device_config.Preset, tmp_idx3].XOLinkLR == 1)
                                {
                                    int tmp_idx4 = device_config.Get_LR_ChannelIndex(tmp_idx3);
                                    if ((tmp_idx4 >= 0 && tmp_idx4 <= 8))
                                    {
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams, 0);
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams, 0);
                                        Message.MsgXo(device_config.Preset, (byte)tmp_idx4, device_config.ChannelXo[device_config.Preset, tmp_idx4]);
                                        if ((device_config.DeviceIO.OutChannels[tmp_idx4].Bridged) && 
                                            (device_config.DeviceIO.OutChannels[tmp_idx4].CanBridge == 1))
                                        {
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx4].HpFr;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx4].HpSl;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpParams, 0);
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpParams, 0);
                                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx4 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1]);
                                        }
                                    }
                                }
                            }
                        }
                        // The band two steps down takes its low-pass from the lower neighbour's
                        // high-pass. The lower neighbour's high-pass was not changed by the first
                        // ring.
                        if ((device_config.DeviceIO.OutChannels[tmp_idx2].LowerBandChannelIndex != -1))
                        {
                            int tmp_idx3 = device_config.DeviceIO.OutChannels[tmp_idx2].LowerBandChannelIndex;
                            // This is skipped when the band was already sent by an earlier block
                            // in this event.
                            if (!modified_list.Contains(tmp_idx3))
                            {
                                // For example, if the lower neighbour holds HpFr index 8, the band
                                // below it gets LpFr 8. It then recalculates with its own
                                // high-pass settings.
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].InvertPhase, out LpAbc, out HpAbc);
                                // Same conversion layout as every other block in this method.
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                }
                                // A linked band two steps down passes its low-pass and its
                                // parameter arrays to its twin, and to the twin's bridge partner
                                // if that twin is bridged.
                                if (device_config.ChannelXo[device_config.Preset, tmp_idx3].XOLinkLR == 1)
                                {
                                    int tmp_idx4 = device_config.Get_LR_ChannelIndex(tmp_idx3);
                                    if ((tmp_idx4 >= 0 && tmp_idx4 <= 8))
                                    {
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams, 0);
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams, 0);
                                        Message.MsgXo(device_config.Preset, (byte)tmp_idx4, device_config.ChannelXo[device_config.Preset, tmp_idx4]);
                                        if ((device_config.DeviceIO.OutChannels[tmp_idx4].Bridged) && 
                                            (device_config.DeviceIO.OutChannels[tmp_idx4].CanBridge == 1))
                                        {
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx4].LpFr;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx4].LpSl;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpParams, 0);
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpParams, 0);
                                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx4 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //Update curves for all relevant channels
                DraggingEqualizerCtrl.FilterParams[] curr_fps = new DraggingEqualizerCtrl.FilterParams[3];
                // Each slot holds the Pinpoints array of the matching curr_fps entry. Slots the
                // loop does not fill stay null, and the casts below pass them on as null.
                Object[] obj_arr = new Object[3];
                // nc counts the selected channels found so far. It is also the slot that the next
                // selected channel fills.
                int nc = 0;
                // The selection array is indexed by list position, not by physical channel.
                for (int i = 0; i < ChannelsListItem.ChannelSelection.Length; i++)
                {
                    if (ChannelsListItem.ChannelSelection[i] == ChannelsListCtrl.ChannelsList.ClistItem_Visibility.ClistItem_VisSelected)
                    {
                        // The list position is turned into a physical index before reading
                        // ChannelXo and ChannelEq. Without this, the curve would be drawn from the
                        // wrong channel's settings.
                        int c = device_config.DeviceIO.GetPhysicalIndex(i);
                        curr_fps[nc] = new DraggingEqualizerCtrl.FilterParams();
                        curr_fps[nc].FilterType = device_config.ChannelXo[device_config.Preset, c].FilterType;
                        curr_fps[nc].FilterModel = device_config.ChannelXo[device_config.Preset, c].FilterModel;
                        // A negative frequency index means that filter side has no cutoff. LPFc
                        // then keeps the default from the new FilterParams, and filter_frequencies
                        // is not indexed with a negative value.
                        if (device_config.ChannelXo[device_config.Preset, c].LpFr >= 0)
                            curr_fps[nc].LPFc = FilterSettingsCtrl.FilterSettings.filter_frequencies[device_config.ChannelXo[device_config.Preset, c].LpFr];
                        // The stored slope step is zero-based, while the drawing control takes a
                        // filter order. LpSl 0 gives order 1, and LpSl 3 gives order 4.
                        curr_fps[nc].LPOrd = device_config.ChannelXo[device_config.Preset, c].LpSl + 1;
                        if (device_config.ChannelXo[device_config.Preset, c].HpFr >= 0)
                            curr_fps[nc].HPFc = FilterSettingsCtrl.FilterSettings.filter_frequencies[device_config.ChannelXo[device_config.Preset, c].HpFr];
                        curr_fps[nc].HPOrd = device_config.ChannelXo[device_config.Preset, c].HpSl + 1;
                        curr_fps[nc].InvertPhase = device_config.ChannelXo[device_config.Preset, c].InvertPhase;
                        // The EQ pinpoints come from the same preset as the crossover values, so
                        // each curve pairs crossover and EQ from the same channel.
                        obj_arr[nc] = device_config.ChannelEq[device_config.Preset, c].Pinpoints;
                        nc++;
                    }
                }
                // The edited channel is passed on its own as the first curve. This happens whether
                // or not it is among the selected channels.
                DraggingEqualizerCtrl.FilterParams fp = new DraggingEqualizerCtrl.FilterParams();
                fp.FilterType = device_config.ChannelXo[device_config.Preset, device_config.Channel].FilterType;
                fp.FilterModel = device_config.ChannelXo[device_config.Preset, device_config.Channel].FilterModel;
                // The edited channel uses the same negative-index rule, so a disabled low-pass
                // leaves fp.LPFc at its default.
                if (device_config.ChannelXo[device_config.Preset, device_config.Channel].LpFr >= 0)
                    fp.LPFc = FilterSettingsCtrl.FilterSettings.filter_frequencies[device_config.ChannelXo[device_config.Preset, device_config.Channel].LpFr];
                // The slope-to-order mapping matches the loop above (LpSl + 1), so the edited
                // curve and the selected curves are drawn to the same scale.
                fp.LPOrd = device_config.ChannelXo[device_config.Preset, device_config.Channel].LpSl + 1;
                if (device_config.ChannelXo[device_config.Preset, device_config.Channel].HpFr >= 0)
                    fp.HPFc = FilterSettingsCtrl.FilterSettings.filter_frequencies[device_config.ChannelXo[device_config.Preset, device_config.Channel].HpFr];
                fp.HPOrd = device_config.ChannelXo[device_config.Preset, device_config.Channel].HpSl + 1;
                fp.InvertPhase = device_config.ChannelXo[device_config.Preset, device_config.Channel].InvertPhase;
                //Redraw filter graphics
                DraggingEqualizerItem.SetFilterGraphics(fp, curr_fps[0], curr_fps[1], curr_fps[2], (DeviceConfigurationCtrl.Pinpoint[])obj_arr[0], (DeviceConfigurationCtrl.Pinpoint[])obj_arr[1], 
                    (DeviceConfigurationCtrl.Pinpoint[])obj_arr[2]);
            }
        }
    }
}
