/*
 * A WPF user control that draws a car's loudspeaker layout for each speaker channel and lets the
 * user pick an amplifier output for each channel. Init stores the device and speaker
 * configurations, then UpdateDrawings shows the matching drawing parts and binds selectors into
 * ch_index. LoadChannelIndex then fills those selectors with the device's outputs and preselects
 * them, so it must run second because it reads the selectors UpdateDrawings stored. Each selector
 * change runs CheckChannels, recolors the drawing through the Color dependency property and raises
 * a warning event. GetSpeakerConfig writes the final choices back into the speaker configuration.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

using DeviceConfigurationCtrl;

namespace WizardCtrl
{
    /// <summary>
    /// Interaction logic for ChannelSetup.xaml
    /// </summary>
    public partial class ChannelSetup : UserControl
    {
        #region Variables
        /// <summary>
        /// Device description whose DeviceIO.OutChannels supplies the output choices built in
        /// LoadChannelIndex; set by Init.
        /// </summary>
        public DeviceConfiguration devconf;
        /// <summary>
        /// Speaker layout read per channel through ChannelType, LoudspeakerType and IsBridged, and
        /// written back by GetSpeakerConfig.
        /// </summary>
        public SpeakerOutConfig spkconf;
        /// <summary>
        /// One selector per speaker channel, indexed like the spkconf arrays; an entry stays null
        /// when UpdateDrawings finds no branch matching that channel.
        /// </summary>
        public ObjectUpDown[] ch_index;
        /// <summary>
        /// Number of channels walked by every loop here, and also the number of device output
        /// channels read in LoadChannelIndex, so all those arrays need at least nine entries.
        /// </summary>
        public const int NCHSOUT = 9;
        public delegate void OnConfigurationWarningHandler(object sender, ConfigurationWarningEventArgs e);
        /// <summary>
        /// Raised after each selector change, with CHANNEL_INDEX when the assignments pass
        /// CheckChannels or CHANNEL_INDEX_ALREADY_IN_USE when they clash.
        /// </summary>
        public event OnConfigurationWarningHandler OnConfigurationWarning;
        #endregion

        #region Dependency Properties
        /// <summary>
        /// Drawing color, white by default; its change callback refills PART_drawing, which is how
        /// the check result becomes visible. It is registered under the name "CarDrawingColor",
        /// while the CLR wrapper is Color.
        /// </summary>
        public static readonly DependencyProperty CarDrawingPathColorProperty =
          DependencyProperty.Register("CarDrawingColor", typeof(Color), typeof(ChannelSetup),
          new FrameworkPropertyMetadata(Colors.White, CarDrawingPathColorChanged));
        #endregion

        #region Constructor - Init - Update Automobile Drawing 

        /// <summary>
        /// Only builds the XAML tree; the control holds no configuration until Init is called.
        /// </summary>
        public ChannelSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point after construction. The selector array is allocated fresh before
        /// UpdateDrawings fills it, and LoadChannelIndex runs afterward because it dereferences
        /// ch_index for every channel whose type is not CT_NONE.
        /// </summary>
        public void Init(DeviceConfiguration dc,SpeakerOutConfig sc)
        {
            this.devconf = dc;
            this.spkconf = sc;
            this.ch_index = new ObjectUpDown[NCHSOUT];
            UpdateDrawings();
            LoadChannelIndex();
        }

        /// <summary>
        /// Resets the car drawing, then for each channel shows the shapes its channel and
        /// loudspeaker flags select and records which selector belongs to that channel. Everything
        /// is collapsed first, so shapes from an earlier layout do not stay visible when this is
        /// called again.
        /// </summary>
        public void UpdateDrawings()
        {
            // Collapses every child of all six position grids, shapes and selectors alike, before
            // anything is made visible again.
            foreach (UIElement elem in GridFrontLeft.Children)
            {
                elem.Visibility = Visibility.Collapsed;
            }
            foreach (UIElement elem in GridFrontRight.Children)
            {
                elem.Visibility = Visibility.Collapsed;
            }
            foreach (UIElement elem in GridRearLeft.Children)
            {
                elem.Visibility = Visibility.Collapsed;
            }
            foreach (UIElement elem in GridRearRight.Children)
            {
                elem.Visibility = Visibility.Collapsed;
            }
            foreach (UIElement elem in GridCenter.Children)
            {
                elem.Visibility = Visibility.Collapsed;
            }
            foreach (UIElement elem in GridSubwoofer.Children)
            {
                elem.Visibility = Visibility.Collapsed;
            }

            // Within one channel, a later matching branch overwrites ch_index[i], so the last
            // selector assigned is the one bound to that channel.
            for (int i = 0; i < NCHSOUT; i++)
            {
                // Cleared first so that a channel matching no branch ends with no selector.
                ch_index[i] = null;

                // This is a bit test, so it also accepts types that contain the CT_FRONTLEFT bits
                // plus others; the exact value is used below to pick among the crossover variants.
                if(((spkconf.ChannelType[i] & Defines.CHANNEL_TYPE.CT_FRONTLEFT) == Defines.CHANNEL_TYPE.CT_FRONTLEFT))
                {
                    // Once set, the single-driver branches below still show their shapes but skip
                    // their selectors, leaving the crossover selector as the channel's only one.
                    bool frontLeftCrossOver = false;
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_CROSSOVER) == Defines.LOUDSPEAKER_TYPE.LT_CROSSOVER)
                    {
                        frontLeftCrossOver = true;
                        // These are exact comparisons: a crossover channel whose type is none of
                        // the three values shows no crossover drawing and keeps a null selector.
                        if (spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_FRONTLEFT)
                        {
                            FL_CX_Wf_Tw.Visibility = Visibility.Visible;
                            FL_CX_Wf_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = FL_CX_Wf_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                        else if (spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_FRONTLEFT_REAR)
                        {
                            FL_CX_Md_Tw.Visibility = Visibility.Visible;
                            FL_CX_Md_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = FL_CX_Md_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                        else if (spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_FRONTLEFT_TOP)
                        {
                            FL_CX_Wf_Md.Visibility = Visibility.Visible;
                            FL_CX_Wf_Md_index.Visibility = Visibility.Visible;
                            ch_index[i] = FL_CX_Wf_Md_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }

                    // Without a crossover, several driver flags can each assign a selector. For
                    // example, tweeter plus woofer leaves ch_index[i] at FL_Wf_index, while
                    // FL_Tw_index is also visible and subscribed.
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_TWEETER)== Defines.LOUDSPEAKER_TYPE.LT_TWEETER)
                    {
                        FL_Tw.Visibility = Visibility.Visible;
                        if (!frontLeftCrossOver)
                        {
                            FL_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = FL_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_MID) == Defines.LOUDSPEAKER_TYPE.LT_MID)
                    {
                        FL_Md.Visibility = Visibility.Visible;
                        if (!frontLeftCrossOver)
                        {
                            FL_Md_index.Visibility = Visibility.Visible;
                            ch_index[i] = FL_Md_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_WOOFER) == Defines.LOUDSPEAKER_TYPE.LT_WOOFER)
                    {
                        FL_Wf.Visibility = Visibility.Visible;
                        if (!frontLeftCrossOver)
                        {
                            FL_Wf_index.Visibility = Visibility.Visible;
                            ch_index[i] = FL_Wf_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                }

                // Same scheme as front left, with the three crossover variants keyed to the front
                // right channel types.
                if (((spkconf.ChannelType[i] & Defines.CHANNEL_TYPE.CT_FRONTRIGHT) == Defines.CHANNEL_TYPE.CT_FRONTRIGHT))
                {
                    bool frontRightCrossOver = false;
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_CROSSOVER) == Defines.LOUDSPEAKER_TYPE.LT_CROSSOVER)
                    {
                        frontRightCrossOver = true;
                        if (spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_FRONTRIGHT)
                        {
                            FR_CX_Wf_Tw.Visibility = Visibility.Visible;
                            FR_CX_Wf_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = FR_CX_Wf_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                        else if (spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_FRONTRIGHT_REAR)
                        {
                            FR_CX_Md_Tw.Visibility = Visibility.Visible;
                            FR_CX_Md_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = FR_CX_Md_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                        else if (spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_FRONTRIGHT_TOP)
                        {
                            FR_CX_Wf_Md.Visibility = Visibility.Visible;
                            FR_CX_Wf_Md_index.Visibility = Visibility.Visible;
                            ch_index[i] = FR_CX_Wf_Md_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }

                    }
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_TWEETER) == Defines.LOUDSPEAKER_TYPE.LT_TWEETER)
                    {
                        FR_Tw.Visibility = Visibility.Visible;
                        if (!frontRightCrossOver)
                        {
                            FR_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = FR_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }

                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_MID) == Defines.LOUDSPEAKER_TYPE.LT_MID)
                    {
                        FR_Md.Visibility = Visibility.Visible;
                        if (!frontRightCrossOver)
                        {
                            FR_Md_index.Visibility = Visibility.Visible;
                            ch_index[i] = FR_Md_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_WOOFER) == Defines.LOUDSPEAKER_TYPE.LT_WOOFER)
                    {
                        FR_Wf.Visibility = Visibility.Visible;
                        if (!frontRightCrossOver)
                        {
                            FR_Wf_index.Visibility = Visibility.Visible;
                            ch_index[i] = FR_Wf_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                }

                // Rear positions offer one crossover variant, for exact CT_REARLEFT, and no mid
                // driver, so a mid flag alone makes nothing visible here.
                if (((spkconf.ChannelType[i] & Defines.CHANNEL_TYPE.CT_REARLEFT) == Defines.CHANNEL_TYPE.CT_REARLEFT))
                {
                    bool rearLeftCrossOver = false;
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_CROSSOVER) == Defines.LOUDSPEAKER_TYPE.LT_CROSSOVER)
                    {
                        rearLeftCrossOver = true;
                        if (spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_REARLEFT)
                        {
                            RL_CX_Wf_Tw.Visibility = Visibility.Visible;
                            RL_CX_Wf_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = RL_CX_Wf_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_TWEETER) == Defines.LOUDSPEAKER_TYPE.LT_TWEETER)
                    {
                        RL_Tw.Visibility = Visibility.Visible;
                        if (!rearLeftCrossOver)
                        {
                            RL_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = RL_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_WOOFER) == Defines.LOUDSPEAKER_TYPE.LT_WOOFER)
                    {
                        RL_Wf.Visibility = Visibility.Visible;
                        if (!rearLeftCrossOver)
                        {
                            RL_Wf_index.Visibility = Visibility.Visible;
                            ch_index[i] = RL_Wf_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                }

                // Mirrors the rear left block for the right side.
                if (((spkconf.ChannelType[i] & Defines.CHANNEL_TYPE.CT_REARRIGHT) == Defines.CHANNEL_TYPE.CT_REARRIGHT))
                {
                    bool rearRightCrossOver = false;
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_CROSSOVER) == Defines.LOUDSPEAKER_TYPE.LT_CROSSOVER)
                    {
                        rearRightCrossOver = true;
                        if (spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_REARRIGHT)
                        {
                            RR_CX_Wf_Tw.Visibility = Visibility.Visible;
                            RR_CX_Wf_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = RR_CX_Wf_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_TWEETER) == Defines.LOUDSPEAKER_TYPE.LT_TWEETER)
                    {
                        RR_Tw.Visibility = Visibility.Visible;
                        if (!rearRightCrossOver)
                        {
                            RR_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = RR_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_WOOFER) == Defines.LOUDSPEAKER_TYPE.LT_WOOFER)
                    {
                        RR_Wf.Visibility = Visibility.Visible;
                        if (!rearRightCrossOver)
                        {
                            RR_Wf_index.Visibility = Visibility.Visible;
                            ch_index[i] = RR_Wf_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                }

                // The center follows the rear pattern: one crossover variant, with tweeter and
                // woofer only.
                if (((spkconf.ChannelType[i] & Defines.CHANNEL_TYPE.CT_FRONTCENTER) == Defines.CHANNEL_TYPE.CT_FRONTCENTER))
                {
                    bool centerCrossOver = false;
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_CROSSOVER) == Defines.LOUDSPEAKER_TYPE.LT_CROSSOVER)
                    {
                        centerCrossOver = true;
                        if (spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_FRONTCENTER)
                        {
                            CN_CX_Wf_Tw.Visibility = Visibility.Visible;
                            CN_CX_Wf_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = CN_CX_Wf_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_TWEETER) == Defines.LOUDSPEAKER_TYPE.LT_TWEETER)
                    {
                        CN_Tw.Visibility = Visibility.Visible;
                        if (!centerCrossOver)
                        {
                            CN_Tw_index.Visibility = Visibility.Visible;
                            ch_index[i] = CN_Tw_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                    if ((spkconf.LoudspeakerType[i] & Defines.LOUDSPEAKER_TYPE.LT_WOOFER) == Defines.LOUDSPEAKER_TYPE.LT_WOOFER)
                    {
                        CN_Wf.Visibility = Visibility.Visible;
                        if (!centerCrossOver)
                        {
                            CN_Wf_index.Visibility = Visibility.Visible;
                            ch_index[i] = CN_Wf_index;
                            ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                        }
                    }
                }
                // Subwoofers need exact equality on both type fields, unlike the bit tests above,
                // so a subwoofer type combined with extra flags shows nothing.
                if ((spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_SUBWOOFER) && (spkconf.LoudspeakerType[i] == Defines.LOUDSPEAKER_TYPE.LT_SUBWOOFER))
                {
                    SB.Visibility = Visibility.Visible;
                    SB_index.Visibility = Visibility.Visible;
                    ch_index[i] = SB_index;
                    ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                }
                // The left and right subwoofer variants use the same exact match, each with its
                // own shape and selector.
                if ((spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_SUBWOOFER_L) && (spkconf.LoudspeakerType[i] == Defines.LOUDSPEAKER_TYPE.LT_SUBWOOFER))
                {
                    SB_L.Visibility = Visibility.Visible;
                    SB_L_index.Visibility = Visibility.Visible;
                    ch_index[i] = SB_L_index;
                    ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                }
                if ((spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_SUBWOOFER_R) && (spkconf.LoudspeakerType[i] == Defines.LOUDSPEAKER_TYPE.LT_SUBWOOFER))
                {
                    SB_R.Visibility = Visibility.Visible;
                    SB_R_index.Visibility = Visibility.Visible;
                    ch_index[i] = SB_R_index;
                    ch_index[i].OnSelectedItemChanged += new ObjectUpDown.OnSelectedItemChangedHandler(ChannelSetup_OnSelectedItemChanged);
                }
            }
        }

        /// <summary>
        /// Runs on a change in any subscribed selector and revalidates all channels, not only the
        /// sender.
        /// </summary>
        void ChannelSetup_OnSelectedItemChanged(object sender, EventArgs e)
        {
            if (CheckChannels())
            {
                // Setting Color fires CarDrawingPathColorChanged, which refills PART_drawing, so
                // the car turns green when no outputs clash.
                Color = Colors.LightGreen;
                // The null check lets the control work with no subscriber attached.
                if (OnConfigurationWarning != null)
                {
                    OnConfigurationWarning(this, new ConfigurationWarningEventArgs((int)ClassDefines.ConfigurationWarning.CHANNEL_INDEX));
                }
            }
            else
            {
                // Red marks a clash found by CheckChannels, including the case where the check
                // threw and returned false.
                Color = Colors.Red;
                if (OnConfigurationWarning != null)
                {
                    OnConfigurationWarning(this, new ConfigurationWarningEventArgs((int)ClassDefines.ConfigurationWarning.CHANNEL_INDEX_ALREADY_IN_USE));
                }
            }
        }

        /// <summary>
        /// Builds the output choices from the device and gives each used channel's selector its
        /// list and a starting selection. Enabled outputs are sorted into three lists by their
        /// flags. Bridged channels take the bridge-capable outputs in order, and the other channels
        /// are then spread over the positions the bridges did not use.
        /// </summary>
        public void LoadChannelIndex()
        {
            int i;
            // Every enabled output that is not sub-only; a bridge-capable output appears both here
            // and in bridged.
            List<UpDownItem> fullRange = new List<UpDownItem>();
            // Outputs with CanBridge == 1, each labelled as the pair it covers.
            List<UpDownItem> bridged = new List<UpDownItem>();
            List<UpDownItem> subwoofer = new List<UpDownItem>();
            // Starting positions for non-bridged channels, holding 0 through 8 until bridged pairs
            // are removed from it.
            List<int> comboIndex = new List<int>();

            // Next bridged entry to hand out; each bridged channel takes the following one.
            int iBridged = 0;
            // Starting selection for subwoofer channels; it is never incremented, so every
            // CT_SUBWOOFER channel starts on list position 0.
            int iSub     = 0;
            // Next position in comboIndex for non-bridged, non-subwoofer channels.
            int iData    = 0;

            for (i = 0; i < NCHSOUT; i++)
            {
                comboIndex.Add(i);
                // Disabled outputs are left out of all three lists, though their number still goes
                // into comboIndex.
                if (devconf.DeviceIO.OutChannels[i].Enabled == true)
                {
                    // One-based value for the label: an output with ChannelIndex 2 is shown as 3.
                    int logicalIndex = devconf.DeviceIO.OutChannels[i].ChannelIndex + 1;
                    if (devconf.DeviceIO.OutChannels[i].SubOnly == true)
                    {
                        // Sub-only outputs get a suffix: ChannelIndex 2 becomes "3PRE" when Preout
                        // is set, otherwise "3SUB".
                        if (devconf.DeviceIO.OutChannels[i].Preout == true)
                        {
                            subwoofer.Add(new UpDownItem(i, devconf.DeviceIO.OutChannels[i].ChannelIndex, logicalIndex.ToString() + "PRE"));
                        }
                        else
                        {
                            if (devconf.DeviceIO.OutChannels[i].SubOnly == true)
                            {
                                subwoofer.Add(new UpDownItem(i, devconf.DeviceIO.OutChannels[i].ChannelIndex, logicalIndex.ToString() + "SUB"));
                            }
                            else
                            {
                                subwoofer.Add(new UpDownItem(i, devconf.DeviceIO.OutChannels[i].ChannelIndex, logicalIndex.ToString()));
                            }
                        }              
                    }
                    else
                    {
                        if (devconf.DeviceIO.OutChannels[i].CanBridge == 1)
                        {
                            // The label names both outputs of the pair; ChannelIndex 2 gives
                            // "3/4".
                            bridged.Add(new UpDownItem(i, devconf.DeviceIO.OutChannels[i].ChannelIndex, logicalIndex.ToString() + "/" + (logicalIndex + 1).ToString()));
                        }
                        // Bridge-capable outputs are also offered singly, so non-bridged channels
                        // can still choose them.
                        fullRange.Add(new UpDownItem(i, devconf.DeviceIO.OutChannels[i].ChannelIndex, logicalIndex.ToString()));
                    }
                }
            }

            // This first pass gives each used channel its list and settles all bridged selections,
            // so comboIndex is final before the second pass reads it.
            for (i = 0; i < NCHSOUT; i++)
            {
                if (spkconf.ChannelType[i] != Defines.CHANNEL_TYPE.CT_NONE)
                {
                    // Cleared first so repeated loads do not stack duplicate entries.
                    ch_index[i].ObjectList.Clear();
                    if (spkconf.IsBridged[i] == true)
                    {
                        // The nth bridged channel in channel order starts on the nth bridged
                        // entry; more bridged channels than bridge-capable outputs makes
                        // bridged[iBridged] throw ArgumentOutOfRangeException.
                        ch_index[i].ObjectList.AddRange(bridged);
                        ch_index[i].CurrentIndex = iBridged;
                        // Takes both physical outputs of the pair out of the starting positions;
                        // List.Remove returns false and changes nothing when a number is absent,
                        // for example id + 1 above 8.
                        int id = bridged[iBridged].PhysicalIndex;
                        comboIndex.Remove(id);
                        comboIndex.Remove(id + 1);
                        iBridged++;
                    }
                    else
                    {
                        // Only the exact CT_SUBWOOFER type is offered sub-only outputs, ahead of
                        // the full-range ones; CT_SUBWOOFER_L and CT_SUBWOOFER_R get the
                        // full-range list alone.
                        if(spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_SUBWOOFER)
                        {
                            ch_index[i].ObjectList.AddRange(subwoofer);
                        }
 
                        ch_index[i].ObjectList.AddRange(fullRange);
                     }
                }
            }

            // This second pass sets the starting selections of non-bridged channels now that all
            // bridged pairs are out of comboIndex.
            for (i = 0; i < NCHSOUT; i++)
            {
                if (spkconf.ChannelType[i] != Defines.CHANNEL_TYPE.CT_NONE && spkconf.IsBridged[i] == false)
                {
                    if (spkconf.ChannelType[i] == Defines.CHANNEL_TYPE.CT_SUBWOOFER)
                    {
                        // Position 0 is the first sub-only output if any exist, otherwise the
                        // first full-range output.
                        ch_index[i].CurrentIndex = iSub;
                    }
                    else
                    {
                        // comboIndex values are used directly as list positions. For example, one
                        // bridged pair on physical 0 leaves comboIndex as 2..8, so the first
                        // non-bridged channel starts at position 2 and the next at 3.
                        ch_index[i].CurrentIndex = comboIndex[iData];
                        iData++;
              
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when two used channels select the same logical output, or when one
        /// channel's bridged pair covers the other's output. Each of the 36 unordered pairs of the
        /// nine channels is tested once, and pairs where either channel is CT_NONE are skipped.
        /// </summary>
        public bool CheckChannels()
        {
            int i, j;
            bool check = true;
            try
            {
                for (i = 0; i <= ChannelSetup.NCHSOUT - 2; ++i)
                {
                    for (j = i + 1; j <= ChannelSetup.NCHSOUT - 1; ++j)
                    {
                        if ((spkconf.ChannelType[i] != Defines.CHANNEL_TYPE.CT_NONE) && (spkconf.ChannelType[j] != Defines.CHANNEL_TYPE.CT_NONE))
                        {
                            // Every used channel needs a selector here; a null entry throws, and
                            // the catch below turns that into a failed check.
                            if (ch_index[i].CurrentLogicalIndex == ch_index[j].CurrentLogicalIndex)
                            {
                                check = false;
                                // break leaves only the inner loop; the outer loop keeps running,
                                // but check stays false.
                                break;
                            }

                            // A bridged channel also occupies the output after its own: if j is
                            // bridged on 3, it covers 3 and 4, so i on 4 clashes.
                            if (spkconf.IsBridged[j])
                            {
                                if (ch_index[i].CurrentLogicalIndex == (ch_index[j].CurrentLogicalIndex + 1))
                                {
                                    check = false;
                                    break;
                                }
                            }

                            // Same test with the roles swapped, because each pair (i, j) is
                            // visited only once.
                            if (spkconf.IsBridged[i])
                            {
                                if ((ch_index[i].CurrentLogicalIndex + 1) == ch_index[j].CurrentLogicalIndex)
                                {
                                    check = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // If a comparison throws, for example on a null selector, the message is shown and
                // the check fails, since the pairs after that point were not checked.
                MessageBox.Show(ex.Source + " - " + ex.Message);
                check = false;
            }
            return check;
        }

        /// <summary>
        /// Writes each channel's selected logical and physical output into spkconf and returns it.
        /// A -1 in both arrays marks a channel that is unused, has no selector, or has nothing
        /// selected.
        /// </summary>
        public SpeakerOutConfig GetSpeakerConfig()
        {
            for (int i = 0; i < NCHSOUT; i++)
            {
                if(spkconf.ChannelType[i] != Defines.CHANNEL_TYPE.CT_NONE && (ch_index[i] != null))
                {
                   // A CurrentLogicalIndex of -1 is treated as no selection and stored as -1 in
                   // both arrays.
                   if(ch_index[i].CurrentLogicalIndex != -1)
                   {
                       spkconf.ChannelIndex[i] = ch_index[i].CurrentLogicalIndex;
                       spkconf.PhysicalIndex[i] = ch_index[i].CurrentPhysicalIndex;
                   }
                   else
                   {
                       spkconf.ChannelIndex[i] = -1;
                       spkconf.PhysicalIndex[i] = -1;
                   }
                }
                else
                {
                    spkconf.ChannelIndex[i] = -1;
                    spkconf.PhysicalIndex[i] = -1;
                }
            }
            // Returns the spkconf field Init received, after the writes above.
            return spkconf;
        }

        /// <summary>
        /// Adds nothing beyond the base template handling.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        #endregion

        #region Properties

        /// <summary>
        /// CLR wrapper over CarDrawingPathColorProperty; setting it through SetValue is what
        /// triggers the repaint callback.
        /// </summary>
        public Color Color
        {
            get { return (Color)GetValue(CarDrawingPathColorProperty); }
            set { SetValue(CarDrawingPathColorProperty, value); }
        }
        #endregion
        #region Automobile Drawing Color Handling

        /// <summary>
        /// Handels the changes of the color dependency property
        /// </summary>
        private static void CarDrawingPathColorChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Static change callback: the cast guard ignores any other owner type, and a new brush
            // is built from the instance's current Color on each change.
            ChannelSetup csetupCtrl = d as ChannelSetup;
            if (csetupCtrl != null)
            {
                // Update the color in the drawing
                csetupCtrl.PART_drawing.Fill = new SolidColorBrush(csetupCtrl.Color);
            }

        }
        #endregion
    }
}
