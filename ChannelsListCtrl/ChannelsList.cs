/*
 * Draws a nine-row list of output channels and tracks which rows are selected. SetDeviceConfig
 * stores the configuration, hides every element through LayoutReset, and then lays out each
 * enabled output on the row given by its ChannelIndex, using single or bridged (two-row) elements.
 * LoadSettings and the SetMute/SetSolo/SetFds/SetInv methods then colour the status markers, and
 * they read the stored configuration, so SetDeviceConfig must run first. A left click maps the
 * pointer's height to a row and raises SelectionChanged, while SetChannelSelection draws the
 * highlight and updates the selection array. Channel names stay empty until SetLanguage has loaded
 * the label strings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using DeviceConfigurationCtrl;
using Language;

namespace ChannelsListCtrl
{
    /// <summary>
    /// ChannelsList.xaml の相互作用ロジック
    /// </summary>
    public partial class ChannelsList : UserControl
    {
#region Field
        /// <summary>
        /// Number of rows in the list; every per-row array and loop in this control is sized by it,
        /// and a click's row is found by dividing the border's height by it.
        /// </summary>
        public const int NCHSMAX = 9;
        /// <summary>
        /// Opacity of a mute, solo, fine-delay or invert marker whose state is off; the on state
        /// uses full opacity and a colour.
        /// </summary>
        private const double OPACITY_VALUE = 0.25;
        /// <summary>
        /// Opacity of the help overlay while the pointer is over it; the leave value below is its
        /// resting opacity.
        /// </summary>
        private const double ENTER_HELP_OPACITY = 0.3;
        private const double LEAVE_HELP_OPACITY = 0.1;

        /// <summary>
        /// Maps a display row (ChannelIndex) to the device output index laid out on it, or -1 if no
        /// output uses that row. SetChannelSelection skips rows that hold -1.
        /// </summary>
        private int[] device_channel_index = new int[NCHSMAX];
        /// <summary>
        /// Configuration saved by SetDeviceConfig; the status setters, selection and click handling
        /// all read their output data from it, so they need it set first.
        /// </summary>
        private DeviceConfiguration devconf;
        /// <summary>
        /// Selection state per display row: 0 is unselected, 1 is the single selection, and
        /// multi-select toggles a row to ClistItem_VisSelected.
        /// </summary>
        private int[] channel_selection = new int[NCHSMAX];
        /// <summary>
        /// Fill colour of the highlight behind a single-selected row.
        /// </summary>
        public readonly System.Windows.Media.Color SELECTED_CHANNEL_COLOR 
            = System.Windows.Media.Colors.DodgerBlue;
        /// <summary>
        /// Fill given to highlights of rows cleared by a single selection; a later Ctrl-click shows
        /// such a row again with this grey fill.
        /// </summary>
        public readonly System.Windows.Media.Color MULTI_SELECTION_COLOR
            = System.Windows.Media.Color.FromRgb(192, 192, 192);


        /// <summary>
        /// Label fragments for GetChannelName, filled by SetLanguage. Until then every name built
        /// is blank except "---".
        /// </summary>
        private string STR_TWEETER = string.Empty;
        private string STR_MID_HI = string.Empty;
        private string STR_MIDRANGE = string.Empty;
        private string STR_WOOFER = string.Empty;
        private string STR_FRONT_LEFT = string.Empty;
        private string STR_FRONT_RIGHT = string.Empty;
        private string STR_REAR_LEFT = string.Empty;
        private string STR_REAR_RIGHT = string.Empty;
        private string STR_CENTER = string.Empty;
        private string STR_SUBWOOFER = string.Empty;
        private string STR_SUBWOOFER_LEFT = string.Empty;
        private string STR_SUBWOOFER_RIGHT = string.Empty;
#endregion Field

#region Event
        /// <summary>
        /// SelectionChanged carries an object array of the clicked device output index and a bool
        /// that is true when Ctrl was held.
        /// </summary>
        public delegate void SelectionChangedHandler(object sender, ObjEventArgs e);
        public event SelectionChangedHandler SelectionChanged;

        /// <summary>
        /// Raised when the help overlay is clicked, with a fixed help identifier.
        /// </summary>
        public delegate void HelpModeEventHandler(object sender, HelpEventArgs e);
        public event HelpModeEventHandler HelpModeEvent;
#endregion Event

        /// <summary>
        /// The XAML elements must exist before LayoutReset hides them and clears the row maps, so
        /// InitializeComponent runs first.
        /// </summary>
        public ChannelsList()
        {
            InitializeComponent();

            this.LayoutReset();
        }

        /// <summary>
        /// Gives all nine single-row and six bridged channel name blocks the same style item from
        /// the language pack and caches the localized labels used to build channel names. Names
        /// already shown are not rebuilt here; SetDeviceConfig has to run again to use the new
        /// labels.
        /// </summary>
        public void SetLanguage(LanguagePack langpack)
        {
            // Every channel name block, single or bridged, uses the same style item.
            LanguageManager.SetElementStyle(this.Ch1, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch2, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch3, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch4, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch5, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch6, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch7, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch8, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch9, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch12, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch34, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch56, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch67, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch78, langpack.GetItem("03", "0001"));
            LanguageManager.SetElementStyle(this.Ch89, langpack.GetItem("03", "0001"));

            // Each label is read from its own item in the pack; GetChannelName adds them together,
            // for example a front-left label plus a space plus a woofer label.
            this.STR_TWEETER = langpack.GetItem("03", "1003").Label;
            this.STR_MID_HI = langpack.GetItem("03", "1002").Label;
            this.STR_MIDRANGE = langpack.GetItem("03", "1001").Label;
            this.STR_WOOFER = langpack.GetItem("03", "1004").Label;
            this.STR_FRONT_LEFT = langpack.GetItem("03", "1128").Label;
            this.STR_FRONT_RIGHT = langpack.GetItem("03", "1130").Label;
            this.STR_REAR_LEFT = langpack.GetItem("03", "1148").Label;
            this.STR_REAR_RIGHT = langpack.GetItem("03", "1150").Label;
            this.STR_CENTER = langpack.GetItem("03", "1160").Label;
            this.STR_SUBWOOFER = langpack.GetItem("03", "1180").Label;
            this.STR_SUBWOOFER_LEFT = langpack.GetItem("03", "1188").Label;
            this.STR_SUBWOOFER_RIGHT = langpack.GetItem("03", "1190").Label;
        }

        /// <summary>
        /// Disabling only hides every row element and clears selection and row mapping; the stored
        /// configuration is kept.
        /// </summary>
        public void DisableControl()
        {
            this.LayoutReset();
        }

        /// <summary>
        /// Hides every per-row element, sets each row's selection to 0 and each row mapping to -1,
        /// then hides both pre-out markers. Text, colours and opacity are left alone, so layout has
        /// to set Visibility again to show a row.
        /// </summary>
        public void LayoutReset()
        {
            
            int i;

            // Each array is indexed by display row 0 to 8. The bridged arrays have elements only
            // at rows 0, 2, 4, 5, 6 and 7 and hold null at rows 1, 3 and 8, so each access below
            // checks for null.
            TextBlock[] text_channels             = { Ch1, Ch2, Ch3, Ch4, Ch5, Ch6, Ch7, Ch8, Ch9 };
            TextBlock[] text_channels_bridged     = { Ch12, null, Ch34, null, Ch56, Ch67, Ch78, Ch89, null };
            TextBlock[] text_name                 = { N1, N2, N3, N4, N5, N6, N7, N8, N9 };
            TextBlock[] text_mute                 = { m1, m2, m3, m4, m5, m6, m7, m8, m9 };
            TextBlock[] text_mute_bridged         = { m12, null, m34, null, m56, m67, m78, m89, null };
            TextBlock[] text_solo                 = { s1, s2, s3, s4, s5, s6, s7, s8, s9 };
            TextBlock[] text_solo_bridged         = { s12, null, s34, null, s56, s67, s78, s89, null };
            TextBlock[] text_fds                  = { fds1, fds2, fds3, fds4, fds5, fds6, fds7, fds8, fds9 };
            TextBlock[] text_fds_bridged          = { fds12, null, fds34, null, fds56, fds67, fds78, fds89, null };
            TextBlock[] text_invert               = { inv1, inv2, inv3, inv4, inv5, inv6, inv7, inv8, inv9 };
            TextBlock[] text_invert_bridged       = { inv12, null, inv34, null, inv56, inv67, inv78, inv89, null };
            TextBlock[] text_external_dp          = { ext1, ext2, ext3, ext4, ext5, ext6, ext7, ext8, ext9 };
            TextBlock[] text_external_dp_bridged  = { ext12, null, ext34, null, ext56, ext67, ext78, ext89, null };
            Rectangle[] rect_select               = { sel1, sel2, sel3, sel4, sel5, sel6, sel7, sel8, sel9 };
            Path[] path_bridged                   = { BRG12, null, BRG34, null, BRG56, BRG67, BRG78, BRG89, null };
            Rectangle[] rect_select_bridged       = { sel12, null, sel34, null, sel56, sel67, sel78, sel89, null };

            // One pass covers every row, hiding both the single and bridged forms of each element.
            for (i = 0; i < NCHSMAX; ++i)
            {
                if (text_channels.GetValue(i) != null)
                    ((TextBlock)text_channels.GetValue(i)).Visibility = Visibility.Hidden;
                if (text_channels_bridged.GetValue(i) != null)
                    ((TextBlock)text_channels_bridged.GetValue(i)).Visibility = Visibility.Hidden;
                if (text_name.GetValue(i) != null)
                    ((TextBlock)text_name.GetValue(i)).Visibility = Visibility.Hidden;
                if (text_mute.GetValue(i) != null)
                    ((TextBlock)text_mute.GetValue(i)).Visibility = Visibility.Hidden;
                if (text_mute_bridged.GetValue(i) != null)
                    ((TextBlock)text_mute_bridged.GetValue(i)).Visibility = Visibility.Hidden;
                if (text_solo.GetValue(i) != null)
                    ((TextBlock)text_solo.GetValue(i)).Visibility = Visibility.Hidden;
                if (text_solo_bridged.GetValue(i) != null)
                    ((TextBlock)text_solo_bridged.GetValue(i)).Visibility = Visibility.Hidden;
                if (text_fds.GetValue(i) != null)
                    ((TextBlock)text_fds.GetValue(i)).Visibility = Visibility.Hidden;
                if (text_fds_bridged.GetValue(i) != null)
                    ((TextBlock)text_fds_bridged.GetValue(i)).Visibility = Visibility.Hidden;
                if (text_invert.GetValue(i) != null)
                    ((TextBlock)text_invert.GetValue(i)).Visibility = Visibility.Hidden;
                if (text_invert_bridged.GetValue(i) != null)
                    ((TextBlock)text_invert_bridged.GetValue(i)).Visibility = Visibility.Hidden;
                if (text_external_dp.GetValue(i) != null)
                    ((TextBlock)text_external_dp.GetValue(i)).Visibility = Visibility.Hidden;
                if (rect_select.GetValue(i) != null)
                    ((Rectangle)rect_select.GetValue(i)).Visibility = Visibility.Hidden;
                if(text_external_dp_bridged.GetValue(i) != null)
                    ((TextBlock)text_external_dp_bridged.GetValue(i)).Visibility = Visibility.Hidden;
                if(rect_select_bridged.GetValue(i) != null)
                    ((Rectangle)rect_select_bridged.GetValue(i)).Visibility = Visibility.Hidden;
                if(path_bridged.GetValue(i) != null)
                    ((Path)path_bridged.GetValue(i)).Visibility = Visibility.Hidden;
                // Clearing the map to -1 makes SetChannelSelection skip every row until
                // SetChannelLayout maps it again.
                this.channel_selection[i] = 0;
                device_channel_index[i] = -1;
            }

            //PREOUTは明示的に非表示にする
            this.PRE5.Visibility = Visibility.Hidden;
            this.PRE9.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Entry point for a new configuration: it is stored first because later status and
        /// selection calls read it, then the old layout is cleared so rows that are no longer used
        /// stay hidden, and then each of the nine device outputs is placed on its row.
        /// </summary>
        public void SetDeviceConfig(DeviceConfiguration dc)
        {
            this.devconf = dc;
            this.LayoutReset();
            for (int i = 0; i < NCHSMAX; ++i)
                SetChannelLayout(i, dc);
        }

        /// <summary>
        /// Builds a display name from a channel type and a loudspeaker type. Type 0 gives "---".
        /// Otherwise the low 8 bits of the channel type are tested against bit masks in a fixed
        /// order, and the first mask whose bits are all set picks the position label, so order
        /// matters: 120 contains the bits of 40, 48, 72, 80 and 96 but becomes front left. The
        /// three subwoofer types need an exact match. A type that matches nothing gives an empty
        /// string.
        /// </summary>
        public string GetChannelName(int channel_type, int loudspeaker_type)
        {
            string ch_name = string.Empty;
            // Zero is handled before the masks.
            if (channel_type == 0)
                ch_name = "---";
            else if (((byte)channel_type & 40) == 40)
            {
                // The position label always ends with a space. If no case below matches the
                // loudspeaker type, the name is just that label and the space.
                ch_name = STR_FRONT_LEFT + " ";
                // Each group of three cases gets the same label, for example 1, 33 and 65 all add
                // the woofer label. Some groups add nothing, which leaves the position label
                // alone.
                switch (loudspeaker_type)
                {
                    case 1:
                    case 33:
                    case 65:
                        ch_name += STR_WOOFER;
                        break;
                    case 2:
                    case 34:
                    case 66:
                        ch_name += STR_MIDRANGE;
                        break;
                    case 4:
                    case 36:
                    case 68:
                        ch_name += STR_TWEETER;
                        break;
                    case 19:
                    case 51:
                    case 83:
                        ch_name += STR_WOOFER;
                        break;
                    case 21:
                    case 53:
                    case 85:
                        ch_name += String.Empty;
                        break;
                    case 22:
                    case 54:
                    case 86:
                        ch_name += STR_MID_HI;
                        break;
                    case 23:
                    case 55:
                    case 87:
                        ch_name += String.Empty;
                        break;
                }
            }
            else if (((byte)channel_type & 48) == 48)
            {
                // Same loudspeaker cases as front left, with the front-right label.
                ch_name = STR_FRONT_RIGHT + " ";
                switch (loudspeaker_type)
                {
                    case 1:
                    case 33:
                    case 65:
                        ch_name += STR_WOOFER;
                        break;
                    case 2:
                    case 34:
                    case 66:
                        ch_name += STR_MIDRANGE;
                        break;
                    case 4:
                    case 36:
                    case 68:
                        ch_name += STR_TWEETER;
                        break;
                    case 19:
                    case 51:
                    case 83:
                        ch_name += STR_WOOFER;
                        break;
                    case 21:
                    case 53:
                    case 85:
                        ch_name += String.Empty;
                        break;
                    case 22:
                    case 54:
                    case 86:
                        ch_name += STR_MID_HI;
                        break;
                    case 23:
                    case 55:
                    case 87:
                        ch_name += String.Empty;
                        break;
                }
            }
            else if (((byte)channel_type & 72) == 72)
            {
                // The rear positions accept only three loudspeaker groups: woofer, tweeter and one
                // group that adds nothing.
                ch_name = STR_REAR_LEFT + " ";
                switch (loudspeaker_type)
                {
                    case 1:
                    case 33:
                    case 65:
                        ch_name += STR_WOOFER;
                        break;
                    case 4:
                    case 36:
                    case 68:
                        ch_name += STR_TWEETER;
                        break;
                    case 21:
                    case 53:
                    case 85:
                        ch_name += String.Empty;
                        break;
                }
            }
            else if (((byte)channel_type & 80) == 80)
            {
                ch_name = STR_REAR_RIGHT + " ";
                switch (loudspeaker_type)
                {
                    case 1:
                    case 33:
                    case 65:
                        ch_name += STR_WOOFER;
                        break;
                    case 4:
                    case 36:
                    case 68:
                        ch_name += STR_TWEETER;
                        break;
                    case 21:
                    case 53:
                    case 85:
                        ch_name += String.Empty;
                        break;
                }
            }
            else if (((byte)channel_type & 96) == 96)
            {
                // Center accepts only single values rather than groups of three: 1 and 33 add
                // woofer, 4 and 36 add tweeter, and 21 adds nothing.
                ch_name = STR_CENTER + " ";
                switch (loudspeaker_type)
                {
                    case 1:
                        ch_name += STR_WOOFER;
                        break;
                    case 4:
                        ch_name += STR_TWEETER;
                        break;
                    case 33:
                        ch_name += STR_WOOFER;
                        break;
                    case 36:
                        ch_name += STR_TWEETER;
                        break;
                    case 21:
                        ch_name += String.Empty;
                        break;
                }
            }
            else if ((byte)channel_type == 136)
            {
                // Subwoofer names have no loudspeaker suffix and no trailing space. 136 and 144
                // would fail every mask test above (136 AND 40 is 8), so they reach these exact
                // checks.
                ch_name = STR_SUBWOOFER_LEFT;
            }
            else if ((byte)channel_type == 144)
            {
                ch_name = STR_SUBWOOFER_RIGHT;
            }
            else if ((byte)channel_type == 128)
            {
                ch_name = STR_SUBWOOFER;
            }
            // The result is an empty string when the channel type is nonzero but matches no mask
            // or exact value.
            return ch_name;
        }

        /// <summary>
        /// Sets the fine-delay, invert, mute and solo markers of each enabled output from the given
        /// configuration, with fine delay and invert taken from the current preset. The setters
        /// look up rows through the stored devconf, so dc should be the same object passed to
        /// SetDeviceConfig. Disabled outputs are skipped and keep whatever marker state they had.
        /// </summary>
        public int LoadSettings(DeviceConfiguration dc)
        {
            for (int i = 0; i < NCHSMAX; ++i)
            {
                // Only enabled outputs were laid out and so have visible markers to update.
                if (dc.DeviceIO.OutChannels[i].Enabled)
                {
                    // Any nonzero fine-delay setting counts as on; the same nonzero-means-on rule
                    // applies to mute and solo below.
                    if (dc.ChannelDl[(int)dc.Preset, i].FineDelaySettings != 0)
                        SetFdsChannel(i, true);
                    else
                        SetFdsChannel(i, false);
                    if (dc.ChannelXo[(int)dc.Preset, i].InvertPhase)
                        SetInvChannel(i, true);
                    else
                        SetInvChannel(i, false);
                    if (dc.Mute[i] != 0)
                        SetMuteChannel(i, true);
                    else
                        SetMuteChannel(i, false);
                    if (dc.Solo[i] != 0)
                        SetSoloChannel(i, true);
                    else
                        SetSoloChannel(i, false);
                }                
            }
            // The return value is always 0.
            return 0;
        }

        /// <summary>
        /// Places device output index on its display row (ChannelIndex) and fills its name and
        /// external label. It only sets elements to visible and never hides them, so a LayoutReset
        /// must come first, as SetDeviceConfig does. A bridged output with CanBridge 1 uses the
        /// two-row elements; a bridged output with any other CanBridge value shows only its row
        /// name, because the partner row draws the shared block.
        /// </summary>
        public void SetChannelLayout(int index, DeviceConfiguration dc)
        {
            // index picks the device output and oc_config.ChannelIndex picks the display row, so
            // all element lookups below use ChannelIndex.
            OutChannelConfig oc_config = dc.DeviceIO.OutChannels[index];

            // These arrays mirror the ones in LayoutReset. A bridged output with CanBridge 1 must
            // sit on row 0, 2, 4, 5, 6 or 7, because the bridged arrays hold null at the other
            // rows.
            TextBlock[] text_channels             = { Ch1, Ch2, Ch3, Ch4, Ch5, Ch6, Ch7, Ch8, Ch9 };
            TextBlock[] text_channels_bridged     = { Ch12, null, Ch34, null, Ch56, Ch67, Ch78, Ch89, null };
            TextBlock[] text_name                 = { N1, N2, N3, N4, N5, N6, N7, N8, N9 };
            TextBlock[] text_mute                 = { m1, m2, m3, m4, m5, m6, m7, m8, m9 };
            TextBlock[] text_mute_bridged         = { m12, null, m34, null, m56, m67, m78, m89, null };
            TextBlock[] text_solo                 = { s1, s2, s3, s4, s5, s6, s7, s8, s9 };
            TextBlock[] text_solo_bridged         = { s12, null, s34, null, s56, s67, s78, s89, null };
            TextBlock[] text_fds                  = { fds1, fds2, fds3, fds4, fds5, fds6, fds7, fds8, fds9 };
            TextBlock[] text_fds_bridged          = { fds12, null, fds34, null, fds56, fds67, fds78, fds89, null };
            TextBlock[] text_invert               = { inv1, inv2, inv3, inv4, inv5, inv6, inv7, inv8, inv9 };
            TextBlock[] text_invert_bridged       = { inv12, null, inv34, null, inv56, inv67, inv78, inv89, null };
            TextBlock[] text_external_dp          = { ext1, ext2, ext3, ext4, ext5, ext6, ext7, ext8, ext9 };
            TextBlock[] text_external_dp_bridged  = { ext12, null, ext34, null, ext56, ext67, ext78, ext89, null };
            Rectangle[] rect_select               = { sel1, sel2, sel3, sel4, sel5, sel6, sel7, sel8, sel9 };
            Rectangle[] rect_select_bridged       = { sel12, null, sel34, null, sel56, sel67, sel78, sel89, null };
            Path[] path_bridged                   = { BRG12, null, BRG34, null, BRG56, BRG67, BRG78, BRG89, null };

            // A disabled output leaves its row hidden and its row mapping at -1.
            if (oc_config.Enabled)
            {
#region NameCard
                // Name text depends on the labels loaded by SetLanguage.
                string ch_name = this.GetChannelName(oc_config.ChannelType, oc_config.LoudspeakerType);
                // Records which device output owns this row; SetChannelSelection and the status
                // setters depend on this mapping.
                device_channel_index[oc_config.ChannelIndex] = index;
                // For a bridged pair, the output with CanBridge 1 draws the combined name, bridge
                // path and status markers over both rows.
                if (oc_config.Bridged)
                {
                    // The other half of the pair shows only its row name, so its mute, solo and
                    // other markers stay hidden.
                    if (oc_config.CanBridge == 1)
                    {
                        ((TextBlock)text_channels_bridged.GetValue(oc_config.ChannelIndex)).Text = ch_name;
                        ((TextBlock)text_channels_bridged.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                        ((TextBlock)text_name.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                        ((Path)path_bridged.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                        ((TextBlock)text_mute_bridged.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                        ((TextBlock)text_solo_bridged.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                        ((TextBlock)text_fds_bridged.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                        ((TextBlock)text_invert_bridged.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;                        
                    }
                    else
                    {
                        //このチャンネルはブリッジのためスキップ
                        ((TextBlock)text_name.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    ((TextBlock)text_channels.GetValue(oc_config.ChannelIndex)).Text = ch_name;
                    ((TextBlock)text_channels.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                    ((TextBlock)text_name.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                    ((TextBlock)text_mute.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                    ((TextBlock)text_solo.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                    ((TextBlock)text_fds.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                    ((TextBlock)text_invert.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                }
#endregion NameCard
                // Only rows 4 and 8 have a pre-out marker; a pre-out flag on any other row has no
                // effect.
                if (oc_config.Preout)
                {
                    if (oc_config.ChannelIndex == 4)
                    {
                        PRE5.Visibility = Visibility.Visible;
                    }
                    else if (oc_config.ChannelIndex == 8)
                    {
                        PRE9.Visibility = Visibility.Visible;
                    }
                }
                // External is put into the label as a number, for example External 4 gives "AP4D"
                // followed by a suffix that depends on the model and the row.
                if (oc_config.External != 0)
                {
                    if (oc_config.Bridged)
                    {
                        if (oc_config.CanBridge == 1)
                        {
                            // Bridged suffix: model 2 with External 4 gives "-1/2" on row 5 and
                            // "-3/4" on row 7, and model 1 uses rows 4 and 6 for the same
                            // suffixes. Other rows get no suffix. The other half of the pair
                            // (CanBridge not 1) shows no external label.
                            string ch_div = string.Empty;
                            // DeviceModel decides which rows the suffix is counted from; models
                            // other than 1 and 2 never get a suffix.
                            if (dc.DeviceModel == 2)
                            {
                                if (oc_config.External == 4)
                                {
                                    switch (oc_config.ChannelIndex)
                                    {
                                        case 5: ch_div = "-1/2"; break;
                                        case 7: ch_div = "-3/4"; break;
                                        default: ch_div = string.Empty; break;
                                    }
                                }
                            }
                            else if (dc.DeviceModel == 1)
                            {
                                if (oc_config.External == 4)
                                {
                                    switch (oc_config.ChannelIndex)
                                    {
                                        case 4: ch_div = "-1/2"; break;
                                        case 6: ch_div = "-3/4"; break;
                                        default: ch_div = string.Empty; break;
                                    }
                                }
                            }
                            ((TextBlock)text_external_dp_bridged.GetValue(oc_config.ChannelIndex)).Text
                                = "AP" + oc_config.External.ToString() + "D" + ch_div;
                            ((TextBlock)text_external_dp_bridged.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                            ((TextBlock)text_external_dp_bridged.GetValue(oc_config.ChannelIndex)).Foreground 
                                = new SolidColorBrush(System.Windows.Media.Colors.LightGreen);
                        }
                    }
                    else
                    {
                        // Single-row suffix is the row's offset from a model-specific base, added
                        // only when External is 4.
                        string ch_div = string.Empty;
                        if (dc.DeviceModel == 2)
                        {
                            if (oc_config.External == 4)
                            {
                                // Model 2 counts from row 4: row 6 gives "-2", so the label is
                                // "AP4D-2".
                                ch_div = "-" + (oc_config.ChannelIndex - 4).ToString();
                            }
                        }
                        else if (dc.DeviceModel == 1)
                        {
                            if (oc_config.External == 4)
                            {
                                // Model 1 counts from row 3: row 6 gives "-3", so the label is
                                // "AP4D-3".
                                ch_div = "-" + (oc_config.ChannelIndex - 3).ToString();
                            }
                        }
                        ((TextBlock)text_external_dp.GetValue(oc_config.ChannelIndex)).Text
                            = "AP" + oc_config.External.ToString() + "D" + ch_div;
                        ((TextBlock)text_external_dp.GetValue(oc_config.ChannelIndex)).Visibility = Visibility.Visible;
                        ((TextBlock)text_external_dp.GetValue(oc_config.ChannelIndex)).Foreground 
                            = new SolidColorBrush(System.Windows.Media.Colors.LightGreen);
                    }
                }
            }
        } //public void SetChannelLayout(int index, DeviceConfiguration dc)

        /// <summary>
        /// Shows a device output's mute marker as on (red, full opacity) or off (white, dimmed). It
        /// needs devconf from SetDeviceConfig. The row comes from the output's ChannelIndex, and
        /// the bridged marker is used when the output is bridged.
        /// </summary>
        public void SetMuteChannel(int index, bool status)
        {
            TextBlock[] text_mute = { m1, m2, m3, m4, m5, m6, m7, m8, m9 };
            TextBlock[] text_mute_bridged = { m12, null, m34, null, m56, m67, m78, m89, null };

            // index is the device output; the marker arrays are indexed by the display row stored
            // in its ChannelIndex.
            int physical_ch_index = devconf.DeviceIO.OutChannels[index].ChannelIndex;

            // A bridged output whose CanBridge is not 1 changes nothing, because its pair's
            // CanBridge-1 side owns the shared marker.
            if (devconf.DeviceIO.OutChannels[index].Bridged)
            {
                // Only this side of the pair has a bridged marker; its row must be one where the
                // bridged array is not null.
                if (devconf.DeviceIO.OutChannels[index].CanBridge == 1)
                {
                    // On uses full opacity and a status colour, and off returns to white at
                    // OPACITY_VALUE; solo, fine delay and invert use the same pattern.
                    if (status)
                    {
                        text_mute_bridged[physical_ch_index].Opacity = 1.00;
                        text_mute_bridged[physical_ch_index].Foreground = System.Windows.Media.Brushes.Red;
                    }
                    else
                    {
                        text_mute_bridged[physical_ch_index].Opacity = ChannelsList.OPACITY_VALUE;
                        text_mute_bridged[physical_ch_index].Foreground = System.Windows.Media.Brushes.White;
                    }
                }
            }
            else
            {
                if (status)
                {
                    text_mute[physical_ch_index].Opacity = 1.00;
                    text_mute[physical_ch_index].Foreground = System.Windows.Media.Brushes.Red;
                }
                else
                {
                    text_mute[physical_ch_index].Opacity = ChannelsList.OPACITY_VALUE;
                    text_mute[physical_ch_index].Foreground = System.Windows.Media.Brushes.White;
                }
            }
        }

        /// <summary>
        /// Same row lookup and bridge rules as SetMuteChannel; the on state is light green.
        /// </summary>
        public void SetSoloChannel(int index, bool status)
        {
            TextBlock[] text_solo = { s1, s2, s3, s4, s5, s6, s7, s8, s9 };
            TextBlock[] text_solo_bridged = { s12, null, s34, null, s56, s67, s78, s89, null };

            int physical_ch_index = devconf.DeviceIO.OutChannels[index].ChannelIndex;

            if (devconf.DeviceIO.OutChannels[index].Bridged)
            {
                if (devconf.DeviceIO.OutChannels[index].CanBridge == 1)
                {
                    if (status)
                    {
                        text_solo_bridged[physical_ch_index].Opacity = 1.00;
                        text_solo_bridged[physical_ch_index].Foreground = System.Windows.Media.Brushes.LightGreen;
                    }
                    else
                    {
                        text_solo_bridged[physical_ch_index].Opacity = ChannelsList.OPACITY_VALUE;
                        text_solo_bridged[physical_ch_index].Foreground = System.Windows.Media.Brushes.White;
                    }
                }
            }
            else
            {
                if (status)
                {
                    text_solo[physical_ch_index].Opacity = 1.00;
                    text_solo[physical_ch_index].Foreground = System.Windows.Media.Brushes.LightGreen;
                }
                else
                {
                    text_solo[physical_ch_index].Opacity = ChannelsList.OPACITY_VALUE;
                    text_solo[physical_ch_index].Foreground = System.Windows.Media.Brushes.White;
                }
            }
        }

        /// <summary>
        /// Same row lookup and bridge rules as SetMuteChannel; the on state is yellow.
        /// </summary>
        public void SetFdsChannel(int index, bool status)
        {
            TextBlock[] text_fds = { fds1, fds2, fds3, fds4, fds5, fds6, fds7, fds8, fds9 };
            TextBlock[] text_fds_bridged = { fds12, null, fds34, null, fds56, fds67, fds78, fds89, null };

            int physical_ch_index = devconf.DeviceIO.OutChannels[index].ChannelIndex;

            if (devconf.DeviceIO.OutChannels[index].Bridged)
            {
                if (devconf.DeviceIO.OutChannels[index].CanBridge == 1)
                {
                    if (status)
                    {
                        text_fds_bridged[physical_ch_index].Opacity = 1.00;
                        text_fds_bridged[physical_ch_index].Foreground = System.Windows.Media.Brushes.Yellow;
                    }
                    else
                    {
                        text_fds_bridged[physical_ch_index].Opacity = ChannelsList.OPACITY_VALUE;
                        text_fds_bridged[physical_ch_index].Foreground = System.Windows.Media.Brushes.White;
                    }
                }
            }
            else
            {
                if (status)
                {
                    text_fds[physical_ch_index].Opacity = 1.00;
                    text_fds[physical_ch_index].Foreground = System.Windows.Media.Brushes.Yellow;
                }
                else
                {
                    text_fds[physical_ch_index].Opacity = ChannelsList.OPACITY_VALUE;
                    text_fds[physical_ch_index].Foreground = System.Windows.Media.Brushes.White;
                }
            }
        }

        /// <summary>
        /// Same row lookup and bridge rules as SetMuteChannel; the on state is yellow, like fine
        /// delay.
        /// </summary>
        public void SetInvChannel(int index, bool status)
        {
            TextBlock[] text_invert = { inv1, inv2, inv3, inv4, inv5, inv6, inv7, inv8, inv9 };
            TextBlock[] text_invert_bridged = { inv12, null, inv34, null, inv56, inv67, inv78, inv89, null };

            int physical_ch_index = devconf.DeviceIO.OutChannels[index].ChannelIndex;

            if (devconf.DeviceIO.OutChannels[index].Bridged)
            {
                if (devconf.DeviceIO.OutChannels[index].CanBridge == 1)
                {
                    if (status)
                    {
                        text_invert_bridged[physical_ch_index].Opacity = 1.00;
                        text_invert_bridged[physical_ch_index].Foreground = System.Windows.Media.Brushes.Yellow;
                    }
                    else
                    {
                        text_invert_bridged[physical_ch_index].Opacity = ChannelsList.OPACITY_VALUE;
                        text_invert_bridged[physical_ch_index].Foreground = System.Windows.Media.Brushes.White;
                    }
                }
            }
            else
            {
                if (status)
                {
                    text_invert[physical_ch_index].Opacity = 1.00;
                    text_invert[physical_ch_index].Foreground = System.Windows.Media.Brushes.Yellow;
                }
                else
                {
                    text_invert[physical_ch_index].Opacity = ChannelsList.OPACITY_VALUE;
                    text_invert[physical_ch_index].Foreground = System.Windows.Media.Brushes.White;
                }
            }
        }
        /// <summary>
        /// Draws the selection for device output index. In single mode its row becomes the only one
        /// selected: its highlight shows in the selected colour and its state becomes 1, while
        /// every other mapped row is hidden, given the grey fill and set to 0. In multiple mode
        /// only that output's row toggles between 0 and ClistItem_VisSelected, and its fill is left
        /// as last set. Needs devconf and the row map from SetDeviceConfig.
        /// </summary>
        public void SetChannelSelection(int index, bool multiple)
        {
            Rectangle[] rect_select               = { sel1, sel2, sel3, sel4, sel5, sel6, sel7, sel8, sel9 };
            Rectangle[] rect_select_bridged       = { sel12, null, sel34, null, sel56, sel67, sel78, sel89, null };
            
            // Rows with no output are skipped, so their state stays 0 from LayoutReset.
            for (int i_ch = 0; i_ch < NCHSMAX; i_ch++)
            {
                // Unmapped rows have no laid-out elements to change.
                if (device_channel_index[i_ch] == -1)
                    continue;
                // Single mode visits every mapped row, selecting one and clearing all others.
                if (!multiple)
                {
                    // Compares the display row with the clicked output's row, not with its device
                    // index.
                    if (i_ch == this.devconf.DeviceIO.OutChannels[index].ChannelIndex)
                    {
                        if (this.devconf.DeviceIO.OutChannels[index].Bridged)
                        {
                            ((Rectangle)rect_select_bridged.GetValue(i_ch)).Fill = new SolidColorBrush(SELECTED_CHANNEL_COLOR);
                            ((Rectangle)rect_select_bridged.GetValue(i_ch)).Visibility = Visibility.Visible;
                        }
                        else
                        {
                            ((Rectangle)rect_select.GetValue(i_ch)).Fill = new SolidColorBrush(SELECTED_CHANNEL_COLOR);
                            ((Rectangle)rect_select.GetValue(i_ch)).Visibility = Visibility.Visible;
                        }
                        this.channel_selection[i_ch] = 1;
                    }
                    else
                    {
                        // Other rows are looked up through the row map. For a pair only the
                        // CanBridge-1 side uses the bridged rectangle; the other side hides its
                        // own single-row rectangle.
                        if (this.devconf.DeviceIO.OutChannels[device_channel_index[i_ch]].Bridged 
                            && (this.devconf.DeviceIO.OutChannels[device_channel_index[i_ch]].CanBridge == 1))
                        {
                            ((Rectangle)rect_select_bridged.GetValue(i_ch)).Fill = new SolidColorBrush(MULTI_SELECTION_COLOR);
                            ((Rectangle)rect_select_bridged.GetValue(i_ch)).Visibility = Visibility.Hidden;
                        }
                        else
                        {
                             ((Rectangle)rect_select.GetValue(i_ch)).Fill = new SolidColorBrush(MULTI_SELECTION_COLOR);
                             ((Rectangle)rect_select.GetValue(i_ch)).Visibility = Visibility.Hidden;
                        }
                        // Clearing the state keeps GetSelectedChannel from finding an old
                        // selection.
                        this.channel_selection[i_ch] = 0;
                    }
                }
                else
                {
                    // Multiple mode changes only the clicked output's row, so earlier selections
                    // stay.
                    if (i_ch == this.devconf.DeviceIO.OutChannels[index].ChannelIndex)
                    {
                        // A row at 0 becomes selected and a row at ClistItem_VisSelected becomes
                        // 0; any other value, such as 1 from single mode, is left unchanged.
                        if (this.channel_selection[i_ch] == 0)
                        {
                            if (this.devconf.DeviceIO.OutChannels[index].Bridged)
                            {
                                ((Rectangle)rect_select_bridged.GetValue(i_ch)).Visibility = Visibility.Visible;
                            }
                            else
                            {
                                ((Rectangle)rect_select.GetValue(i_ch)).Visibility = Visibility.Visible;
                            }
                            // This state value differs from the 1 written by single mode, and
                            // GetSelectedChannel only looks for 1.
                            this.channel_selection[i_ch] = ClistItem_Visibility.ClistItem_VisSelected;
                        }
                        else if (this.channel_selection[i_ch] == ClistItem_Visibility.ClistItem_VisSelected)
                        {
                            if (this.devconf.DeviceIO.OutChannels[index].Bridged)
                            {
                                ((Rectangle)rect_select_bridged.GetValue(i_ch)).Visibility = Visibility.Hidden;
                            }
                            else
                            {
                                ((Rectangle)rect_select.GetValue(i_ch)).Visibility = Visibility.Hidden;
                            }
                            this.channel_selection[i_ch] = 0;
                        }
                    }
                }
            }
        } //public void SetChannelSelection(int index, bool multiple)

        /// <summary>
        /// Returns the first display row, scanning up from 0, whose selection state is 1, or -1 if
        /// there is none. The result is a row index, not a device output index.
        /// </summary>
        public int GetSelectedChannel()
        {
            for (int i = 0; i < this.channel_selection.Length; ++i)
            {
                if (this.channel_selection[i] == 1)
                    return i;
            }
            return -1;
        } //public int GetSelectedChannel()

        /// <summary>
        /// Returns the internal array itself, so any change a caller makes to it changes this
        /// control's selection state.
        /// </summary>
        public int[] ChannelSelection
        {
            get
            {
                return this.channel_selection;
            }
        }

        /// <summary>
        /// Only raises SelectionChanged with the index and mode when eventraised is true and a
        /// handler is attached. It does not change the highlight or the selection array;
        /// SetChannelSelection does that.
        /// </summary>
        public void SelectChannel(int index, bool multiple, bool eventraised)
        {
            // With no subscriber, or with eventraised false, the call does nothing.
            if(SelectionChanged != null && eventraised)
            {
                ObjEventArgs e = new ObjEventArgs();
                e.value = new object[] { index, multiple };
                SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Turns a click into a device output and raises SelectionChanged. Rows are equal slices of
        /// the border's height, and Ctrl picks multiple mode. Clicks on disabled or zero-type
        /// outputs, or outside the range that GetPhysicalIndex returns, raise nothing.
        /// </summary>
        private void Border_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The border's height at click time is used, so the mapping follows resizing.
            double border_height = ((Border)sender).ActualHeight;
            Point p_pixel = e.MouseDevice.GetPosition(((Border)sender));
            // Row = Y divided by one row's height, truncated. With a height of 270 each row is 30,
            // so Y = 95 gives 3.16 and then row 3.
            int selected_ch = (int)(p_pixel.Y / (border_height / NCHSMAX));
            // The row number is turned into a device output index by the configuration; this needs
            // devconf set.
            int selected_ch_physical = devconf.DeviceIO.GetPhysicalIndex(selected_ch);

            // Range check before indexing OutChannels, which has NCHSMAX entries.
            if ((selected_ch_physical >= 0) && (selected_ch_physical < NCHSMAX))
            {
                // Outputs of type 0 (shown as "---") cannot be selected.
                if (devconf.DeviceIO.OutChannels[selected_ch_physical].Enabled
                    && devconf.DeviceIO.OutChannels[selected_ch_physical].ChannelType != 0)
                {
                    // A click on the CanBridge -1 half of a bridged pair is moved to the entry one
                    // lower, which the layout treats as the half that owns the shared block.
                    if (devconf.DeviceIO.OutChannels[selected_ch_physical].Bridged
                        && (devconf.DeviceIO.OutChannels[selected_ch_physical].CanBridge == -1))
                    {
                        // Subtracting 1 from index 0 gives -1, which the next check rejects.
                        selected_ch_physical -= 1;
                    }
                    if (selected_ch_physical >= 0)
                    {
                        // Either Ctrl key switches to multiple mode; the mouse-move handler shows
                        // a cross cursor for the same keys.
                        if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                            this.SelectChannel(selected_ch_physical, true, true);
                        else
                            this.SelectChannel(selected_ch_physical, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a cross cursor while Ctrl is held, to signal that a click will toggle multiple
        /// selection. The cursor is only assigned when it changes.
        /// </summary>
        private void UserControl_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The key state is read at each mouse move, so pressing Ctrl with the mouse still has
            // no effect until it moves.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                if (this.Cursor != System.Windows.Input.Cursors.Cross)
                    this.Cursor = System.Windows.Input.Cursors.Cross;
            }
            else
            {
                if (this.Cursor != System.Windows.Input.Cursors.Arrow)
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Shows or hides the help overlay. Both branches reset it to the resting opacity, so a
        /// highlight left from an earlier mouse-enter does not persist.
        /// </summary>
        public void HelpMode(bool status)
        {
            if (status == true)
            {
                // Starts at the resting opacity; mouse-enter raises it to ENTER_HELP_OPACITY.
                HelpHighlights.Opacity = ChannelsList.LEAVE_HELP_OPACITY;
                HelpHighlights.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Resets opacity even while hiding, so the overlay is at rest when shown again.
                HelpHighlights.Opacity = ChannelsList.LEAVE_HELP_OPACITY;
                HelpHighlights.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// The sender is cast to Rectangle, so this handler must only be attached to the overlay
        /// rectangle.
        /// </summary>
        private void HelpHighlights_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ((Rectangle)sender).Opacity = ChannelsList.ENTER_HELP_OPACITY;
        }

        /// <summary>
        /// Returns the overlay to the same resting opacity HelpMode sets.
        /// </summary>
        private void HelpHighlights_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ((Rectangle)sender).Opacity = ChannelsList.LEAVE_HELP_OPACITY;
        }

        /// <summary>
        /// A click on the help overlay raises HelpModeEvent if a handler is attached, and otherwise
        /// does nothing.
        /// </summary>
        private void HelpHighlights_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The identifier is a fixed string passed unchanged to the help handler.
            HelpEventArgs ee = new HelpEventArgs("0000000000000302");
            if (this.HelpModeEvent != null)
                this.HelpModeEvent(this, ee);
        }
    }
}
