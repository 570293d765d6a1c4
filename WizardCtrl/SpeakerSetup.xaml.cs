/*
 * Lets the user pick which drivers to use at the front, rear, centre and subwoofer positions,
 * which neighbouring drivers share a linked crossover, and which resulting outputs are bridged,
 * then judges that layout against the output channels of a DeviceConfiguration. Every mouse click
 * and checkbox event updates private boolean flags and then calls ApplyConstraints. That pass
 * hides and clears crossovers that have lost a driver, lays out the bridge checkboxes, counts the
 * channels needed against those the device offers, colours the outline and raises
 * OnConfigurationWarning. The handlers mirror left and right partners so both sides carry the same
 * choices. Init must supply the configuration before any click. GetSpeakerConfig later turns an
 * accepted layout into an ordered SpeakerOutConfig of channel types, loudspeaker types and bridge
 * flags.
 */
using System.Windows;
using System.Windows.Controls;
using DeviceConfigurationCtrl;
using System.Windows.Media;


namespace WizardCtrl
{
    public partial class SpeakerSetup : UserControl
    {
        /// <summary>
        /// Set by Init and read only inside EnoughChannels, which dereferences
        /// devconf.DeviceIO.OutChannels on every pass. The field is public, so a caller may replace
        /// it; RefreshLayout then re-evaluates the current selection against the new object.
        /// </summary>
        public DeviceConfiguration devconf;

        /// <summary>
        /// Selection flags, one per clickable driver or crossover element. The click handlers
        /// toggle them and copy them into each element's IsSelected. ApplyConstraints,
        /// ApplyBridgeConstraints, EnoughChannels and GetSpeakerConfig all read these flags rather
        /// than the elements, so the flags are the state that decides the result.
        /// </summary>
        private bool FL_Tw_checked;
        private bool FL_Md_checked;
        private bool FL_Wf_checked;
        private bool FL_CX_Wf_Tw_checked;
        private bool FL_CX_Wf_Md_checked;
        private bool FL_CX_Md_Tw_checked;
        private bool FR_Tw_checked;
        private bool FR_Md_checked;
        private bool FR_Wf_checked;
        private bool FR_CX_Wf_Tw_checked;
        private bool FR_CX_Wf_Md_checked;
        private bool FR_CX_Md_Tw_checked;
        private bool RL_Tw_checked;
        private bool RL_Wf_checked;
        private bool RL_CX_Wf_Tw_checked;
        private bool RR_Tw_checked;
        private bool RR_Wf_checked;
        private bool RR_CX_Wf_Tw_checked;
        private bool CN_Tw_checked;
        private bool CN_Wf_checked;
        private bool CN_CX_Wf_Tw_checked;
        private bool SB_checked;
        private bool SB_L_checked;
        private bool SB_R_checked;

        /// <summary>
        /// Bridge flags, one per bridge checkbox, written after construction only by the checkbox
        /// Checked and Unchecked handlers. EnoughChannels reads these flags, while GetSpeakerConfig
        /// reads the checkboxes' IsChecked directly, so the two must stay equal; every handler sets
        /// the flag before it calls ApplyConstraints.
        /// </summary>
        private bool Chk_FL_Tw_checked;
        private bool Chk_FL_Md_checked;
        private bool Chk_FL_Wf_checked;
        private bool Chk_FL_CX_Wf_Tw_checked;
        private bool Chk_FL_CX_Wf_Md_checked;
        private bool Chk_FL_CX_Md_Tw_checked;
        private bool Chk_FR_Tw_checked;
        private bool Chk_FR_Md_checked;
        private bool Chk_FR_Wf_checked;
        private bool Chk_FR_CX_Wf_Tw_checked;
        private bool Chk_FR_CX_Wf_Md_checked;
        private bool Chk_FR_CX_Md_Tw_checked;
        private bool Chk_RL_Tw_checked;
        private bool Chk_RL_Wf_checked;
        private bool Chk_RL_CX_Wf_Tw_checked;
        private bool Chk_RR_Tw_checked;
        private bool Chk_RR_Wf_checked;
        private bool Chk_RR_CX_Wf_Tw_checked;
        private bool Chk_CN_Tw_checked;
        private bool Chk_CN_Wf_checked;
        private bool Chk_CN_CX_Wf_Tw_checked;
        private bool Chk_SB_checked;
        private bool Chk_SB_L_checked;
        private bool Chk_SB_R_checked;

        #region Dependency Properties
        /// <summary>
        /// The property is registered as "CarDrawingColor" but exposed through the Color wrapper.
        /// Styles and bindings must use the registered name.
        /// </summary>
        public static readonly DependencyProperty CarDrawingPathColorProperty =
            DependencyProperty.Register("CarDrawingColor", typeof(Color), typeof(SpeakerSetup),
                new FrameworkPropertyMetadata(Colors.White, CarDrawingPathColorChanged));


        #endregion

        #region Dependency property wrappers
        /// <summary>
        /// Assigning Color goes through the dependency property, so the change callback repaints
        /// PART_drawing. ApplyConstraints is the only code here that assigns it. Until the first
        /// pass runs, the outline keeps the registered default of White.
        /// </summary>
        public Color Color
        {
            get { return (Color)this.GetValue(CarDrawingPathColorProperty); }
            set { this.SetValue(CarDrawingPathColorProperty, value); }
        }

        /// <summary>
        /// Handler signature for OnConfigurationWarning; the sender passed is always this control.
        /// </summary>
        public delegate void OnConfigurationWarningHandler(object sender, ConfigurationWarningEventArgs e);
        /// <summary>
        /// Raised at the end of every ApplyConstraints pass, with WARN for a sufficient layout and
        /// ERROR for an insufficient one. Subscribe before calling Init, because Init already runs
        /// a pass and raises the first event. When nothing is subscribed the null check skips the
        /// call.
        /// </summary>
        public event OnConfigurationWarningHandler OnConfigurationWarning;
        #endregion

        #region Constructors and OnApplyTemplate
        /// <summary>
        /// All selections start empty, which EnoughChannels reports as insufficient, so the outline
        /// starts red once Init runs.
        /// </summary>
        public SpeakerSetup()
        {
            // InitializeComponent creates the named elements (the driver and crossover elements,
            // every Chk_ box and PART_drawing) that all other methods touch, so it must run before
            // anything else.
            this.InitializeComponent();

            // Bool fields already default to false. These assignments spell out the empty starting
            // state: no driver, crossover or subwoofer is selected.
            this.FL_Tw_checked = false;
            this.FL_Md_checked = false;
            this.FL_Wf_checked = false;
            this.FL_CX_Wf_Tw_checked =false;
            this.FL_CX_Wf_Md_checked = false;
            this.FL_CX_Md_Tw_checked =false;
            this.FR_Tw_checked =false;
            this.FR_Md_checked = false;
            this.FR_Wf_checked = false;
            this.FR_CX_Wf_Tw_checked =false;
            this.FR_CX_Wf_Md_checked =false;
            this.FR_CX_Md_Tw_checked =false;
            this.RL_Tw_checked = false;
            this.RL_Wf_checked =false;
            this.RL_CX_Wf_Tw_checked = false;
            this.RR_Tw_checked =false;
            this.RR_Wf_checked =false;
            this.RR_CX_Wf_Tw_checked =false;
            this.CN_Tw_checked = false;
            this.CN_Wf_checked =false;
            this.CN_CX_Wf_Tw_checked = false;
            this.SB_checked = false;
            this.SB_L_checked =false;
            this.SB_R_checked =false;

            // The bridge flags start false as well, so nothing counts as bridged until a Checked
            // handler sets a flag.
            Chk_FL_Tw_checked = false;
            Chk_FL_Md_checked = false;
            Chk_FL_Wf_checked = false;
            Chk_FL_CX_Wf_Tw_checked = false;
            Chk_FL_CX_Wf_Md_checked = false;
            Chk_FL_CX_Md_Tw_checked = false;
            Chk_FR_Tw_checked = false;
            Chk_FR_Md_checked = false;
            Chk_FR_Wf_checked = false;
            Chk_FR_CX_Wf_Tw_checked = false;
            Chk_FR_CX_Wf_Md_checked = false;
            Chk_FR_CX_Md_Tw_checked = false;
            Chk_RL_Tw_checked = false;
            Chk_RL_Wf_checked = false;
            Chk_RL_CX_Wf_Tw_checked = false;
            Chk_RR_Tw_checked = false;
            Chk_RR_Wf_checked = false;
            Chk_RR_CX_Wf_Tw_checked = false;
            Chk_CN_Tw_checked = false;
            Chk_CN_Wf_checked = false;
            Chk_CN_CX_Wf_Tw_checked = false;
            Chk_SB_checked = false;
            Chk_SB_L_checked = false;
            Chk_SB_R_checked = false;
        }

        /// <summary>
        /// Defers to the base class only. The control looks up no template parts here, because its
        /// named elements come from InitializeComponent.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Any template handling added here would run independently of Init and
            // ApplyConstraints.
            base.OnApplyTemplate();

        }
        #endregion

        #region Public API
        /// <summary>
        /// Init must run before the control is used. It stores the configuration that
        /// EnoughChannels reads and evaluates the current selection immediately.
        /// </summary>
        public void Init(DeviceConfiguration dc)
        {
            // The configuration is stored before ApplyConstraints runs, because EnoughChannels
            // reads devconf during that pass.
            this.devconf = dc;
            // A second Init with another configuration keeps the current selection and bridge
            // choices and only re-judges them against the new channels.
            ApplyConstraints();
        }

        /// <summary>
        /// RefreshLayout re-evaluates against the current devconf, for example after its output
        /// channels change.
        /// </summary>
        public void RefreshLayout()
        {
            // Changes no selection or bridge flag directly. As in any pass, only crossovers left
            // without both drivers are cleared, and the outline colour and warning event follow
            // the new verdict.
            ApplyConstraints();
        }


        #endregion

        #region Private Methods
        /// <summary>
        /// Tallies four demands from the flags: ordinary loudspeaker outputs, centre outputs, a
        /// mono subwoofer and bridged outputs. It then tallies the enabled device outputs by kind
        /// and applies four tests in order, returning false at the first that fails. It reads only
        /// fields and devconf and changes no state, so ApplyConstraints and GetSpeakerConfig can
        /// both call it.
        /// </summary>
        private bool EnoughChannels()
        {
            // loudSpeakerChannelsNeeded holds unbridged front, rear and subwoofer-pair outputs.
            // ConnectedLSChannelsNeeded holds every bridged output, whatever its position.
            int loudSpeakerChannelsNeeded = 0;
            int SubwooferChannelsNeeded = 0;
            int SubwooferMonoChannelsNeeded = 0;
            int ConnectedLSChannelsNeeded = 0;

            // For each side, only one linked crossover branch is counted, in the order Wf_Tw,
            // Md_Tw, Wf_Md. A linked crossover stands for one channel in place of the drivers it
            // joins. Example: Md_Tw linked plus a woofer needs 2 channels, not 3.
            if (FL_CX_Wf_Tw_checked)
            {
                // A bridged output is moved from the ordinary tally to ConnectedLSChannelsNeeded.
                // The same either-or step repeats for every driver and crossover below, so each
                // selected output is counted exactly once.
                if (Chk_FL_CX_Wf_Tw_checked)
                {
                    ConnectedLSChannelsNeeded += 1;
                }
                else
                {
                    loudSpeakerChannelsNeeded += 1;
                }
            }
            else if (FL_CX_Md_Tw_checked)
            {
                if (Chk_FL_CX_Md_Tw_checked)
                {
                    ConnectedLSChannelsNeeded += 1;
                }
                else
                {
                    loudSpeakerChannelsNeeded += 1;
                }

                // With Md_Tw linked, the woofer is the only driver left outside the crossover, so
                // only it is counted on its own. The midrange and tweeter are not counted again.
                if (FL_Wf_checked)
                {
                    if (Chk_FL_Wf_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }

            }
            else if (FL_CX_Wf_Md_checked)
            {
                if (Chk_FL_CX_Wf_Md_checked)
                {
                    ConnectedLSChannelsNeeded += 1;
                }
                else
                {
                    loudSpeakerChannelsNeeded += 1;
                }

                // With Wf_Md linked, the tweeter is the driver left over and takes its own output
                // if selected.
                if (FL_Tw_checked)
                {
                    if (Chk_FL_Tw_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }
            }
            else
            {
                // Without a linked crossover, each selected driver needs its own output. Example:
                // tweeter and woofer with the woofer bridged adds 1 to loudSpeakerChannelsNeeded
                // and 1 to ConnectedLSChannelsNeeded.
                if (FL_Tw_checked)
                {
                    if (Chk_FL_Tw_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }

                if (FL_Md_checked)
                {
                    if (Chk_FL_Md_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }

                if (FL_Wf_checked)
                {
                    if (Chk_FL_Wf_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }
            }

            // The right side repeats the left side's branches on its own flags. Because the
            // handlers mirror both sides, the front total is normally even: a tweeter and woofer
            // on each side with no link gives 4.
            if (FR_CX_Wf_Tw_checked)
            {
                if (Chk_FR_CX_Wf_Tw_checked)
                {
                    ConnectedLSChannelsNeeded += 1;
                }
                else
                {
                    loudSpeakerChannelsNeeded += 1;
                }
            }
            else if (FR_CX_Md_Tw_checked)
            {
                if (Chk_FR_CX_Md_Tw_checked)
                {
                    ConnectedLSChannelsNeeded += 1;
                }
                else
                {
                    loudSpeakerChannelsNeeded += 1;
                }

                if (FR_Wf_checked)
                {
                    if (Chk_FR_Wf_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }

            }
            else if (FR_CX_Wf_Md_checked)
            {
                if (Chk_FR_CX_Wf_Md_checked)
                {
                    ConnectedLSChannelsNeeded += 1;
                }
                else
                {
                    loudSpeakerChannelsNeeded += 1;
                }

                if (FR_Tw_checked)
                {
                    if (Chk_FR_Tw_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }
            }
            else
            {
                if (FR_Tw_checked)
                {
                    if (Chk_FR_Tw_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }

                if (FR_Md_checked)
                {
                    if (Chk_FR_Md_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }

                if (FR_Wf_checked)
                {
                    if (Chk_FR_Wf_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }
            }

            // The rear offers only the Wf_Tw crossover, so each rear side needs one output when
            // linked and up to two when not.
            if (RL_CX_Wf_Tw_checked)
            {
                if (Chk_RL_CX_Wf_Tw_checked)
                {
                    ConnectedLSChannelsNeeded += 1;
                }
                else
                {
                    loudSpeakerChannelsNeeded += 1;
                }
            }
            else
            {
                if (RL_Tw_checked)
                {
                    if (Chk_RL_Tw_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }

                if (RL_Wf_checked)
                {
                    if (Chk_RL_Wf_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }
            }

            // Same rule for the right rear side, read from its own flags.
            if (RR_CX_Wf_Tw_checked)
            {
                if (Chk_RR_CX_Wf_Tw_checked)
                {
                    ConnectedLSChannelsNeeded += 1;
                }
                else
                {
                    loudSpeakerChannelsNeeded += 1;
                }
            }
            else
            {
                if (RR_Tw_checked)
                {
                    if (Chk_RR_Tw_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }
                if (RR_Wf_checked)
                {
                    if (Chk_RR_Wf_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }
            }

            // Unbridged centre speakers are counted in SubwooferChannelsNeeded. They still take
            // full-range channels in the capacity test below.
            if (CN_CX_Wf_Tw_checked)
            {
                // A bridged centre output goes to ConnectedLSChannelsNeeded like any other bridged
                // output, not to the centre tally.
                if (Chk_CN_CX_Wf_Tw_checked)
                {
                    ConnectedLSChannelsNeeded += 1;
                }
                else
                {
                    SubwooferChannelsNeeded += 1;
                }
            }
            else
            {
                // Without the centre crossover, tweeter and woofer each need an output. Example:
                // both selected and neither bridged gives SubwooferChannelsNeeded = 2.
                if (CN_Tw_checked)
                {
                    if (Chk_CN_Tw_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        SubwooferChannelsNeeded += 1;
                    }
                }

                if (CN_Wf_checked)
                {
                    if (Chk_CN_Wf_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        SubwooferChannelsNeeded += 1;
                    }
                }
            }

            // A mono subwoofer is counted in its own total, which takes a sub-only output or a
            // full-range one left over by the others. The L/R subwoofer pair is counted as
            // ordinary loudspeaker channels.
            if (SB_checked)
            {
                if (Chk_SB_checked)
                {
                    ConnectedLSChannelsNeeded += 1;
                }
                else
                {
                    SubwooferMonoChannelsNeeded += 1;
                }
            }
            else
            {
                // The pair's flags are read separately here, while GetSpeakerConfig writes the
                // pair only when both are set. The SB_L and SB_R click handlers keep them equal,
                // so this normally adds 0 or 2.
                if (SB_L_checked)
                {
                    if (Chk_SB_L_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }

                if (SB_R_checked)
                {
                    if (Chk_SB_R_checked)
                    {
                        ConnectedLSChannelsNeeded += 1;
                    }
                    else
                    {
                        loudSpeakerChannelsNeeded += 1;
                    }
                }
            }

            // These are three separate tallies over the enabled outputs. Example: 6 enabled
            // full-range outputs, 4 of them with CanBridge == 1, plus 2 enabled sub-only outputs
            // give full-range 6, sub-only 2 and bridgeable 4.
            int FullRangeChannelCapability = 0;
            int SubRangeChannelCapability = 0;
            int BridgableChannelCapability = 0;

            // EnoughChannels reads only the first nine output channels, so OutChannels must hold
            // at least nine entries. devconf must be set through Init before any click handler
            // runs, because every handler ends in ApplyConstraints, which calls this method.
            for (int i = 0; i < DeviceIO.NUM_OUTPUTS; i++)
            {
                // Disabled channels count toward nothing. An enabled channel adds to exactly one
                // of full-range or sub-only, and may also add to the bridgeable count.
                if (devconf.DeviceIO.OutChannels[i].Enabled)
                {
                    // Only the exact value 1 counts as bridgeable; any other CanBridge value adds
                    // nothing here.
                    if (devconf.DeviceIO.OutChannels[i].CanBridge == 1)
                        BridgableChannelCapability += 1;

                    // SubOnly decides between the two capacity kinds; a sub-only output can serve
                    // only the mono subwoofer in the tests below.
                    if (devconf.DeviceIO.OutChannels[i].SubOnly)
                        SubRangeChannelCapability += 1;
                    else
                        FullRangeChannelCapability += 1;
                }
            }

            // If there are ConnectedLSChannelsNeeded and the number of available bridgable channels is less than that 
            // then return false
            if (ConnectedLSChannelsNeeded > BridgableChannelCapability)
            {
                // Example: two bridged outputs on a device with one bridgeable channel fail here,
                // before any full-range arithmetic.
                return false;
            }

            // number of center and loudspeaker channels needed is greater than the available full range channel
            // numbers that are not used by linked or bridged channels
            if (SubwooferChannelsNeeded + loudSpeakerChannelsNeeded > FullRangeChannelCapability - ConnectedLSChannelsNeeded * 2)
            {
                // Each bridged output uses two full-range outputs. Example: 6 full-range, 1
                // bridged, 4 ordinary and 1 centre gives 4 + 1 = 5 > 6 - 2 = 4, so the layout
                // fails.
                return false;
            }

            // An unbridged mono subwoofer needs a sub-only output or a full-range one still free
            if (SubwooferMonoChannelsNeeded > SubRangeChannelCapability + FullRangeChannelCapability - ConnectedLSChannelsNeeded * 2 - SubwooferChannelsNeeded - loudSpeakerChannelsNeeded)
            {
                // Example: 6 full-range, 2 sub-only, no bridging, 4 ordinary and 1 centre leave 2
                // + 6 - 5 = 3 outputs, so one mono subwoofer passes. With no sub-only outputs and
                // 6 ordinary channels, 0 + 6 - 6 = 0 and it fails.
                return false;
            }

            // If there are no speakers then return false
            if ((ConnectedLSChannelsNeeded + SubwooferChannelsNeeded + SubwooferMonoChannelsNeeded + loudSpeakerChannelsNeeded) == 0)
            {
                // This is reached only when every capacity test has passed. With nothing selected
                // all four tallies are zero, so an empty layout still counts as insufficient.
                return false;
            }

            // Everything we have is OK
            return true;
        }

        /// <summary>
        /// ApplyConstraints recomputes the derived state after every user action: which crossovers
        /// are valid, which bridge boxes show, and the channel verdict. A crossover that becomes
        /// invalid is hidden and its selected flag is cleared, so EnoughChannels and
        /// GetSpeakerConfig never see a crossover without both of its drivers.
        /// </summary>
        private void ApplyConstraints()
        {
            // Decide if to show crossovers or not
            // FL FR
            if ((FL_Tw_checked == true) && (FL_Wf_checked == true))
            {
                // With tweeter and woofer both present, Wf_Md is withdrawn even when the midrange
                // is selected. A side with all three drivers therefore offers only Wf_Tw and
                // Md_Tw, and Wf_Md is never offered alongside Wf_Tw.
                FL_CX_Wf_Md.Visibility = Visibility.Hidden;
                FL_CX_Wf_Md_checked = false;
                FL_CX_Wf_Tw.Visibility = Visibility.Visible;
                
                if (FL_Md_checked == true)
                {
                    // Md_Tw is offered next to Wf_Tw only when the midrange is also present. The
                    // click handlers, not this method, keep the two from being selected together.
                    FL_CX_Md_Tw.Visibility = Visibility.Visible;
                }
                else
                {
                    FL_CX_Md_Tw.Visibility = Visibility.Hidden;
                    FL_CX_Md_Tw_checked = false;
                }
            }
            else
            {
                // Without a tweeter/woofer pair, Wf_Tw is impossible. Md_Tw and Wf_Md are each
                // offered only when both of their drivers are present.
                FL_CX_Wf_Tw.Visibility = Visibility.Hidden;
                FL_CX_Wf_Tw_checked = false;
                
                if ((FL_Tw_checked == true) && (FL_Md_checked == true))
                {
                    FL_CX_Md_Tw.Visibility = Visibility.Visible;
                }
                else
                {
                    FL_CX_Md_Tw.Visibility = Visibility.Hidden;
                    FL_CX_Md_Tw_checked = false;
                }

                if ((FL_Md_checked == true) && (FL_Wf_checked == true))
                {
                    FL_CX_Wf_Md.Visibility = Visibility.Visible;
                }
                else
                {
                    FL_CX_Wf_Md.Visibility = Visibility.Hidden;
                    FL_CX_Wf_Md_checked = false;
                }
            }
            // The right side follows the same rules on its own flags, apart from the midrange test
            // explained below.
            if ((FR_Tw_checked == true) && (FR_Wf_checked == true))
            {
                FR_CX_Wf_Md.Visibility = Visibility.Hidden;
                FR_CX_Wf_Md_checked = false;
                FR_CX_Wf_Tw.Visibility = Visibility.Visible;
                
                // This condition reads FL_Md_checked. Because the midrange is always selected on
                // both sides together, it has the same value as FR_Md_checked.
                if (FL_Md_checked == true)
                {
                    FR_CX_Md_Tw.Visibility = Visibility.Visible;
                }
                else
                {
                    FR_CX_Md_Tw.Visibility = Visibility.Hidden;
                    FR_CX_Md_Tw_checked = false;
                }
            }
            else
            {
                FR_CX_Wf_Tw.Visibility = Visibility.Hidden;
                FR_CX_Wf_Tw_checked = false;
                
                if ((FR_Tw_checked == true) && (FR_Md_checked == true))
                {
                    FR_CX_Md_Tw.Visibility = Visibility.Visible;
                }
                else
                {
                    FR_CX_Md_Tw.Visibility = Visibility.Hidden;
                    FR_CX_Md_Tw_checked = false;
                }

                if ((FR_Md_checked == true) && (FR_Wf_checked == true))
                {
                    FR_CX_Wf_Md.Visibility = Visibility.Visible;
                }
                else
                {
                    FR_CX_Wf_Md.Visibility = Visibility.Hidden;
                    FR_CX_Wf_Md_checked = false;
                }
            }

            // RL RR
            if ((RL_Tw_checked == true) && (RL_Wf_checked == true))
            {
                // The rear sides and the centre each have a single possible crossover, offered
                // only while both its tweeter and woofer are selected and cleared as soon as
                // either goes.
                RL_CX_Wf_Tw.Visibility = Visibility.Visible;
            }
            else
            {
                RL_CX_Wf_Tw.Visibility = Visibility.Hidden;
                RL_CX_Wf_Tw_checked = false;
            }

            if ((RR_Tw_checked == true) && (RR_Wf_checked == true))
            {
                RR_CX_Wf_Tw.Visibility = Visibility.Visible;
            }
            else
            {
                RR_CX_Wf_Tw.Visibility = Visibility.Hidden;
                RR_CX_Wf_Tw_checked = false;
            }

            // Center
            if ((CN_Tw_checked == true) && (CN_Wf_checked == true))
            {
                CN_CX_Wf_Tw.Visibility = Visibility.Visible;
            }
            else
            {
                CN_CX_Wf_Tw.Visibility = Visibility.Hidden;
                CN_CX_Wf_Tw_checked = false;
            }

            // Bridge boxes are laid out only after the crossover flags are final, because which
            // boxes appear depends on them.
            ApplyBridgeConstraints();

            // A sufficient layout paints the outline light green and raises WARN. An insufficient
            // one paints it red and raises ERROR. Listeners see one event per ApplyConstraints
            // call.
            if (EnoughChannels())
            {
                // WPF calls the change callback only when the value actually differs, so repeated
                // sufficient verdicts do not rebuild the brush.
                Color = Colors.LightGreen;

                // A single click can run ApplyConstraints more than once, because clearing a
                // checked bridge box raises its Unchecked handler, which runs its own pass first.
                // Listeners may therefore see intermediate events, and the last one reflects the
                // finished state.
                if (OnConfigurationWarning != null)
                {
                    OnConfigurationWarning(this, new ConfigurationWarningEventArgs(ConfigurationWarningEventArgs.ConfigState.WARN));
                }
            }
            else
            {
                Color = Colors.Red;
                if (OnConfigurationWarning != null)
                {
                    OnConfigurationWarning(this, new ConfigurationWarningEventArgs(ConfigurationWarningEventArgs.ConfigState.ERROR));
                }
            }
        }

        /// <summary>
        /// Every bridge box of a position is hidden first. Only the boxes for outputs that will
        /// actually get a channel are shown again, so a box never lingers for a driver folded into
        /// a linked crossover.
        /// </summary>
        private void ApplyBridgeConstraints()
        {
            // FL
            // Hide checkbox for bridging
            Chk_FL_CX_Wf_Tw.Visibility = Visibility.Hidden;
            Chk_FL_CX_Wf_Md.Visibility = Visibility.Hidden;
            Chk_FL_CX_Md_Tw.Visibility = Visibility.Hidden;
            Chk_FL_Tw.Visibility = Visibility.Hidden;
            Chk_FL_Md.Visibility = Visibility.Hidden;
            Chk_FL_Wf.Visibility = Visibility.Hidden;

            // If the linked channel is checked show related bridge checkbox
            if (FL_CX_Wf_Tw_checked)
            {
                // Wf_Tw carries the whole side, so no single-driver box is shown with it. Hidden
                // boxes keep their IsChecked and flag, but EnoughChannels and GetSpeakerConfig
                // read each bridge flag only in the branch where its box is shown here, so a
                // hidden box never counts.
                Chk_FL_CX_Wf_Tw.Visibility = Visibility.Visible;
            }
            else if (FL_CX_Wf_Md_checked)
            {
                // Wf_Md leaves the tweeter as its own output, so its box returns if the tweeter is
                // selected. This order differs from EnoughChannels, but after the crossover pass
                // Md_Tw and Wf_Md are never both set, so the outcome is the same.
                Chk_FL_CX_Wf_Md.Visibility = Visibility.Visible;
                if (FL_Tw_checked)
                {
                    Chk_FL_Tw.Visibility = Visibility.Visible;
                }
            }
            else if (FL_CX_Md_Tw_checked)
            {
                // Md_Tw leaves the woofer as its own output, matching the count in EnoughChannels.
                Chk_FL_CX_Md_Tw.Visibility = Visibility.Visible;
                if (FL_Wf_checked)
                {
                    Chk_FL_Wf.Visibility = Visibility.Visible;
                }
            }
            else
            {
                // Without a link, every selected driver has its own output and therefore its own
                // box.
                if (FL_Tw_checked)
                {
                    Chk_FL_Tw.Visibility = Visibility.Visible;
                }
                if (FL_Md_checked)
                {
                    Chk_FL_Md.Visibility = Visibility.Visible;
                }
                if (FL_Wf_checked)
                {
                    Chk_FL_Wf.Visibility = Visibility.Visible;
                }
            }

            // FR
            // Hide checkbox for bridging
            Chk_FR_CX_Wf_Tw.Visibility = Visibility.Hidden;
            // The right side repeats the same layout on its own flags and boxes.
            Chk_FR_CX_Wf_Md.Visibility = Visibility.Hidden;
            Chk_FR_CX_Md_Tw.Visibility = Visibility.Hidden;
            Chk_FR_Tw.Visibility = Visibility.Hidden;
            Chk_FR_Md.Visibility = Visibility.Hidden;
            Chk_FR_Wf.Visibility = Visibility.Hidden;

            // If the linked channel is checked show related bridge checkbox
            if (FR_CX_Wf_Tw_checked)
            {
                Chk_FR_CX_Wf_Tw.Visibility = Visibility.Visible;
            }
            else if (FR_CX_Wf_Md_checked)
            {
                Chk_FR_CX_Wf_Md.Visibility = Visibility.Visible;
                if (FR_Tw_checked)
                {
                    Chk_FR_Tw.Visibility = Visibility.Visible;
                }
            }
            else if (FR_CX_Md_Tw_checked)
            {
                Chk_FR_CX_Md_Tw.Visibility = Visibility.Visible;
                if (FR_Wf_checked)
                {
                    Chk_FR_Wf.Visibility = Visibility.Visible;
                }
            }
            else
            {
                if (FR_Tw_checked)
                {
                    Chk_FR_Tw.Visibility = Visibility.Visible;
                }
                if (FR_Md_checked)
                {
                    Chk_FR_Md.Visibility = Visibility.Visible;
                }
                if (FR_Wf_checked)
                {
                    Chk_FR_Wf.Visibility = Visibility.Visible;
                }
            }

            // RL
            // Hide checkbox for bridging
            Chk_RL_CX_Wf_Tw.Visibility = Visibility.Hidden;
            // The rear has only the Wf_Tw crossover, so there are three boxes per side instead of
            // six.
            Chk_RL_Tw.Visibility = Visibility.Hidden;
            Chk_RL_Wf.Visibility = Visibility.Hidden;

            //If the linked channel is checked show related bridge checkbox
            if (RL_CX_Wf_Tw_checked)
            {
                Chk_RL_CX_Wf_Tw.Visibility = Visibility.Visible;
            }
            else
            {
                if (RL_Tw_checked)
                {
                    Chk_RL_Tw.Visibility = Visibility.Visible;
                }
                if (RL_Wf_checked)
                {
                    Chk_RL_Wf.Visibility = Visibility.Visible;
                }
            }


            // RR
            // Hide checkbox for bridging
            Chk_RR_CX_Wf_Tw.Visibility = Visibility.Hidden;
            Chk_RR_Tw.Visibility = Visibility.Hidden;
            Chk_RR_Wf.Visibility = Visibility.Hidden;

            //If the linked channel is checked show related bridge checkbox
            if (RR_CX_Wf_Tw_checked)
            {
                Chk_RR_CX_Wf_Tw.Visibility = Visibility.Visible;
            }
            else
            {
                if (RR_Tw_checked)
                {
                    Chk_RR_Tw.Visibility = Visibility.Visible;

                }
                if (RR_Wf_checked)
                {
                    Chk_RR_Wf.Visibility = Visibility.Visible;
                }
            }


            // CN
            // Hide checkbox for bridging
            Chk_CN_CX_Wf_Tw.Visibility = Visibility.Hidden;
            // The centre follows the rear pattern with a single crossover.
            Chk_CN_Tw.Visibility = Visibility.Hidden;
            Chk_CN_Wf.Visibility = Visibility.Hidden;

            //If the linked channel is checked show related bridge checkbox
            if (CN_CX_Wf_Tw_checked)
            {
                Chk_CN_CX_Wf_Tw.Visibility = Visibility.Visible;
            }
            else
            {
                if (CN_Tw_checked)
                {
                    Chk_CN_Tw.Visibility = Visibility.Visible;
                }
                if (CN_Wf_checked)
                {
                    Chk_CN_Wf.Visibility = Visibility.Visible;
                }
            }


            // SB
            // SB and the SB_L / SB_R pair are mutually exclusive
            if (SB_checked)
            {
                // Each subwoofer box follows only its own selection flag, because no crossover
                // applies to the subwoofers.
                Chk_SB.Visibility = Visibility.Visible;
            }
            else
            {
                Chk_SB.Visibility = Visibility.Hidden;
            }

            if (SB_L_checked)
            {
                Chk_SB_L.Visibility = Visibility.Visible;
            }
            else
            {
                Chk_SB_L.Visibility = Visibility.Hidden;
            }

            if (SB_R_checked)
            {
                Chk_SB_R.Visibility = Visibility.Visible;
            }
            else
            {
                Chk_SB_R.Visibility = Visibility.Hidden;
            }

        }

        #endregion

        #region Public Methods
        /// <summary>
        /// IsSubwooferMonoPresent is true only for a selected mono subwoofer that is not bridged. A
        /// bridged mono subwoofer is counted as a bridged output instead.
        /// </summary>
        public bool IsSubwooferMonoPresent()
        {
            // Subwoofer mono counts only when it is not bridged
            if (SB_checked && (Chk_SB_checked == false))
            {
                return true;
            }
            // Also false when only the L/R pair is selected, since the pair is tracked by separate
            // flags.
            return false;
        }
        /// <summary>
        /// GetSpeakerConfig fills consecutive slots in a fixed order: front, rear, centre,
        /// subwoofer. Each entry sets the channel type, the loudspeaker type flags and the bridge
        /// flag from the visible checkbox. An insufficient layout returns a fresh, unfilled config.
        /// </summary>
        public SpeakerOutConfig GetSpeakerConfig()
        {
            // The object is created before the check, so the caller always receives a non-null
            // result, filled or not.
            SpeakerOutConfig soc = new SpeakerOutConfig();

            // This is the same test that drives the outline colour, run against the current
            // devconf at call time.
            if (EnoughChannels() == false)
            {
                return soc;
            }

            // index is the next free slot. Each block writes at index and advances it by the slots
            // it used, so positions pack one after another in the order front, rear, centre,
            // subwoofer with no gaps.
            int index = 0;
            // The linked front branches require the same crossover on both sides, which the
            // mirrored click handlers guarantee.
            if (FL_CX_Wf_Tw_checked && FR_CX_Wf_Tw_checked)
            {
                // With Wf_Tw linked, one slot per side carries the whole side, typed 3WAY with
                // LINKED_CROSSOVER. The tweeter and woofer get no slots of their own, which
                // matches the single output EnoughChannels counts.
                soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_PLIIX_LF;
                soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_3WAY | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_LINKED_CROSSOVER;
                // IsChecked.Value needs a two-state checkbox, because a null IsChecked would throw
                // InvalidOperationException. The box's own state is read here, not the Chk_ flag.
                soc.IsBridged[index] = Chk_FL_CX_Wf_Tw.IsChecked.Value;
                // The midrange flag is ORed in so the linked three-way entry records whether a
                // midrange sits behind the crossover.
                if (FL_Md_checked)
                {
                    soc.LoudspeakerType[index] = soc.LoudspeakerType[index] | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_MIDRANGE;
                }
                index += 1;
                soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_PLIIX_RF;
                soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_3WAY | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_LINKED_CROSSOVER;
                soc.IsBridged[index] = Chk_FR_CX_Wf_Tw.IsChecked.Value;
                if (FR_Md_checked)
                {
                    soc.LoudspeakerType[index] = soc.LoudspeakerType[index] | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_MIDRANGE;
                }
                index += 1;
            }
            else if (FL_CX_Md_Tw_checked && FR_CX_Md_Tw_checked)
            {
                // With Md_Tw linked, the crossover pair uses the LFCX and RFCX channel types with
                // MF_LINKED_CROSSOVER. Any separate woofers follow in the two slots after the
                // pair.
                soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_PLII_LFCX;
                soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_2WAY | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_MF_LINKED_CROSSOVER;
                soc.IsBridged[index] = Chk_FL_CX_Md_Tw.IsChecked.Value;

                
                // The right channel goes at index + 1 before the woofers, so the crossover pair
                // always takes the first two slots of this block.
                soc.ChannelType[index + 1] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_PLII_RFCX;
                soc.LoudspeakerType[index + 1] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_2WAY | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_MF_LINKED_CROSSOVER;
                soc.IsBridged[index + 1] = Chk_FR_CX_Md_Tw.IsChecked.Value;

                // slots counts the slots written. Example: both woofers selected gives 2 + 1 + 1 =
                // 4, so index moves past the woofer slots at index + 2 and index + 3.
                int slots = 2;
                if (FL_Wf_checked)
                {
                    // When a separate woofer channel exists, both the crossover channel and the
                    // woofer channel get the antiphase-bridged flag.
                    soc.LoudspeakerType[index] = soc.LoudspeakerType[index] | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED;
                    // The left woofer always goes two slots after the left crossover and the right
                    // woofer three, so the block reads left crossover, right crossover, left
                    // woofer, right woofer.
                    soc.ChannelType[index + 2] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_L_LF;
                    soc.LoudspeakerType[index + 2] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_FULLRANGE | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED;
                    soc.IsBridged[index + 2] = Chk_FL_Wf.IsChecked.Value;
                    slots += 1;
                }

                if (FR_Wf_checked)
                {
                    soc.LoudspeakerType[index + 1] = soc.LoudspeakerType[index + 1] | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED;
                    soc.ChannelType[index + 3] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_R_LF;
                    soc.LoudspeakerType[index + 3] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_FULLRANGE | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED;
                    soc.IsBridged[index + 3] = Chk_FR_Wf.IsChecked.Value;
                    slots += 1;
                }

                index += slots;
            }
            else if (FL_CX_Wf_Md_checked && FR_CX_Wf_Md_checked)
            {
                // With Wf_Md linked, the crossover pair uses the L_LF and R_LF channel types with
                // HF_LINKED_CROSSOVER. Any separate tweeters take L_HF and R_HF in the next two
                // slots.
                soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_L_LF;
                soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_2WAY | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_HF_LINKED_CROSSOVER;
                soc.IsBridged[index] = Chk_FL_CX_Wf_Md.IsChecked.Value;

                soc.ChannelType[index + 1] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_R_LF;
                soc.LoudspeakerType[index + 1] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_2WAY | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_HF_LINKED_CROSSOVER;
                soc.IsBridged[index + 1] = Chk_FR_CX_Wf_Md.IsChecked.Value;

                // This has the same layout as the Md_Tw block, with the separate tweeters at index
                // + 2 and index + 3.
                int slots = 2;
                if (FL_Tw_checked)
                {
                    // A separate tweeter marks both the crossover slot and its own slot
                    // ANTIPHASE_BRIDGED, in the same way as the woofer in the Md_Tw block.
                    soc.LoudspeakerType[index] = soc.LoudspeakerType[index] | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED;
                    soc.ChannelType[index + 2] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_L_HF;
                    soc.LoudspeakerType[index + 2] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_TWEETER | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED;
                    soc.IsBridged[index + 2] = Chk_FL_Tw.IsChecked.Value;
                    slots += 1;
                }
                
                if (FR_Tw_checked)
                {
                    soc.LoudspeakerType[index + 1] = soc.LoudspeakerType[index + 1] | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED;
                    soc.ChannelType[index + 3] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_R_HF;
                    soc.LoudspeakerType[index + 3] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_TWEETER | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED;
                    soc.IsBridged[index + 3] = Chk_FR_Tw.IsChecked.Value;
                    slots += 1;
                }
                
                index += slots;
            }
            else
            {
                // Without a linked crossover, each driver gets its own slot, ordered tweeters,
                // mids, woofers, left before right. The antiphase three-way flag is added only
                // when all three drivers are present on that side.
                Defines.LOUDSPEAKER_TYPE antiphaseLS = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_UNSPECIFIED;
                Defines.LOUDSPEAKER_TYPE antiphaseRS = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_UNSPECIFIED;
                // Example: tweeter, midrange and woofer on both sides fill six slots, L_HF, R_HF,
                // L_MF, R_MF, L_LF, R_LF, each with ANTIPHASE_3WAY. A tweeter and woofer on each
                // side fills four slots with no extra flag.
                if (FL_Wf_checked && FL_Md_checked && FL_Tw_checked)
                {
                    antiphaseLS = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_3WAY;
                }
                if (FR_Wf_checked && FR_Md_checked && FR_Tw_checked)
                {
                    antiphaseRS = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_3WAY;
                }

                if (FL_Tw_checked)
                {
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_L_HF;
                    // ORing with UNSPECIFIED leaves the driver type unchanged when the side is not
                    // a full three-way.
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_TWEETER | antiphaseLS;
                    soc.IsBridged[index] = Chk_FL_Tw.IsChecked.Value;
                    index +=1;
                }
                if (FR_Tw_checked)
                {
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_R_HF;
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_TWEETER | antiphaseRS;
                    soc.IsBridged[index] = Chk_FR_Tw.IsChecked.Value;
                    index += 1;
                }
                if (FL_Md_checked)
                {
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_L_MF;
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_MIDRANGE | antiphaseLS;
                    soc.IsBridged[index] = Chk_FL_Md.IsChecked.Value;
                    index += 1;
                }
                if (FR_Md_checked)
                {
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_R_MF;
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_MIDRANGE | antiphaseRS;
                    soc.IsBridged[index] = Chk_FR_Md.IsChecked.Value;
                    index += 1;
                }
                if (FL_Wf_checked)
                {
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_L_LF;
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_FULLRANGE | antiphaseLS;
                    soc.IsBridged[index] = Chk_FL_Wf.IsChecked.Value;
                    index += 1;
                }
                if (FR_Wf_checked)
                {
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_R_LF;
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_FULLRANGE | antiphaseRS;
                    soc.IsBridged[index] = Chk_FR_Wf.IsChecked.Value;
                    index += 1;
                }
            }

            // The rear link writes one slot per side and needs both flags set. The rear crossover
            // handlers mirror them, so they are set together.
            if (RL_CX_Wf_Tw_checked && RR_CX_Wf_Tw_checked)
            {
                soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_S_LF;
                soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_3WAY | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_LINKED_CROSSOVER;
                soc.IsBridged[index] = Chk_RL_CX_Wf_Tw.IsChecked.Value;
                index += 1;
                soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_S_RF;
                soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_3WAY | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_LINKED_CROSSOVER;
                soc.IsBridged[index] = Chk_RR_CX_Wf_Tw.IsChecked.Value;
                index += 1;
            }
            else
            {
                Defines.LOUDSPEAKER_TYPE antiphaseLS = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_UNSPECIFIED;
                Defines.LOUDSPEAKER_TYPE antiphaseRS = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_UNSPECIFIED;
                // For the rear, tweeter plus woofer on a side marks both of its channels
                // antiphase-bridged.
                if (RL_Wf_checked && RL_Tw_checked)
                {
                    antiphaseLS = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED;
                }
                if (RR_Wf_checked && RR_Tw_checked)
                {
                    antiphaseRS = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED;
                }

                // Example: rear tweeter and woofer on both sides, after six front slots, fill
                // slots 6 to 9 as LB_HF, RB_HF, LB_LF, RB_LF, each with ANTIPHASE_BRIDGED.
                if (RL_Tw_checked)
                {
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_LB_HF;
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_TWEETER | antiphaseLS;
                    soc.IsBridged[index] = Chk_RL_Tw.IsChecked.Value;
                    index += 1;
                }
                if (RR_Tw_checked)
                {
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_RB_HF;
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_TWEETER | antiphaseRS;
                    soc.IsBridged[index] = Chk_RR_Tw.IsChecked.Value;
                    index += 1;
                }
                if (RL_Wf_checked)
                {
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_LB_LF;
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_FULLRANGE | antiphaseLS;
                    soc.IsBridged[index] = Chk_RL_Wf.IsChecked.Value;
                    index += 1;
                }
                if (RR_Wf_checked)
                {
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_RB_LF;
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_FULLRANGE | antiphaseRS;
                    soc.IsBridged[index] = Chk_RR_Wf.IsChecked.Value;
                    index += 1;
                }
            }

            if (CN_CX_Wf_Tw_checked)
            {
                // The linked centre takes a single slot typed C_LF with 3WAY and LINKED_CROSSOVER.
                soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_C_LF;
                soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_3WAY | Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_LINKED_CROSSOVER;
                soc.IsBridged[index] = Chk_CN_CX_Wf_Tw.IsChecked.Value;
                index += 1;
            }
            else
            {
                // Zero adds no flag when the centre lacks either driver.
                Defines.LOUDSPEAKER_TYPE antiphaseCN = 0;
                if (CN_Wf_checked && CN_Tw_checked)
                {
                    antiphaseCN = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_ANTIPHASE_BRIDGED;
                }

                // The centre woofer is written before the tweeter, which is the reverse of the
                // front and rear order.
                if (CN_Wf_checked)
                {
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_C;
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_FULLRANGE | antiphaseCN;
                    soc.IsBridged[index] = Chk_CN_Wf.IsChecked.Value;
                    index += 1;
                }
                if (CN_Tw_checked)
                {
                    // The centre tweeter takes the CRS channel type. With the woofer present it
                    // lands one slot after DOLBY_C.
                    soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_CRS;
                    soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_TWEETER | antiphaseCN;
                    soc.IsBridged[index] = Chk_CN_Tw.IsChecked.Value;
                    index += 1;
                }
            }

            if (SB_checked)
            {
                // The mono subwoofer takes one SUB slot. The pair takes SBL then SBR, and only
                // when both sides are set; otherwise no subwoofer slot is written.
                soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_SUB;
                soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_SUBWOOFER;
                soc.IsBridged[index] = Chk_SB.IsChecked.Value;
                index += 1;
            }
            else if (SB_L_checked && SB_R_checked)
            {
                soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_SBL;
                soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_SUBWOOFER;
                soc.IsBridged[index] = Chk_SB_L.IsChecked.Value;
                index += 1;
                soc.ChannelType[index] = Defines.CHANNEL_TYPE.CHANNEL_TYPE_DOLBY_SBR;
                soc.LoudspeakerType[index] = Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_SUBWOOFER;
                soc.IsBridged[index] = Chk_SB_R.IsChecked.Value;
                index += 1;
            }

            // Slots at or after the final index are left as the SpeakerOutConfig constructor made
            // them. The count of filled slots is not stored by this method.
            return soc;
        }
        #endregion

        #region Static Callbacks for Dependency Properties

        //
        // Dependency Property: CarDrawingPathColorProperty
        //
        private static void CarDrawingPathColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The as cast yields null for any other DependencyObject, and the null check then
            // skips the repaint.
            SpeakerSetup newSpeakerSetup = d as SpeakerSetup;
            if (newSpeakerSetup != null)
            {
                // A new brush is created on every colour change, so the outline follows each
                // ApplyConstraints verdict.
                newSpeakerSetup.PART_drawing.Fill = new SolidColorBrush(newSpeakerSetup.Color);
            }
        }
        #endregion

        #region Click handlers for various speakers
        /// <summary>
        /// Toggles the front tweeter on both sides and resets the bridge choice of the crossovers
        /// that use the tweeter. On deselect it drops every front crossover, then finishes with
        /// ApplyConstraints.
        /// </summary>
        private void FL_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Each front driver is selected on both sides together. Left and right always carry
            // the same driver set, which GetSpeakerConfig relies on when it writes L/R pairs.
            FL_Tw_checked = !FL_Tw_checked;
            FL_Tw.IsSelected = FL_Tw_checked;
            FR_Tw_checked = FL_Tw_checked;
            FR_Tw.IsSelected = FR_Tw_checked;
            // Any change to the tweeter set makes the crossovers that include the tweeter need a
            // new bridge choice, so their bridge boxes are cleared.
            Chk_FL_CX_Wf_Tw.IsChecked = false;
            Chk_FL_CX_Md_Tw.IsChecked = false;
            Chk_FR_CX_Wf_Tw.IsChecked = false;
            Chk_FR_CX_Md_Tw.IsChecked = false;
            // Removing the tweeter makes every front crossover invalid on both sides, so all of
            // them are deselected.
            if (FL_Tw_checked == false)
            {
                // Unchecking raises Chk_FL_Tw_Unchecked, which also clears the right side's bridge
                // flag.
                Chk_FL_Tw.IsChecked = false;
                FL_CX_Md_Tw.IsSelected = false;
                FL_CX_Md_Tw_checked = false;
                FL_CX_Wf_Md.IsSelected = false;
                FL_CX_Wf_Md_checked = false;
                FL_CX_Wf_Tw.IsSelected = false;
                FL_CX_Wf_Tw_checked = false;
                FR_CX_Md_Tw.IsSelected = false;
                FR_CX_Md_Tw_checked = false;
                FR_CX_Wf_Md.IsSelected = false;
                FR_CX_Wf_Md_checked = false;
                FR_CX_Wf_Tw.IsSelected = false;
                FR_CX_Wf_Tw_checked = false;
            }
            // If a cleared bridge box was checked, its Unchecked handler has already run a pass
            // with the crossovers still set. This final pass reflects the finished state.
            ApplyConstraints();
        }

        /// <summary>
        /// Toggles the front midrange on both sides. Every front crossover box is cleared because
        /// each crossover kind can involve the midrange.
        /// </summary>
        private void FL_Md_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FL_Md_checked = !FL_Md_checked;
            FL_Md.IsSelected = FL_Md_checked;
            FR_Md_checked = FL_Md_checked;
            FR_Md.IsSelected = FR_Md_checked;
            // The midrange takes part in all three crossover kinds, so every crossover bridge box
            // is cleared.
            Chk_FL_CX_Wf_Tw.IsChecked = false;
            Chk_FL_CX_Wf_Md.IsChecked = false;
            Chk_FL_CX_Md_Tw.IsChecked = false;
            Chk_FR_CX_Wf_Tw.IsChecked = false;
            Chk_FR_CX_Wf_Md.IsChecked = false;
            Chk_FR_CX_Md_Tw.IsChecked = false;
            // Deselecting the midrange drops all three crossover kinds on both sides, Wf_Tw
            // included, and clears the left midrange box, whose Unchecked handler also clears the
            // right one.
            if (FL_Md_checked == false)
            {
                Chk_FL_Md.IsChecked = false;
                FL_CX_Md_Tw.IsSelected = false;
                FL_CX_Md_Tw_checked = false;
                FL_CX_Wf_Md.IsSelected = false;
                FL_CX_Wf_Md_checked = false;
                FL_CX_Wf_Tw.IsSelected = false;
                FL_CX_Wf_Tw_checked = false;
                FR_CX_Md_Tw.IsSelected = false;
                FR_CX_Md_Tw_checked = false;
                FR_CX_Wf_Md.IsSelected = false;
                FR_CX_Wf_Md_checked = false;
                FR_CX_Wf_Tw.IsSelected = false;
                FR_CX_Wf_Tw_checked = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// Toggles the front woofer on both sides and resets the bridge choice of Wf_Tw and Wf_Md.
        /// </summary>
        private void FL_Wf_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FL_Wf_checked = !FL_Wf_checked;
            FL_Wf.IsSelected = FL_Wf_checked;
            FR_Wf_checked = FL_Wf_checked;
            FR_Wf.IsSelected = FR_Wf_checked;
            // Only the crossovers that include the woofer have their bridge boxes cleared.
            Chk_FL_CX_Wf_Tw.IsChecked = false;
            Chk_FL_CX_Wf_Md.IsChecked = false;
            Chk_FR_CX_Wf_Tw.IsChecked = false;
            Chk_FR_CX_Wf_Md.IsChecked = false;
            // On deselect Md_Tw is left selected, since it involves only the tweeter and midrange
            // and stays valid.
            if (FL_Wf_checked == false)
            {
                Chk_FL_Wf.IsChecked = false;
                FL_CX_Wf_Tw.IsSelected = false;
                FL_CX_Wf_Tw_checked = false;
                FL_CX_Wf_Md.IsSelected = false;
                FL_CX_Wf_Md_checked = false;
                FR_CX_Wf_Tw.IsSelected = false;
                FR_CX_Wf_Tw_checked = false;
                FR_CX_Wf_Md.IsSelected = false;
                FR_CX_Wf_Md_checked = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// Mirror of the left tweeter handler, started from the right. Clearing Chk_FR_Tw raises
        /// its Unchecked handler, which clears the left box too.
        /// </summary>
        private void FR_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FR_Tw_checked = !FR_Tw_checked;
            FR_Tw.IsSelected = FR_Tw_checked;
            FL_Tw_checked = FR_Tw_checked;
            FL_Tw.IsSelected = FL_Tw_checked;
            Chk_FL_CX_Wf_Tw.IsChecked = false;
            Chk_FL_CX_Md_Tw.IsChecked = false;
            Chk_FR_CX_Wf_Tw.IsChecked = false;
            Chk_FR_CX_Md_Tw.IsChecked = false;
            if (FR_Tw_checked == false)
            {
                Chk_FR_Tw.IsChecked = false;
                FR_CX_Md_Tw.IsSelected = false;
                FR_CX_Md_Tw_checked = false;
                FR_CX_Wf_Md.IsSelected = false;
                FR_CX_Wf_Md_checked = false;
                FR_CX_Wf_Tw.IsSelected = false;
                FR_CX_Wf_Tw_checked = false;
                FL_CX_Md_Tw.IsSelected = false;
                FL_CX_Md_Tw_checked = false;
                FL_CX_Wf_Md.IsSelected = false;
                FL_CX_Wf_Md_checked = false;
                FL_CX_Wf_Tw.IsSelected = false;
                FL_CX_Wf_Tw_checked = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// Mirror of the left midrange handler, started from the right side.
        /// </summary>
        private void FR_Md_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FR_Md_checked = !FR_Md_checked;
            FR_Md.IsSelected = FR_Md_checked;
            FL_Md_checked = FR_Md_checked;
            FL_Md.IsSelected = FL_Md_checked;
            Chk_FL_CX_Wf_Tw.IsChecked = false;
            Chk_FL_CX_Wf_Md.IsChecked = false;
            Chk_FL_CX_Md_Tw.IsChecked = false;
            Chk_FR_CX_Wf_Tw.IsChecked = false;
            Chk_FR_CX_Wf_Md.IsChecked = false;
            Chk_FR_CX_Md_Tw.IsChecked = false;
            if (FR_Md_checked == false)
            {
                Chk_FR_Md.IsChecked = false;
                FR_CX_Md_Tw.IsSelected = false;
                FR_CX_Md_Tw_checked = false;
                FR_CX_Wf_Md.IsSelected = false;
                FR_CX_Wf_Md_checked = false;
                FR_CX_Wf_Tw.IsSelected = false;
                FR_CX_Wf_Tw_checked = false;
                FL_CX_Md_Tw.IsSelected = false;
                FL_CX_Md_Tw_checked = false;
                FL_CX_Wf_Md.IsSelected = false;
                FL_CX_Wf_Md_checked = false;
                FL_CX_Wf_Tw.IsSelected = false;
                FL_CX_Wf_Tw_checked = false;

            }
            ApplyConstraints();
        }

        /// <summary>
        /// Mirror of the left woofer handler, started from the right side. Md_Tw is again left
        /// untouched on deselect.
        /// </summary>
        private void FR_Wf_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FR_Wf_checked = !FR_Wf_checked;
            FR_Wf.IsSelected = FR_Wf_checked;
            FL_Wf_checked = FR_Wf_checked;
            FL_Wf.IsSelected = FL_Wf_checked;
            Chk_FL_CX_Wf_Tw.IsChecked = false;
            Chk_FL_CX_Wf_Md.IsChecked = false;
            Chk_FR_CX_Wf_Tw.IsChecked = false;
            Chk_FR_CX_Wf_Md.IsChecked = false;
            if (FR_Wf_checked == false)
            {
                Chk_FR_Wf.IsChecked = false;
                FR_CX_Wf_Tw.IsSelected = false;
                FR_CX_Wf_Tw_checked = false;
                FR_CX_Wf_Md.IsSelected = false;
                FR_CX_Wf_Md_checked = false;
                FL_CX_Wf_Tw.IsSelected = false;
                FL_CX_Wf_Tw_checked = false;
                FL_CX_Wf_Md.IsSelected = false;
                FL_CX_Wf_Md_checked = false;
            }
            ApplyConstraints();
        }

        private void RL_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The rear tweeters and woofers are also paired left/right, and so is the single rear
            // crossover.
            RL_Tw_checked = !RL_Tw_checked;
            RL_Tw.IsSelected = RL_Tw_checked;
            RR_Tw_checked = RL_Tw_checked;
            RR_Tw.IsSelected = RR_Tw_checked;
            Chk_RL_CX_Wf_Tw.IsChecked = false;
            Chk_RR_CX_Wf_Tw.IsChecked = false;
            // Deselecting either rear driver makes the rear crossover invalid on both sides, so it
            // is cleared on both and its bridge boxes are reset.
            if (RL_Tw_checked == false)
            {
                Chk_RL_Tw.IsChecked = false;
                RL_CX_Wf_Tw.IsSelected = false;
                RL_CX_Wf_Tw_checked = false;
                RR_CX_Wf_Tw.IsSelected = false;
                RR_CX_Wf_Tw_checked = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// Rear woofer counterpart of the rear tweeter handler, with the same pairing and clearing.
        /// </summary>
        private void RL_Wf_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RL_Wf_checked = !RL_Wf_checked;
            RL_Wf.IsSelected = RL_Wf_checked;
            RR_Wf_checked = RL_Wf_checked;
            RR_Wf.IsSelected = RR_Wf_checked;
            Chk_RL_CX_Wf_Tw.IsChecked = false;
            Chk_RR_CX_Wf_Tw.IsChecked = false;
            if (RL_Wf_checked == false)
            {
                Chk_RL_Wf.IsChecked = false;
                RL_CX_Wf_Tw.IsSelected = false;
                RL_CX_Wf_Tw_checked = false;
                RR_CX_Wf_Tw.IsSelected = false;
                RR_CX_Wf_Tw_checked = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// Mirror of the left rear tweeter handler, started from the right side.
        /// </summary>
        private void RR_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RR_Tw_checked = !RR_Tw_checked;
            RR_Tw.IsSelected = RR_Tw_checked;
            RL_Tw_checked = RR_Tw_checked;
            RL_Tw.IsSelected = RL_Tw_checked;
            Chk_RL_CX_Wf_Tw.IsChecked = false;
            Chk_RR_CX_Wf_Tw.IsChecked = false;
            if (RR_Tw_checked == false)
            {
                Chk_RR_Tw.IsChecked = false;
                RR_CX_Wf_Tw.IsSelected = false;
                RR_CX_Wf_Tw_checked = false;
                RL_CX_Wf_Tw.IsSelected = false;
                RL_CX_Wf_Tw_checked = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// Mirror of the left rear woofer handler, started from the right side.
        /// </summary>
        private void RR_Wf_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RR_Wf_checked = !RR_Wf_checked;
            RR_Wf.IsSelected = RR_Wf_checked;
            RL_Wf_checked = RR_Wf_checked;
            RL_Wf.IsSelected = RL_Wf_checked;
            Chk_RL_CX_Wf_Tw.IsChecked = false;
            Chk_RR_CX_Wf_Tw.IsChecked = false;
            if (RR_Wf_checked == false)
            {
                Chk_RR_Wf.IsChecked = false;
                RR_CX_Wf_Tw.IsSelected = false;
                RR_CX_Wf_Tw_checked = false;
                RL_CX_Wf_Tw.IsSelected = false;
                RL_CX_Wf_Tw_checked = false;
            }
            ApplyConstraints();
        }

        private void CN_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The centre has no partner, so only its own crossover and bridge box are affected.
            CN_Tw_checked = !CN_Tw_checked;
            CN_Tw.IsSelected = CN_Tw_checked;
            Chk_CN_CX_Wf_Tw.IsChecked = false;
            if (CN_Tw_checked == false)
            {
                Chk_CN_Tw.IsChecked = false;
                CN_CX_Wf_Tw.IsSelected = false;
                CN_CX_Wf_Tw_checked = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// Centre woofer counterpart of the centre tweeter handler. Losing either centre driver
        /// removes the centre crossover.
        /// </summary>
        private void CN_Wf_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            CN_Wf_checked = !CN_Wf_checked;
            CN_Wf.IsSelected = CN_Wf_checked;
            Chk_CN_CX_Wf_Tw.IsChecked = false;
            if (CN_Wf_checked == false)
            {
                Chk_CN_Wf.IsChecked = false;
                CN_CX_Wf_Tw.IsSelected = false;
                CN_CX_Wf_Tw_checked = false;
            }
            ApplyConstraints();
        }

        private void SB_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SB_checked = !SB_checked;
            SB.IsSelected = SB_checked;
            // Selecting the mono subwoofer clears the L/R pair, because the two are mutually
            // exclusive in both the channel count and GetSpeakerConfig.
            if (SB_checked == true)
            {
                // The pair's bridge flags are left as they are. EnoughChannels reads them only
                // while the pair is selected, so they cannot count while the mono subwoofer is
                // selected.
                SB_L_checked = false;
                SB_L.IsSelected = false;
                SB_R_checked = false;
                SB_R.IsSelected = false;
            }
            else
            {
                // Deselecting drops the bridge flag through the checkbox's Unchecked handler, so a
                // stale Chk_SB_checked cannot keep counting.
                Chk_SB.IsChecked = false;
            }
            ApplyConstraints();
        }

        private void SB_L_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SB_L_checked = !SB_L_checked;
            SB_L.IsSelected = SB_L_checked;
            // A click on either side flips both SB_L and SB_R. They start equal in the
            // constructor, so they always stay paired.
            SB_R_checked = !SB_R_checked;
            SB_R.IsSelected = SB_R_checked;
            // Selecting the pair clears the mono subwoofer. Deselecting the pair clears its bridge
            // box, and the mirror handler also clears the other side.
            if (SB_L_checked == true)
            {
                SB_checked = false;
                SB.IsSelected = false;
            }
            else
            {
                Chk_SB_L.IsChecked = false;
            }
            ApplyConstraints();
        }

        private void SB_R_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SB_R_checked = !SB_R_checked;
            SB_R.IsSelected = SB_R_checked;
            // This is the mirror of SB_L's handler. Both flags flip, keeping the pair together.
            SB_L_checked = !SB_L_checked;
            SB_L.IsSelected = SB_L_checked;
            if (SB_R_checked == true)
            {
                SB_checked = false;
                SB.IsSelected = false;
            }
            else
            {
                Chk_SB_R.IsChecked = false;
            }
            ApplyConstraints();
        }

        #endregion

        #region Click handlers for crossovers
        /// <summary>
        /// Toggles the front Wf_Tw crossover on both sides and removes Md_Tw so the two kinds are
        /// never selected together.
        /// </summary>
        private void FL_CX_Wf_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Linked crossovers are mirrored left/right like the drivers.
            FL_CX_Wf_Tw_checked = !FL_CX_Wf_Tw_checked;
            FL_CX_Wf_Tw.IsSelected = FL_CX_Wf_Tw_checked;
            FR_CX_Wf_Tw_checked = FL_CX_Wf_Tw_checked;
            FR_CX_Wf_Tw.IsSelected = FR_CX_Wf_Tw_checked;

            // Wf_Tw and Md_Tw are mutually exclusive. Turning this one on clears Md_Tw together
            // with its bridge box. Otherwise only this crossover's bridge box is cleared, so a
            // toggle never keeps an old bridge choice.
            if (FL_CX_Md_Tw_checked == true)
            {
                FL_CX_Md_Tw_checked = false;
                FL_CX_Md_Tw.IsSelected = false;
                // Unchecking the left Md_Tw box raises its handler, which also clears the right
                // Md_Tw box, so the right-side block below only needs to clear the selection.
                Chk_FL_CX_Md_Tw.IsChecked = false;
            }
            else
            {
                // Clearing this box also clears the right-side box through the same mirroring, so
                // the bridge choice resets on both sides whether the crossover was just turned on
                // or off.
                Chk_FL_CX_Wf_Tw.IsChecked = false;
            }
            // The right side's Md_Tw is cleared too, keeping both sides on the same crossover
            // kind.
            if (FR_CX_Md_Tw_checked == true)
            {
                FR_CX_Md_Tw_checked = false;
                FR_CX_Md_Tw.IsSelected = false;
            }

            ApplyConstraints();
        }

        /// <summary>
        /// Toggles the front Md_Tw crossover on both sides and removes Wf_Tw, mirroring the Wf_Tw
        /// handler.
        /// </summary>
        private void FL_CX_Md_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FL_CX_Md_Tw_checked = !FL_CX_Md_Tw_checked;
            FL_CX_Md_Tw.IsSelected = FL_CX_Md_Tw_checked;
            FR_CX_Md_Tw_checked = FL_CX_Md_Tw_checked;
            FR_CX_Md_Tw.IsSelected = FR_CX_Md_Tw_checked;
            // This is the mirror of the Wf_Tw handler: Md_Tw excludes Wf_Tw on both sides.
            if (FL_CX_Wf_Tw_checked == true)
            {
                FL_CX_Wf_Tw_checked = false;
                FL_CX_Wf_Tw.IsSelected = false;
                // As in the Wf_Tw handler, the left box's Unchecked handler clears the right Wf_Tw
                // box, leaving only the selection to clear below.
                Chk_FL_CX_Wf_Tw.IsChecked = false;
            }
            else
            {
                Chk_FL_CX_Md_Tw.IsChecked = false;
            }
            if (FR_CX_Wf_Tw_checked == true)
            {
                FR_CX_Wf_Tw_checked = false;
                FR_CX_Wf_Tw.IsSelected = false;
            }
            ApplyConstraints();
        }

        private void FL_CX_Wf_Md_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FL_CX_Wf_Md_checked = !FL_CX_Wf_Md_checked;
            FL_CX_Wf_Md.IsSelected = FL_CX_Wf_Md_checked;
            FR_CX_Wf_Md_checked = FL_CX_Wf_Md_checked;
            FR_CX_Wf_Md.IsSelected = FR_CX_Wf_Md_checked;
            // Wf_Md is not made exclusive here. ApplyConstraints hides and clears it whenever the
            // tweeter and woofer are both selected.
            if (FL_CX_Wf_Md_checked == false)
            {
                // Clearing the left box on deselect also clears the right box through its
                // Unchecked handler.
                Chk_FL_CX_Wf_Md.IsChecked = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side entry to the Wf_Tw crossover. Its effect matches the left-side handler.
        /// </summary>
        private void FR_CX_Wf_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FR_CX_Wf_Tw_checked = !FR_CX_Wf_Tw_checked;
            FR_CX_Wf_Tw.IsSelected = FR_CX_Wf_Tw_checked;
            FL_CX_Wf_Tw_checked = FR_CX_Wf_Tw_checked;
            FL_CX_Wf_Tw.IsSelected = FL_CX_Wf_Tw_checked;
            // This is the same exclusion as in FL_CX_Wf_Tw, started from the right side.
            if (FR_CX_Md_Tw_checked == true)
            {
                FR_CX_Md_Tw_checked = false;
                FR_CX_Md_Tw.IsSelected = false;
                Chk_FR_CX_Md_Tw.IsChecked = false;
            }
            else
            {
                Chk_FR_CX_Wf_Tw.IsChecked = false;
            }
            if (FL_CX_Md_Tw_checked == true)
            {
                FL_CX_Md_Tw_checked = false;
                FL_CX_Md_Tw.IsSelected = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side entry to the Md_Tw crossover. It excludes Wf_Tw on both sides in the same
        /// way.
        /// </summary>
        private void FR_CX_Md_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FR_CX_Md_Tw_checked = !FR_CX_Md_Tw_checked;
            FR_CX_Md_Tw.IsSelected = FR_CX_Md_Tw_checked;
            FL_CX_Md_Tw_checked = FR_CX_Md_Tw_checked;
            FL_CX_Md_Tw.IsSelected = FL_CX_Md_Tw_checked;
            if (FR_CX_Wf_Tw_checked == true)
            {
                FR_CX_Wf_Tw_checked = false;
                FR_CX_Wf_Tw.IsSelected = false;
                Chk_FR_CX_Wf_Tw.IsChecked = false;
            }
            else
            {
                Chk_FR_CX_Md_Tw.IsChecked = false;
            }
            if (FL_CX_Wf_Tw_checked == true)
            {
                FL_CX_Wf_Tw_checked = false;
                FL_CX_Wf_Tw.IsSelected = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side entry to the Wf_Md crossover. It excludes nothing itself and relies on
        /// ApplyConstraints.
        /// </summary>
        private void FR_CX_Wf_Md_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FR_CX_Wf_Md_checked = !FR_CX_Wf_Md_checked;
            FR_CX_Wf_Md.IsSelected = FR_CX_Wf_Md_checked;
            FL_CX_Wf_Md_checked = FR_CX_Wf_Md_checked;
            FL_CX_Wf_Md.IsSelected = FL_CX_Wf_Md_checked;
            if (FR_CX_Wf_Md_checked == false)
            {
                Chk_FR_CX_Wf_Md.IsChecked = false;
            }
            ApplyConstraints();
        }

        private void RL_CX_Wf_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RL_CX_Wf_Tw_checked = !RL_CX_Wf_Tw_checked;
            RL_CX_Wf_Tw.IsSelected = RL_CX_Wf_Tw_checked;
            RR_CX_Wf_Tw_checked = RL_CX_Wf_Tw_checked;
            RR_CX_Wf_Tw.IsSelected = RR_CX_Wf_Tw_checked;
            // When the rear crossover is deselected, its bridge box is cleared. The mirror handler
            // clears the other side.
            if (RL_CX_Wf_Tw_checked == false)
            {
                Chk_RL_CX_Wf_Tw.IsChecked = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// Mirror of the left rear crossover handler, started from the right side.
        /// </summary>
        private void RR_CX_Wf_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RR_CX_Wf_Tw_checked = !RR_CX_Wf_Tw_checked;
            RR_CX_Wf_Tw.IsSelected = RR_CX_Wf_Tw_checked;
            RL_CX_Wf_Tw_checked = RR_CX_Wf_Tw_checked;
            RL_CX_Wf_Tw.IsSelected = RL_CX_Wf_Tw_checked;
            if (RR_CX_Wf_Tw_checked == false)
            {
                Chk_RR_CX_Wf_Tw.IsChecked = false;
            }
            ApplyConstraints();
        }

        /// <summary>
        /// The centre crossover has no partner and excludes nothing. ApplyConstraints clears it if
        /// either centre driver is deselected.
        /// </summary>
        private void CN_CX_Wf_Tw_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            CN_CX_Wf_Tw_checked = !CN_CX_Wf_Tw_checked;
            CN_CX_Wf_Tw.IsSelected = CN_CX_Wf_Tw_checked;
            if (CN_CX_Wf_Tw_checked == false)
            {
                Chk_CN_CX_Wf_Tw.IsChecked = false;
            }
            ApplyConstraints();
        }
        #endregion

        #region interactions between checkboxes
        private void Chk_FL_Tw_Checked(object sender, RoutedEventArgs e)
        {
            // Left and right bridge flags are kept equal. Both backing fields are set here because
            // the partner's handler is suppressed below.
            Chk_FL_Tw_checked = true;
            Chk_FR_Tw_checked = true;
            // The partner's Checked handler is detached while its IsChecked is set. Otherwise it
            // would mirror back into this handler and run ApplyConstraints a second time. It is
            // reattached right after, so the user's own clicks on the partner still work.
            Chk_FR_Tw.Checked -= Chk_FR_Tw_Checked;
            Chk_FR_Tw.IsChecked = true;
            Chk_FR_Tw.Checked += Chk_FR_Tw_Checked;
            ApplyConstraints();
        }
        private void Chk_FL_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FL_Tw_checked = false;
            Chk_FR_Tw_checked = false;
            // Same suppression as in the Checked handler: the partner's Unchecked handler is
            // detached while it is cleared.
            Chk_FR_Tw.Unchecked -= Chk_FR_Tw_Unchecked;
            Chk_FR_Tw.IsChecked = false;
            Chk_FR_Tw.Unchecked += Chk_FR_Tw_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Same mirrored pattern for the front midrange boxes: both flags are set, and the partner
        /// box is checked with its handler detached.
        /// </summary>
        private void Chk_FL_Md_Checked(object sender, RoutedEventArgs e)
        {
            Chk_FL_Md_checked = true;
            Chk_FR_Md_checked = true;
            Chk_FR_Md.Checked -= Chk_FR_Md_Checked;
            Chk_FR_Md.IsChecked = true;
            Chk_FR_Md.Checked += Chk_FR_Md_Checked;
            ApplyConstraints();

        }
        private void Chk_FL_Md_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FL_Md_checked = false;
            Chk_FR_Md_checked = false;
            Chk_FR_Md.Unchecked -= Chk_FR_Md_Unchecked;
            Chk_FR_Md.IsChecked = false;
            Chk_FR_Md.Unchecked += Chk_FR_Md_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Same mirrored pattern for the front woofer boxes.
        /// </summary>
        private void Chk_FL_Wf_Checked(object sender, RoutedEventArgs e)
        {
            Chk_FL_Wf_checked = true;
            Chk_FR_Wf_checked = true;
            Chk_FR_Wf.Checked -= Chk_FR_Wf_Checked;
            Chk_FR_Wf.IsChecked = true;
            Chk_FR_Wf.Checked += Chk_FR_Wf_Checked;
            ApplyConstraints();
        }
        private void Chk_FL_Wf_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FL_Wf_checked = false;
            Chk_FR_Wf_checked = false;
            Chk_FR_Wf.Unchecked -= Chk_FR_Wf_Unchecked;
            Chk_FR_Wf.IsChecked = false;
            Chk_FR_Wf.Unchecked += Chk_FR_Wf_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Same mirrored pattern for the front Wf_Tw crossover boxes. Crossover click handlers
        /// reach these handlers when they clear a box.
        /// </summary>
        private void Chk_FL_CX_Wf_Tw_Checked(object sender, RoutedEventArgs e)
        {
            Chk_FL_CX_Wf_Tw_checked = true;
            Chk_FR_CX_Wf_Tw_checked = true;
            Chk_FR_CX_Wf_Tw.Checked -= Chk_FR_CX_Wf_Tw_Checked;
            Chk_FR_CX_Wf_Tw.IsChecked = true;
            Chk_FR_CX_Wf_Tw.Checked += Chk_FR_CX_Wf_Tw_Checked;
            ApplyConstraints();
        }
        private void Chk_FL_CX_Wf_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FL_CX_Wf_Tw_checked = false;
            Chk_FR_CX_Wf_Tw_checked = false;
            Chk_FR_CX_Wf_Tw.Unchecked -= Chk_FR_CX_Wf_Tw_Unchecked;
            Chk_FR_CX_Wf_Tw.IsChecked = false;
            Chk_FR_CX_Wf_Tw.Unchecked += Chk_FR_CX_Wf_Tw_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Same mirrored pattern for the front Md_Tw crossover boxes.
        /// </summary>
        private void Chk_FL_CX_Md_Tw_Checked(object sender, RoutedEventArgs e)
        {
            Chk_FL_CX_Md_Tw_checked = true;
            Chk_FR_CX_Md_Tw_checked = true;
            Chk_FR_CX_Md_Tw.Checked -= Chk_FR_CX_Md_Tw_Checked;
            Chk_FR_CX_Md_Tw.IsChecked = true;
            Chk_FR_CX_Md_Tw.Checked += Chk_FR_CX_Md_Tw_Checked;
            ApplyConstraints();
        }
        private void Chk_FL_CX_Md_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FL_CX_Md_Tw_checked = false;
            Chk_FR_CX_Md_Tw_checked = false;
            Chk_FR_CX_Md_Tw.Unchecked -= Chk_FR_CX_Md_Tw_Unchecked;
            Chk_FR_CX_Md_Tw.IsChecked = false;
            Chk_FR_CX_Md_Tw.Unchecked += Chk_FR_CX_Md_Tw_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Same mirrored pattern for the front Wf_Md crossover boxes.
        /// </summary>
        private void Chk_FL_CX_Wf_Md_Checked(object sender, RoutedEventArgs e)
        {
            Chk_FL_CX_Wf_Md_checked = true;
            Chk_FR_CX_Wf_Md_checked = true;
            Chk_FR_CX_Wf_Md.Checked -= Chk_FR_CX_Wf_Md_Checked;
            Chk_FR_CX_Wf_Md.IsChecked = true;
            Chk_FR_CX_Wf_Md.Checked += Chk_FR_CX_Wf_Md_Checked;
            ApplyConstraints();
        }
        private void Chk_FL_CX_Wf_Md_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FL_CX_Wf_Md_checked = false;
            Chk_FR_CX_Wf_Md_checked = false;
            Chk_FR_CX_Wf_Md.Unchecked -= Chk_FR_CX_Wf_Md_Unchecked;
            Chk_FR_CX_Wf_Md.IsChecked = false;
            Chk_FR_CX_Wf_Md.Unchecked += Chk_FR_CX_Wf_Md_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side counterpart of Chk_FL_Tw_Checked. It detaches the left box's handler while
        /// copying the state across.
        /// </summary>
        private void Chk_FR_Tw_Checked(object sender, RoutedEventArgs e)
        {
            Chk_FR_Tw_checked = true;
            Chk_FL_Tw_checked = true;
            Chk_FL_Tw.Checked -= Chk_FL_Tw_Checked;
            Chk_FL_Tw.IsChecked = true;
            Chk_FL_Tw.Checked += Chk_FL_Tw_Checked;
            ApplyConstraints();
        }
        /// <summary>
        /// Right-side counterpart of Chk_FL_Tw_Unchecked. The front tweeter click handler reaches
        /// it when it clears Chk_FR_Tw.
        /// </summary>
        private void Chk_FR_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FR_Tw_checked = false;
            Chk_FL_Tw_checked = false;
            Chk_FL_Tw.Unchecked -= Chk_FL_Tw_Unchecked;
            Chk_FL_Tw.IsChecked = false;
            Chk_FL_Tw.Unchecked += Chk_FL_Tw_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side counterpart for the front midrange boxes.
        /// </summary>
        private void Chk_FR_Md_Checked(object sender, RoutedEventArgs e)
        {
            Chk_FR_Md_checked = true;
            Chk_FL_Md_checked = true;
            Chk_FL_Md.Checked -= Chk_FL_Md_Checked;
            Chk_FL_Md.IsChecked = true;
            Chk_FL_Md.Checked += Chk_FL_Md_Checked;
            ApplyConstraints();
        }
        private void Chk_FR_Md_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FR_Md_checked = false;
            Chk_FL_Md_checked = false;
            Chk_FL_Md.Unchecked -= Chk_FL_Md_Unchecked;
            Chk_FL_Md.IsChecked = false;
            Chk_FL_Md.Unchecked += Chk_FL_Md_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side counterpart for the front woofer boxes.
        /// </summary>
        private void Chk_FR_Wf_Checked(object sender, RoutedEventArgs e)
        {
            Chk_FR_Wf_checked = true;
            Chk_FL_Wf_checked = true;
            Chk_FL_Wf.Checked -= Chk_FL_Wf_Checked;
            Chk_FL_Wf.IsChecked = true;
            Chk_FL_Wf.Checked += Chk_FL_Wf_Checked;
            ApplyConstraints();
        }
        private void Chk_FR_Wf_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FR_Wf_checked = false;
            Chk_FL_Wf_checked = false;
            Chk_FL_Wf.Unchecked -= Chk_FL_Wf_Unchecked;
            Chk_FL_Wf.IsChecked = false;
            Chk_FL_Wf.Unchecked += Chk_FL_Wf_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side counterpart for the front Wf_Tw crossover boxes.
        /// </summary>
        private void Chk_FR_CX_Wf_Tw_Checked(object sender, RoutedEventArgs e)
        {
            Chk_FR_CX_Wf_Tw_checked = true;
            Chk_FL_CX_Wf_Tw_checked = true;
            Chk_FL_CX_Wf_Tw.Checked -= Chk_FL_CX_Wf_Tw_Checked;
            Chk_FL_CX_Wf_Tw.IsChecked = true;
            Chk_FL_CX_Wf_Tw.Checked += Chk_FL_CX_Wf_Tw_Checked;
            ApplyConstraints();
        }
        private void Chk_FR_CX_Wf_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FR_CX_Wf_Tw_checked = false;
            Chk_FL_CX_Wf_Tw_checked = false;
            Chk_FL_CX_Wf_Tw.Unchecked -= Chk_FL_CX_Wf_Tw_Unchecked;
            Chk_FL_CX_Wf_Tw.IsChecked = false;
            Chk_FL_CX_Wf_Tw.Unchecked += Chk_FL_CX_Wf_Tw_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side counterpart for the front Md_Tw crossover boxes.
        /// </summary>
        private void Chk_FR_CX_Md_Tw_Checked(object sender, RoutedEventArgs e)
        {
            Chk_FR_CX_Md_Tw_checked = true;
            Chk_FL_CX_Md_Tw_checked = true;
            Chk_FL_CX_Md_Tw.Checked -= Chk_FL_CX_Md_Tw_Checked;
            Chk_FL_CX_Md_Tw.IsChecked = true;
            Chk_FL_CX_Md_Tw.Checked += Chk_FL_CX_Md_Tw_Checked;
            ApplyConstraints();
        }
        private void Chk_FR_CX_Md_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FR_CX_Md_Tw_checked = false;
            Chk_FL_CX_Md_Tw_checked = false;
            Chk_FL_CX_Md_Tw.Unchecked -= Chk_FL_CX_Md_Tw_Unchecked;
            Chk_FL_CX_Md_Tw.IsChecked = false;
            Chk_FL_CX_Md_Tw.Unchecked += Chk_FL_CX_Md_Tw_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side counterpart for the front Wf_Md crossover boxes.
        /// </summary>
        private void Chk_FR_CX_Wf_Md_Checked(object sender, RoutedEventArgs e)
        {
            Chk_FR_CX_Wf_Md_checked = true;
            Chk_FL_CX_Wf_Md_checked = true;
            Chk_FL_CX_Wf_Md.Checked -= Chk_FL_CX_Wf_Md_Checked;
            Chk_FL_CX_Wf_Md.IsChecked = true;
            Chk_FL_CX_Wf_Md.Checked += Chk_FL_CX_Wf_Md_Checked;
            ApplyConstraints();
        }
        private void Chk_FR_CX_Wf_Md_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_FR_CX_Wf_Md_checked = false;
            Chk_FL_CX_Wf_Md_checked = false;
            Chk_FL_CX_Wf_Md.Unchecked -= Chk_FL_CX_Wf_Md_Unchecked;
            Chk_FL_CX_Wf_Md.IsChecked = false;
            Chk_FL_CX_Wf_Md.Unchecked += Chk_FL_CX_Wf_Md_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Same mirrored pattern for the rear tweeter boxes, pairing left and right.
        /// </summary>
        private void Chk_RL_Tw_Checked(object sender, RoutedEventArgs e)
        {
            Chk_RL_Tw_checked = true;
            Chk_RR_Tw_checked = true;
            Chk_RR_Tw.Checked -= Chk_RR_Tw_Checked;
            Chk_RR_Tw.IsChecked = true;
            Chk_RR_Tw.Checked += Chk_RR_Tw_Checked;
            ApplyConstraints();
        }
        private void Chk_RL_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_RL_Tw_checked = false;
            Chk_RR_Tw_checked = false;
            Chk_RR_Tw.Unchecked -= Chk_RR_Tw_Unchecked;
            Chk_RR_Tw.IsChecked = false;
            Chk_RR_Tw.Unchecked += Chk_RR_Tw_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Same mirrored pattern for the rear woofer boxes.
        /// </summary>
        private void Chk_RL_Wf_Checked(object sender, RoutedEventArgs e)
        {
            Chk_RL_Wf_checked = true;
            Chk_RR_Wf_checked = true;
            Chk_RR_Wf.Checked -= Chk_RR_Wf_Checked;
            Chk_RR_Wf.IsChecked = true;
            Chk_RR_Wf.Checked += Chk_RR_Wf_Checked;
            ApplyConstraints();
        }
        private void Chk_RL_Wf_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_RL_Wf_checked = false;
            Chk_RR_Wf_checked = false;
            Chk_RR_Wf.Unchecked -= Chk_RR_Wf_Unchecked;
            Chk_RR_Wf.IsChecked = false;
            Chk_RR_Wf.Unchecked += Chk_RR_Wf_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Same mirrored pattern for the rear crossover boxes. The rear crossover click handlers
        /// reach the Unchecked side on deselect.
        /// </summary>
        private void Chk_RL_CX_Wf_Tw_Checked(object sender, RoutedEventArgs e)
        {
            Chk_RL_CX_Wf_Tw_checked = true;
            Chk_RR_CX_Wf_Tw_checked = true;
            Chk_RR_CX_Wf_Tw.Checked -= Chk_RR_CX_Wf_Tw_Checked;
            Chk_RR_CX_Wf_Tw.IsChecked = true;
            Chk_RR_CX_Wf_Tw.Checked += Chk_RR_CX_Wf_Tw_Checked;
            ApplyConstraints();
        }
        private void Chk_RL_CX_Wf_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_RL_CX_Wf_Tw_checked = false;
            Chk_RR_CX_Wf_Tw_checked = false;
            Chk_RR_CX_Wf_Tw.Unchecked -= Chk_RR_CX_Wf_Tw_Unchecked;
            Chk_RR_CX_Wf_Tw.IsChecked = false;
            Chk_RR_CX_Wf_Tw.Unchecked += Chk_RR_CX_Wf_Tw_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side counterpart for the rear tweeter boxes.
        /// </summary>
        private void Chk_RR_Tw_Checked(object sender, RoutedEventArgs e)
        {
            Chk_RR_Tw_checked = true;
            Chk_RL_Tw_checked = true;
            Chk_RL_Tw.Checked -= Chk_RL_Tw_Checked;
            Chk_RL_Tw.IsChecked = true;
            Chk_RL_Tw.Checked += Chk_RL_Tw_Checked;
            ApplyConstraints();
        }
        private void Chk_RR_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_RR_Tw_checked = false;
            Chk_RL_Tw_checked = false;
            Chk_RL_Tw.Unchecked -= Chk_RL_Tw_Unchecked;
            Chk_RL_Tw.IsChecked = false;
            Chk_RL_Tw.Unchecked += Chk_RL_Tw_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side counterpart for the rear woofer boxes.
        /// </summary>
        private void Chk_RR_Wf_Checked(object sender, RoutedEventArgs e)
        {
            Chk_RR_Wf_checked = true;
            Chk_RL_Wf_checked = true;
            Chk_RL_Wf.Checked -= Chk_RL_Wf_Checked;
            Chk_RL_Wf.IsChecked = true;
            Chk_RL_Wf.Checked += Chk_RL_Wf_Checked;
            ApplyConstraints();
        }
        private void Chk_RR_Wf_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_RR_Wf_checked = false;
            Chk_RL_Wf_checked = false;
            Chk_RL_Wf.Unchecked -= Chk_RL_Wf_Unchecked;
            Chk_RL_Wf.IsChecked = false;
            Chk_RL_Wf.Unchecked += Chk_RL_Wf_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side counterpart for the rear crossover boxes.
        /// </summary>
        private void Chk_RR_CX_Wf_Tw_Checked(object sender, RoutedEventArgs e)
        {
            Chk_RR_CX_Wf_Tw_checked = true;
            Chk_RL_CX_Wf_Tw_checked = true;
            Chk_RL_CX_Wf_Tw.Checked -= Chk_RL_CX_Wf_Tw_Checked;
            Chk_RL_CX_Wf_Tw.IsChecked = true;
            Chk_RL_CX_Wf_Tw.Checked += Chk_RL_CX_Wf_Tw_Checked;
            ApplyConstraints();
        }
        private void Chk_RR_CX_Wf_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_RR_CX_Wf_Tw_checked = false;
            Chk_RL_CX_Wf_Tw_checked = false;
            Chk_RL_CX_Wf_Tw.Unchecked -= Chk_RL_CX_Wf_Tw_Unchecked;
            Chk_RL_CX_Wf_Tw.IsChecked = false;
            Chk_RL_CX_Wf_Tw.Unchecked += Chk_RL_CX_Wf_Tw_Unchecked;
            ApplyConstraints();
        }

        private void Chk_CN_Tw_Checked(object sender, RoutedEventArgs e)
        {
            // The centre and mono subwoofer bridge boxes have no partner, so they only record
            // their state and re-evaluate.
            Chk_CN_Tw_checked = true;
            ApplyConstraints();
        }
        private void Chk_CN_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_CN_Tw_checked = false;
            ApplyConstraints();
        }

        /// <summary>
        /// The centre woofer box follows the same single-box pattern as the centre tweeter.
        /// </summary>
        private void Chk_CN_Wf_Checked(object sender, RoutedEventArgs e)
        {
            Chk_CN_Wf_checked = true;
            ApplyConstraints();
        }
        private void Chk_CN_Wf_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_CN_Wf_checked = false;
            ApplyConstraints();
        }

        /// <summary>
        /// The centre crossover box follows the same single-box pattern.
        /// </summary>
        private void Chk_CN_CX_Wf_Tw_Checked(object sender, RoutedEventArgs e)
        {
            Chk_CN_CX_Wf_Tw_checked = true;
            ApplyConstraints();
        }
        private void Chk_CN_CX_Wf_Tw_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_CN_CX_Wf_Tw_checked = false;
            ApplyConstraints();
        }

        /// <summary>
        /// The mono subwoofer box stands alone. SB_MouseLeftButtonDown reaches the Unchecked side
        /// when the subwoofer is deselected.
        /// </summary>
        private void Chk_SB_Checked(object sender, RoutedEventArgs e)
        {
            Chk_SB_checked = true;
            ApplyConstraints();
        }
        private void Chk_SB_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_SB_checked = false;
            ApplyConstraints();
        }

        /// <summary>
        /// The subwoofer L/R bridge boxes are mirrored the same way as the front and rear pairs.
        /// </summary>
        private void Chk_SB_L_Checked(object sender, RoutedEventArgs e)
        {
            Chk_SB_L_checked = true;
            Chk_SB_R_checked = true;
            Chk_SB_R.Checked -= Chk_SB_R_Checked;
            Chk_SB_R.IsChecked = true;
            Chk_SB_R.Checked += Chk_SB_R_Checked;
            ApplyConstraints();
        }
        /// <summary>
        /// The SB_L click handler reaches this when it clears the left box on deselect, so both
        /// subwoofer bridge flags drop together.
        /// </summary>
        private void Chk_SB_L_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_SB_L_checked = false;
            Chk_SB_R_checked = false;
            Chk_SB_R.Unchecked -= Chk_SB_R_Unchecked;
            Chk_SB_R.IsChecked = false;
            Chk_SB_R.Unchecked += Chk_SB_R_Unchecked;
            ApplyConstraints();
        }

        /// <summary>
        /// Right-side counterpart for the subwoofer pair. It detaches the left box's handler while
        /// copying the state across.
        /// </summary>
        private void Chk_SB_R_Checked(object sender, RoutedEventArgs e)
        {
            Chk_SB_R_checked = true;
            Chk_SB_L_checked = true;
            Chk_SB_L.Checked -= Chk_SB_L_Checked;
            Chk_SB_L.IsChecked = true;
            Chk_SB_L.Checked += Chk_SB_L_Checked;
            ApplyConstraints();
        }
        private void Chk_SB_R_Unchecked(object sender, RoutedEventArgs e)
        {
            Chk_SB_R_checked = false;
            Chk_SB_L_checked = false;
            Chk_SB_L.Unchecked -= Chk_SB_L_Unchecked;
            Chk_SB_L.IsChecked = false;
            Chk_SB_L.Unchecked += Chk_SB_L_Unchecked;
            ApplyConstraints();
        }
        #endregion
    }
}
