/*
 * Lays out six input channels, each a SensitivitySlider with a clip lamp and a label, and relays
 * slider moves to the host through SensitivityEvent. SetDeviceConfig must run before the link box
 * is used or a slider reports a move, because both paths read channel types from the stored
 * configuration. With the link on, a move of one ordinary channel shifts every other ordinary
 * channel by the same number of positions; disabled, battery and Lin channels never take part.
 * Checking the link gives each slider a selection window so that no linked slider can be pushed
 * past either end.
 */
using System.Windows;
using System.Windows.Controls;
using SensitivityCtrl;

namespace SensitivityCtrl
{
    public partial class Sensitivity : UserControl
    {
        /// <summary>
        /// The configuration last passed to SetDeviceConfig; its InChannels[i] is read as the
        /// channel shown by the i-th slider, lamp and label.
        /// </summary>
        private DeviceConfigurationCtrl.DeviceConfiguration devconf; 

        public delegate void SensitivityEventHandler(object sender, SliderEventArgs e);
        public event Sensitivity.SensitivityEventHandler SensitivityEvent;

        public Sensitivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The loop runs NUM_INPUTS times over six-element arrays, so NUM_INPUTS must not exceed
        /// six.
        /// </summary>
        public void LayoutReset()
        {
            SensitivitySlider[] Sensitivities = new SensitivitySlider[] { L1, L2, L3, L4, L5, L6 };
            RoundCheckBoxCtrl.RoundCheckBox[] Clips = new RoundCheckBoxCtrl.RoundCheckBox[] { clip1, clip2, clip3, clip4, clip5, clip6 };
            TextBlock[] Labs = new TextBlock[] { Ch1, Ch2, Ch3, Ch4, Ch5, Ch6 };
            for (int i = 0; i < DeviceConfigurationCtrl.DeviceIO.NUM_INPUTS; i++)
            {
                Sensitivities[i].IsEnabled = false;
                Clips[i].Opacity = 0.25;
                Labs[i].Opacity = 0.25;
            }
        }

        /// <summary>
        /// Every slider is disabled first, then only channels whose type is not DisabledChId are
        /// enabled and loaded. Values are written with raise_event, so each changed position is
        /// reported to the host. Link is cleared first, so a loaded value neither moves the other
        /// sliders nor is held by an earlier link window, and set last, so when it turns on here
        /// its windows are computed from the loaded positions.
        /// </summary>
        public void SetDeviceConfig(DeviceConfigurationCtrl.DeviceConfiguration dc, bool linked_enabled)
        {
            LayoutReset();
            devconf = dc;
            SensitivitiesLink.IsChecked = false;
            for (int i = 0; i < DeviceConfigurationCtrl.DeviceIO.NUM_INPUTS; i++)
            {
                if (devconf.DeviceIO.InChannels[i].ChannelType != DeviceConfigurationCtrl.InChannelIDs.DisabledChId)
                {
                    SetChannelLayout(devconf.DeviceIO.InChannels[i]);
                    SetChannelData(devconf.DeviceIO.InChannels[i], dc.Sensitivity[i]);
                }
            }
            SensitivitiesLink.IsChecked = linked_enabled;
        }

        /// <summary>
        /// Picks the controls by cc.ChannelIndex, a 0-based index into the six arrays, rather than
        /// by any loop position.
        /// </summary>
        public void SetChannelLayout(DeviceConfigurationCtrl.InChannelConfig cc)
        {
            SensitivitySlider[] Sensitivities = new SensitivitySlider[] { L1, L2, L3, L4, L5, L6 };
            RoundCheckBoxCtrl.RoundCheckBox[] Clips = new RoundCheckBoxCtrl.RoundCheckBox[] { clip1, clip2, clip3, clip4, clip5, clip6 };
            TextBlock[] Labs = new TextBlock[] { Ch1, Ch2, Ch3, Ch4, Ch5, Ch6 };
            if (cc.ChannelType == DeviceConfigurationCtrl.InChannelIDs.DisabledChId)
            {
                Sensitivities[cc.ChannelIndex].IsEnabled = false;
                Clips[cc.ChannelIndex].Opacity = 0.25;
                Labs[cc.ChannelIndex].Opacity = 0.25;
            }
            else
            {
                Sensitivities[cc.ChannelIndex].IsEnabled = true;
                Clips[cc.ChannelIndex].Opacity = 1.0;
                Labs[cc.ChannelIndex].Opacity = 1.0;
            }
        }

        /// <summary>
        /// value is a slider position, 0..47, not a sensitivity figure. It passes the slider's
        /// window check, so a value outside the current selection is dropped without notice.
        /// </summary>
        public void SetChannelData(DeviceConfigurationCtrl.InChannelConfig cc, int value)
        {
            SensitivitySlider[] Sensitivities = new SensitivitySlider[] { L1, L2, L3, L4, L5, L6 };
            if (cc.ChannelType != DeviceConfigurationCtrl.InChannelIDs.DisabledChId)
            {
                Sensitivities[cc.ChannelIndex].SetSensitivityValue(value, true);
            }
        }

        /// <summary>
        /// Convert.ToBoolean turns any nonzero byte into a lit lamp and zero into a dimmed one. An
        /// array whose length differs from NUM_INPUTS is ignored and leaves every lamp as it was.
        /// </summary>
        public void SetClips(byte[] clips)
        {
            RoundCheckBoxCtrl.RoundCheckBox[] Clips = new RoundCheckBoxCtrl.RoundCheckBox[] { clip1, clip2, clip3, clip4, clip5, clip6 };
            if (clips.Length == DeviceConfigurationCtrl.DeviceIO.NUM_INPUTS)
            {
                for (int i = 0; i < clips.Length; i++)
                {
                    Clips[i].IsChecked = System.Convert.ToBoolean(clips[i]);
                }
            }
        }

        /// <summary>
        /// Both the linked moves and the forwarding happen only while SensitivityEvent has a
        /// subscriber; with none, the other sliders do not follow. The sender's Index is read as a
        /// 1-based channel number, so Index - 1 picks its InChannels entry.
        /// </summary>
        private void SensitivitySliderHandler(object sender, SliderEventArgs e)
        {
            SensitivitySlider[] Sensitivities = new SensitivitySlider[] { L1, L2, L3, L4, L5, L6 };
            if (SensitivityEvent != null)
            {
                if (SensitivitiesLink.IsChecked.HasValue)
                {
                    // An indeterminate link state counts as unlinked, and a battery or Lin slider
                    // never drives the others.
                    if ((SensitivitiesLink.IsChecked.Value == true) &&
                        (devconf.DeviceIO.InChannels[(sender as SensitivitySlider).Index - 1].ChannelType != DeviceConfigurationCtrl.InChannelIDs.BatteryChId) &&
                        (devconf.DeviceIO.InChannels[(sender as SensitivitySlider).Index - 1].ChannelType != DeviceConfigurationCtrl.InChannelIDs.LinChId))
                    {
                        // Example: slider 2 moves from 20 to 23, so every other linked slider gets
                        // a delta of +3. SetSensitivityDelta raises no SliderEvent, so this loop
                        // does not re-enter itself; instead, an event is raised here for each
                        // follower, with its old and new positions read around the call. A
                        // follower that its window blocks reports equal old and new values.
                        for (int Index = 0; Index < DeviceConfigurationCtrl.DeviceIO.NUM_INPUTS; Index++)
                        {
                            if (((sender as SensitivitySlider).Index != (Index + 1)) &&
                                (devconf.DeviceIO.InChannels[Index].ChannelType != DeviceConfigurationCtrl.InChannelIDs.DisabledChId) &&
                                (devconf.DeviceIO.InChannels[Index].ChannelType != DeviceConfigurationCtrl.InChannelIDs.BatteryChId) &&
                                (devconf.DeviceIO.InChannels[Index].ChannelType != DeviceConfigurationCtrl.InChannelIDs.LinChId) &&
                                (Sensitivities[Index] != null))
                            {
                                SliderEventArgs args = new SliderEventArgs();
                                args.Index = Sensitivities[Index].Index;
                                args.OldValue = (int)Sensitivities[Index].LevelOwnSlider.Value;

                                Sensitivities[Index].SetSensitivityDelta((e.NewValue - e.OldValue));
                                
                                args.NewValue = (int)Sensitivities[Index].LevelOwnSlider.Value;
                                SensitivityEvent(Sensitivities[Index], args);
                            }
                        }
                    }
                }
                // The moved slider is reported last, after its followers.
                SensitivityEvent(sender, e);
            }
        }

        private void SensitivitiesLink_Checked(object sender, RoutedEventArgs e)
        {
            SensitivitySlider[] Sensitivities = new SensitivitySlider[] { L1, L2, L3, L4, L5, L6 };
            // Max starts at the lowest position and Min at the highest, so the first linked slider
            // replaces both.
            double Max = SensitivitySlider.SLIDER_MIN;
            double Min = SensitivitySlider.SLIDER_MAX;
            for (int Index = 0; Index < DeviceConfigurationCtrl.DeviceIO.NUM_INPUTS; Index++)
            {
                if (devconf.DeviceIO.InChannels[Index].ChannelType != DeviceConfigurationCtrl.InChannelIDs.DisabledChId &&
                    devconf.DeviceIO.InChannels[Index].ChannelType != DeviceConfigurationCtrl.InChannelIDs.BatteryChId &&
                    devconf.DeviceIO.InChannels[Index].ChannelType != DeviceConfigurationCtrl.InChannelIDs.LinChId &&
                    Sensitivities[Index] != null)
                {
                    if (Sensitivities[Index].LevelOwnSlider.Value < Min) Min = Sensitivities[Index].LevelOwnSlider.Value;
                    if (Sensitivities[Index].LevelOwnSlider.Value > Max) Max = Sensitivities[Index].LevelOwnSlider.Value;
                }
            }                   

            // Each window allows only the shift the whole group can make: down by Min and up by
            // SLIDER_MAX minus Max. Example: positions 10, 20 and 30 give windows 0..27, 10..37
            // and 20..47, so all of them move together between -10 and +17.
            for (int Index = 0; Index < DeviceConfigurationCtrl.DeviceIO.NUM_INPUTS; Index++)
            {
                if (devconf.DeviceIO.InChannels[Index].ChannelType != DeviceConfigurationCtrl.InChannelIDs.DisabledChId &&
                    devconf.DeviceIO.InChannels[Index].ChannelType != DeviceConfigurationCtrl.InChannelIDs.BatteryChId &&
                    devconf.DeviceIO.InChannels[Index].ChannelType != DeviceConfigurationCtrl.InChannelIDs.LinChId &&
                    Sensitivities[Index] != null)
                {
                    Sensitivities[Index].LevelOwnSlider.SelectionEnd = Sensitivities[Index].LevelOwnSlider.Value + (SensitivitySlider.SLIDER_MAX - Max);
                    Sensitivities[Index].LevelOwnSlider.SelectionStart = Sensitivities[Index].LevelOwnSlider.Value - (Min - SensitivitySlider.SLIDER_MIN);
                    Sensitivities[Index].LevelOwnSlider.IsSelectionRangeEnabled = true;
                }
            }
        }

        /// <summary>
        /// Restores the full window on all six sliders, whatever their channel type, so later loads
        /// and drags are no longer bounded by the group.
        /// </summary>
        private void SensitivitiesLink_Unchecked(object sender, RoutedEventArgs e)
        {
            SensitivitySlider[] Sensitivities = new SensitivitySlider[] { L1, L2, L3, L4, L5, L6 };
            for (int Index = 0; Index < DeviceConfigurationCtrl.DeviceIO.NUM_INPUTS; Index++)
            {
                if (Sensitivities[Index] != null)
                {
                    Sensitivities[Index].ResetLinkedSensitivity();
                    Sensitivities[Index].LevelOwnSlider.IsSelectionRangeEnabled = false;
                }
            }
        }
    }

}
