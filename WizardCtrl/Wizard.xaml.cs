using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

using DeviceConfigurationCtrl;
using Language;

namespace WizardCtrl
{
    /// <summary>
    /// The configuration wizard. It pages through the setup named by the language items 06/0201
    /// to 06/0208 and edits a copy of the configuration (devconf). The measuring pages talk to
    /// the owner through OnWizardMessage, and the owner answers with SendMessageToWizard.
    ///
    /// Mode 0 pages (CurrentPage): 0 intro, 1 input configuration, 2 input level, 3
    /// de-equalization, 4 amplifier output, 5 speaker connection, 6 output channel numbers, 7
    /// finish. Mode 1 leaves out the three measuring pages: 0 intro, 1 amplifier output, 2 speaker
    /// connection, 3 output channel numbers, 4 finish.
    ///
    /// Messages raised (Index = CurrentPage, MsgId, Data) and the answers expected:
    /// - page 1, on Next: (1, 0, byte[6] input bus codes); no answer.
    /// - page 2: (2, 0, null) begin, answered (2, 0); (2, 1, bool zero reference), answered (2, 1);
    ///   (2, 2, int count) once per reading, each answered (2, 2); (2, 16, int readings) end,
    ///   answered (2, 16, sbyte[6]) with -1 silent, 0 ok, 1 overload per input.
    /// - page 3: (3, 0, null) start, answered (3, 0); per curve n = 1..8: (3, n, 0) first reading,
    ///   answered (3, n) or (3, -n) when the signal is too low; (3, n, 153) further readings, each
    ///   answered (3, n, 153); (3, n, (readings &lt;&lt; 4) | 1) captured, answered (3, n, 1).
    /// - finish page, on End: (7, 0, null) in mode 0, (4, 0, null) in mode 1; the owner closes.
    /// </summary>
    public partial class Wizard : UserControl
    {
        #region Declarations

        public delegate void OnWizardMessageHandler(object sender, WizardEventArgs e);
        public event OnWizardMessageHandler OnWizardMessage;

        public delegate void OnCancelRequestHandler(object sender, EventArgs e);
        public event OnCancelRequestHandler OnCancelRequest;

        /// <summary>
        /// The configuration being built: a deep copy of the one given to InitWizard, so a
        /// cancelled wizard leaves the caller's configuration as it was.
        /// </summary>
        public DeviceConfiguration devconf;

        // Input bus codes of the six inputs for the nine input layouts of the input
        // configuration page (the values of DspAmp.INTERNAL_BUSES, which this part cannot
        // reference), and whether the layout feeds the aux bus links.
        private const byte IB_NONE = 0x00, IB_BLNK01 = 0x01, IB_BLNK02 = 0x02;
        private const byte IB_FL = 0x28, IB_FL_H = 0x29, IB_FL_L = 0x2A;
        private const byte IB_FR = 0x30, IB_FR_H = 0x31, IB_FR_L = 0x32;
        private const byte IB_RL = 0x48, IB_RR = 0x50, IB_SB01 = 0x60, IB_SB = 0x80, IB_SL = 0x88, IB_SR = 0x90;

        private static readonly byte[,] INPUT_LAYOUTS = new byte[9, 6]
        {
            { IB_FL, IB_FR, IB_RL, IB_RR, IB_BLNK01, IB_BLNK02 },
            { IB_FL_H, IB_FR_H, IB_RL, IB_RR, IB_FL_L, IB_FR_L },
            { IB_FL, IB_FR, IB_RL, IB_RR, IB_SL, IB_SR },
            { IB_FL, IB_FR, IB_RL, IB_RR, IB_SB, IB_NONE },
            { IB_FL, IB_FR, IB_RL, IB_RR, IB_SB01, IB_SB },
            { IB_FL, IB_FR, IB_NONE, IB_NONE, IB_BLNK01, IB_BLNK02 },
            { IB_FL_H, IB_FR_H, IB_FL_L, IB_FR_L, IB_BLNK01, IB_BLNK02 },
            { IB_FL_H, IB_FR_H, IB_FL_L, IB_FR_L, IB_SL, IB_SR },
            { IB_FL_H, IB_FR_H, IB_FL_L, IB_FR_L, IB_SB, IB_NONE }
        };
        private static readonly bool[] INPUT_LAYOUT_AUX = { true, false, false, false, false, true, true, false, false };

        // Input level: readings taken while the installation track plays.
        private const int LEVEL_READINGS = 40;
        private const int LEVEL_INTERVAL_MS = 250;
        // De-equalization: readings averaged per curve (at most 15, the count travels in four
        // bits) and the number of curves.
        private const int DEEQ_READINGS = 5;
        private const int DEEQ_INTERVAL_MS = 400;
        private const int DEEQ_CURVES = 8;
        // Delay before a step that follows an answer at once, so that the next message is not
        // raised from inside the owner's handler.
        private const int NEXT_STEP_MS = 10;

        private enum MeasureState
        {
            READY,
            RUNNING,
            DONE,
            FAILED
        }

        private byte device_model = (byte)Defines.DEVICEMODELS.INVALID;
        private LanguagePack lp;
        private UIElement[] pages;
        private String[] page_keys;
        private int current_page;

        private MeasureState level_state = MeasureState.READY;
        private int level_count;
        private MeasureState deeq_state = MeasureState.READY;
        private int deeq_readings;

        private bool speakers_ok;
        private bool channels_ok;

        // One pending step: the message raised when the timer fires.
        private DispatcherTimer step_timer;
        private int step_page;
        private int step_msg;
        private object step_data;

        #endregion

        #region Constructor

        public Wizard()
        {
            InitializeComponent();

            step_timer = new DispatcherTimer();
            step_timer.Tick += new EventHandler(step_timer_Tick);

            PageInput.OptionConfig1.Checked += new RoutedEventHandler(OptionConfig_Checked);
            PageInput.OptionConfig2.Checked += new RoutedEventHandler(OptionConfig_Checked);
            PageInput.OptionConfig3.Checked += new RoutedEventHandler(OptionConfig_Checked);
            PageInput.OptionConfig4.Checked += new RoutedEventHandler(OptionConfig_Checked);
            PageInput.OptionConfig5.Checked += new RoutedEventHandler(OptionConfig_Checked);
            PageInput.OptionConfig6.Checked += new RoutedEventHandler(OptionConfig_Checked);
            PageInput.OptionConfig7.Checked += new RoutedEventHandler(OptionConfig_Checked);
            PageInput.OptionConfig8.Checked += new RoutedEventHandler(OptionConfig_Checked);
            PageInput.OptionConfig9.Checked += new RoutedEventHandler(OptionConfig_Checked);

            SpeakerSetupPage.OnConfigurationWarning += new SpeakerSetup.OnConfigurationWarningHandler(SpeakerSetupPage_OnConfigurationWarning);
            ChannelSetupPage.OnConfigurationWarning += new ChannelSetup.OnConfigurationWarningHandler(ChannelSetupPage_OnConfigurationWarning);
        }

        #endregion

        #region Public API

        /// <summary>
        /// The page shown, counted from 0 in the page order of the mode.
        /// </summary>
        public int CurrentPage
        {
            get { return current_page; }
        }

        /// <summary>
        /// Sets the amplifier model (Defines.DeviceModel: 1 MAXX, 2 HD, 3 MINI) for the output
        /// page and fills its external amplifier choices. Call it before InitWizard.
        /// </summary>
        public void SetDeviceModel(byte model)
        {
            device_model = model;
            PageOutput.model = (Defines.DEVICEMODELS)model;

            // The page's handler casts the selected item, so it is detached while the list is
            // empty and attached again for the first selection.
            PageOutput.CmbExtAmplifier_SelectionChanged_Handled(false);
            PageOutput.CmbExtAmplifier.Items.Clear();
            switch (PageOutput.model)
            {
                case Defines.DEVICEMODELS.HAYABUSA4:
                    PageOutput.CmbExtAmplifier.Items.Add(new MyComboboxItem(0, Defines.EXTERNAL_AMPLIFIERS.AP49bit, "---"));
                    PageOutput.CmbExtAmplifier.Items.Add(new MyComboboxItem(1, Defines.EXTERNAL_AMPLIFIERS.AP1D, "AP1D"));
                    PageOutput.CmbExtAmplifier.Items.Add(new MyComboboxItem(2, Defines.EXTERNAL_AMPLIFIERS.AP4D, "AP4D"));
                    PageOutput.CmbExtAmplifier.Items.Add(new MyComboboxItem(3, Defines.EXTERNAL_AMPLIFIERS.AP41D, "AP4D + AP1D"));
                    PageOutput.CmbExtAmplifier.IsEnabled = true;
                    break;
                case Defines.DEVICEMODELS.HAYABUSA5:
                    PageOutput.CmbExtAmplifier.Items.Add(new MyComboboxItem(0, Defines.EXTERNAL_AMPLIFIERS.AP59bit, "---"));
                    PageOutput.CmbExtAmplifier.Items.Add(new MyComboboxItem(1, Defines.EXTERNAL_AMPLIFIERS.AP4D, "AP4D"));
                    PageOutput.CmbExtAmplifier.IsEnabled = true;
                    break;
                default:
                    // The nine-output model takes no external amplifier.
                    PageOutput.CmbExtAmplifier.Items.Add(new MyComboboxItem(0, Defines.EXTERNAL_AMPLIFIERS.AP49bit, "---"));
                    PageOutput.CmbExtAmplifier.IsEnabled = false;
                    break;
            }
            PageOutput.CmbExtAmplifier_SelectionChanged_Handled(true);
            PageOutput.CmbExtAmplifier.SelectedIndex = 0;
        }

        /// <summary>
        /// Starts the wizard on a copy of config, labelled from pack. Mode 0 is the full wizard;
        /// mode 1 leaves out the three measuring pages, so the owner only handles the finish.
        /// </summary>
        public void InitWizard(DeviceConfiguration config, LanguagePack pack, int mode)
        {
            StopStep();
            this.devconf = DeviceConfiguration.CreateCopyFrom(config);
            this.lp = pack;

            if (mode == 1)
            {
                pages = new UIElement[] { PageIntro, PageOutput, PageSpeakers, PageChannels, PageFinish };
                page_keys = new String[] { "0201", "0205", "0206", "0207", "0208" };
            }
            else
            {
                pages = new UIElement[] { PageIntro, PageInput, PageLevel, PageDeeq, PageOutput, PageSpeakers, PageChannels, PageFinish };
                page_keys = new String[] { "0201", "0202", "0203", "0204", "0205", "0206", "0207", "0208" };
            }

            SetLanguage();
            PageInput.SelectOption(FindInputLayout() + 1);
            ResetLevelPage();
            ResetDeeqPage();
            ShowPage(0);
        }

        /// <summary>
        /// The owner's answer to a message of page `page`. Answers for a page that is no longer
        /// shown, or for a measurement that is not running, are ignored.
        /// </summary>
        public void SendMessageToWizard(int page, int msgId, object data)
        {
            if (page != current_page)
                return;

            if (pages[current_page] == PageLevel && level_state == MeasureState.RUNNING)
            {
                switch (msgId)
                {
                    case 0:
                        PostStep(page, 1, OptZeroReference.IsChecked == true, NEXT_STEP_MS);
                        break;
                    case 1:
                        level_count = 0;
                        PostStep(page, 2, level_count, LEVEL_INTERVAL_MS);
                        break;
                    case 2:
                        level_count++;
                        if (level_count < LEVEL_READINGS)
                            PostStep(page, 2, level_count, LEVEL_INTERVAL_MS);
                        else
                            PostStep(page, 16, level_count, NEXT_STEP_MS);
                        break;
                    case 16:
                        ShowTopography(data as sbyte[]);
                        break;
                }
            }
            else if (pages[current_page] == PageDeeq && deeq_state == MeasureState.RUNNING)
            {
                int value = (data is int) ? (int)data : 0;
                if (msgId == 0)
                {
                    ShowDeeqProgress(1);
                    PostStep(page, 1, 0, DEEQ_INTERVAL_MS);
                }
                else if (msgId < 0)
                {
                    // The first reading of the curve had too little signal.
                    deeq_state = MeasureState.FAILED;
                    SetText(TxtDeeqBody, "020404");
                    SetText(TxtDeeqStatus, "020407");
                    UpdateButtons();
                }
                else if (value == 0 || value == 153)
                {
                    deeq_readings = (value == 0) ? 1 : deeq_readings + 1;
                    if (deeq_readings < DEEQ_READINGS)
                        PostStep(page, msgId, 153, DEEQ_INTERVAL_MS);
                    else
                        PostStep(page, msgId, (deeq_readings << 4) | 1, NEXT_STEP_MS);
                }
                else if (value == 1)
                {
                    // Curve msgId is stored; the owner has routed the next one.
                    if (msgId < DEEQ_CURVES)
                    {
                        ShowDeeqProgress(msgId + 1);
                        PostStep(page, msgId + 1, 0, DEEQ_INTERVAL_MS);
                    }
                    else
                    {
                        deeq_state = MeasureState.DONE;
                        devconf.FlattenerStatus = (byte)Defines.FLAT_STATUS.FLAT_ENABLED;
                        SetText(TxtDeeqBody, "020406");
                        TxtDeeqStatus.Text = String.Empty;
                        UpdateButtons();
                    }
                }
            }
        }

        #endregion

        #region Pages

        private void SetLanguage()
        {
            LanguageManager.SetElementStyle(BtnStart, lp.GetItem("06", "0101"));
            LanguageManager.SetElementStyle(BtnCancel, lp.GetItem("06", "0102"));
            LanguageManager.SetElementStyle(BtnNext, lp.GetItem("06", "0103"));
            LanguageManager.SetElementStyle(BtnBack, lp.GetItem("06", "0104"));
            LanguageManager.SetElementStyle(BtnSkip, lp.GetItem("06", "0105"));
            LanguageManager.SetElementStyle(BtnGo, lp.GetItem("06", "0106"));
            LanguageManager.SetElementStyle(BtnEnd, lp.GetItem("06", "0107"));

            SetText(TxtIntro, "020101");

            LanguageManager.SetElementStyle(PageInput.TxtBody, lp.GetItem("06", "020201"));
            LanguageManager.SetElementStyle(PageInput.LabelSubComp, lp.GetItem("06", "020202"));
            RadioButton[] options = { PageInput.OptionConfig1, PageInput.OptionConfig2, PageInput.OptionConfig3,
                                      PageInput.OptionConfig4, PageInput.OptionConfig5, PageInput.OptionConfig6,
                                      PageInput.OptionConfig7, PageInput.OptionConfig8, PageInput.OptionConfig9 };
            for (int i = 0; i < options.Length; i++)
                LanguageManager.SetElementStyle(options[i], lp.GetItem("07", "0901" + (i + 1).ToString("00")));
            // The sub-from choices, in the order of the value kept in bits 6-7 of
            // ExternalAmplifiers: 0 fronts, 1 rears, 2 fronts and rears.
            PageInput.SubComp.Items.Clear();
            PageInput.SubComp.Items.Add(lp.GetItem("06", "02020201").Label);
            PageInput.SubComp.Items.Add(lp.GetItem("06", "02020202").Label);
            PageInput.SubComp.Items.Add(lp.GetItem("06", "02020203").Label);

            SetText(TxtZeroReference, "020305");
            SetText(TxtMusical, "020306");

            LanguageManager.SetElementStyle(PageOutput.TxtBody1, lp.GetItem("06", "020501"));
            LanguageManager.SetElementStyle(PageOutput.TxtBody2, lp.GetItem("06", "020504"));
            LanguageManager.SetElementStyle(PageOutput.TxtModel, lp.GetItem("06", "020503"));
            String model_key = (device_model == (byte)Defines.DeviceModel.MAXX) ? "0602" : (device_model == (byte)Defines.DeviceModel.HD) ? "0603" : "0601";
            PageOutput.TxtModel.Text = PageOutput.TxtModel.Text + ": " + lp.GetItem("01", model_key).Label;
            TextBlock[] outs = { PageOutput.TxtOut1, PageOutput.TxtOut2, PageOutput.TxtOut3, PageOutput.TxtOut4, PageOutput.TxtOut5,
                                 PageOutput.TxtOut6, PageOutput.TxtOut7, PageOutput.TxtOut8, PageOutput.TxtOut9 };
            for (int i = 0; i < outs.Length; i++)
                outs[i].Text = "OUT " + (i + 1).ToString();
            PageOutput.TxtBridge12.Text = "Bridged";
            PageOutput.TxtBridge34.Text = "Bridged";
            PageOutput.TxtBridge56.Text = "Bridged";
            PageOutput.TxtBridge67.Text = "Bridged";
            PageOutput.TxtBridge78.Text = "Bridged";
            PageOutput.TxtBridge89.Text = "Bridged";
            PageOutput.TxtPre5.Text = "PRE";
            PageOutput.TxtPre9.Text = "PRE";

            SetText(TxtSpeakersBody, "020601");
            SetText(TxtChannelsBody, "020701");
            SetText(TxtFinish, "020801");
        }

        private void SetText(TextBlock tb, String key)
        {
            LanguageManager.SetElementStyle(tb, lp.GetItem("06", key));
        }

        /// <summary>
        /// Shows page `index` of the mode's page order and prepares it.
        /// </summary>
        private void ShowPage(int index)
        {
            StopStep();
            current_page = index;
            foreach (UIElement page in GridPages.Children)
                page.Visibility = (page == pages[index]) ? Visibility.Visible : Visibility.Collapsed;
            SetText(TxtTitle, page_keys[index]);

            if (pages[index] == PageSpeakers)
            {
                // Init evaluates the selection at once, and the verdict event sets speakers_ok.
                speakers_ok = false;
                SpeakerSetupPage.Init(devconf);
            }
            else if (pages[index] == PageChannels)
            {
                // The selectors raise no verdict until the user steps one, so the starting
                // assignment is checked here.
                channels_ok = ChannelSetupPage.CheckChannels();
                ChannelSetupPage.Color = channels_ok ? Colors.LightGreen : Colors.Red;
            }
            UpdateButtons();
        }

        /// <summary>
        /// Shows the buttons of the current page and enables them for its state.
        /// </summary>
        private void UpdateButtons()
        {
            UIElement page = pages[current_page];
            bool running = (page == PageLevel && level_state == MeasureState.RUNNING) ||
                           (page == PageDeeq && deeq_state == MeasureState.RUNNING);

            BtnStart.Visibility = (page == PageIntro) ? Visibility.Visible : Visibility.Collapsed;
            BtnBack.Visibility = (page != PageIntro) ? Visibility.Visible : Visibility.Collapsed;
            BtnNext.Visibility = (page != PageIntro && page != PageFinish) ? Visibility.Visible : Visibility.Collapsed;
            BtnEnd.Visibility = (page == PageFinish) ? Visibility.Visible : Visibility.Collapsed;
            BtnGo.Visibility = ((page == PageLevel && level_state == MeasureState.READY) ||
                                (page == PageDeeq && deeq_state == MeasureState.READY)) ? Visibility.Visible : Visibility.Collapsed;
            BtnSkip.Visibility = (page == PageDeeq && deeq_state == MeasureState.READY) ? Visibility.Visible : Visibility.Collapsed;

            BtnBack.IsEnabled = !running;
            if (page == PageLevel)
                BtnNext.IsEnabled = (level_state == MeasureState.DONE);
            else if (page == PageDeeq)
                BtnNext.IsEnabled = (deeq_state == MeasureState.DONE || deeq_state == MeasureState.FAILED);
            else if (page == PageSpeakers)
                BtnNext.IsEnabled = speakers_ok;
            else if (page == PageChannels)
                BtnNext.IsEnabled = channels_ok;
            else
                BtnNext.IsEnabled = true;

            OptZeroReference.IsEnabled = (level_state == MeasureState.READY);
            OptMusical.IsEnabled = (level_state == MeasureState.READY);
        }

        /// <summary>
        /// Stores the result of the page being left in devconf.
        /// </summary>
        private void LeavePage()
        {
            UIElement page = pages[current_page];
            if (page == PageInput)
            {
                int layout = SelectedInputLayout();
                byte[] channels = new byte[DeviceIO.NUM_INPUTS];
                for (int i = 0; i < DeviceIO.NUM_INPUTS; i++)
                {
                    channels[i] = INPUT_LAYOUTS[layout, i];
                    devconf.DeviceIO.InChannels[i].ChannelType = channels[i];
                    devconf.DeviceIO.InChannels[i].ChannelIndex = i;
                }
                devconf.DeviceIO.AuxInputEnable = INPUT_LAYOUT_AUX[layout];
                // The owner sends the sub-from choice with the analysis setup, reading it from
                // bits 6-7 of ExternalAmplifiers.
                int subcomp = (PageInput.SubComp.SelectedIndex > 0) ? PageInput.SubComp.SelectedIndex : 0;
                devconf.ExternalAmplifiers = (byte)((devconf.ExternalAmplifiers & 0x3F) | (subcomp << 6));
                RaiseWizardMessage(current_page, 0, channels);
            }
            else if (page == PageOutput)
            {
                // The output table of the model and the chosen external amplifier; roles are
                // cleared and given again by the next two pages.
                devconf.SetDeviceOutput((int)PageOutput.model, (int)PageOutput.external_amplifier);
            }
            else if (page == PageSpeakers)
            {
                // The selectors are built again only when coming from the speakers, so going
                // back from the finish page keeps the chosen outputs.
                ChannelSetupPage.Init(devconf, SpeakerSetupPage.GetSpeakerConfig());
            }
            else if (page == PageChannels)
            {
                ApplySpeakerConfig(ChannelSetupPage.GetSpeakerConfig());
            }
        }

        /// <summary>
        /// Writes the speaker layout and the chosen outputs into devconf's outputs: role, drivers
        /// and bridging of each assigned output (both outputs of a bridged pair are marked
        /// bridged; the upper one keeps no role), then the left/right twins and the front band
        /// chains, and the left/right links of the equalizer and crossover as a new setup has them.
        /// </summary>
        private void ApplySpeakerConfig(SpeakerOutConfig sc)
        {
            OutChannelConfig[] oc = devconf.DeviceIO.OutChannels;
            for (int i = 0; i < DeviceIO.NUM_OUTPUTS; i++)
            {
                oc[i].ChannelType = (byte)Defines.CHANNEL_TYPE.CT_NONE;
                oc[i].LoudspeakerType = (byte)Defines.LOUDSPEAKER_TYPE.LOUDSPEAKER_TYPE_UNSPECIFIED;
                oc[i].Bridged = false;
            }
            for (int p = 0; p < ChannelSetup.NCHSOUT; p++)
            {
                int ph = sc.PhysicalIndex[p];
                if (sc.ChannelType[p] == Defines.CHANNEL_TYPE.CT_NONE || ph == -1)
                    continue;
                oc[ph].ChannelType = (byte)sc.ChannelType[p];
                oc[ph].LoudspeakerType = (byte)sc.LoudspeakerType[p];
                if (sc.IsBridged[p])
                {
                    oc[ph].Bridged = true;
                    oc[ph + 1].Bridged = true;
                }
            }

            for (int i = 0; i < DeviceIO.NUM_OUTPUTS; i++)
            {
                oc[i].LeftRightChannelIndex = devconf.Get_LR_ChannelIndex(i);
                int[] fronts = devconf.Get_Front_ChannelsIndexes(i);
                int k = Array.IndexOf(fronts, i);
                oc[i].LowerBandChannelIndex = (k > 0) ? fronts[k - 1] : -1;
                oc[i].HigherBandChannelIndex = (k != -1 && k < fronts.Length - 1) ? fronts[k + 1] : -1;

                int link = ((oc[i].ChannelType & 0x18) != 0) ? ((devconf.WorkingMode == 0) ? 1 : 0) : -1;
                for (int preset = 0; preset < DeviceConfiguration.NUM_PRESETS; preset++)
                {
                    devconf.ChannelEq[preset, i].EQLinkLR = link;
                    devconf.ChannelXo[preset, i].XOLinkLR = (link == -1) ? -1 : 1;
                }
            }
        }

        #endregion

        #region Input configuration page

        /// <summary>
        /// The layout (0..8) whose inputs devconf already has, or 0 when none matches.
        /// </summary>
        private int FindInputLayout()
        {
            for (int layout = 0; layout < 9; layout++)
            {
                bool match = (devconf.DeviceIO.AuxInputEnable == INPUT_LAYOUT_AUX[layout]);
                for (int i = 0; i < DeviceIO.NUM_INPUTS && match; i++)
                    match = (devconf.DeviceIO.InChannels[i].ChannelType == INPUT_LAYOUTS[layout, i]);
                if (match)
                    return layout;
            }
            return 0;
        }

        private int SelectedInputLayout()
        {
            RadioButton[] options = { PageInput.OptionConfig1, PageInput.OptionConfig2, PageInput.OptionConfig3,
                                      PageInput.OptionConfig4, PageInput.OptionConfig5, PageInput.OptionConfig6,
                                      PageInput.OptionConfig7, PageInput.OptionConfig8, PageInput.OptionConfig9 };
            for (int i = 0; i < options.Length; i++)
            {
                if (options[i].IsChecked == true)
                    return i;
            }
            return 0;
        }

        void OptionConfig_Checked(object sender, RoutedEventArgs e)
        {
            // The option names end in the layout number 1..9.
            String name = ((RadioButton)sender).Name;
            PageInput.SelectOption(name[name.Length - 1] - '0');
        }

        #endregion

        #region Input level page

        private void ResetLevelPage()
        {
            level_state = MeasureState.READY;
            SetText(TxtLevelBody, "020301");
            TxtLevelStatus.Text = String.Empty;
            Ellipse_SetAll(Brushes.DimGray);
        }

        private void Ellipse_SetAll(Brush brush)
        {
            LampIn1.Fill = brush;
            LampIn2.Fill = brush;
            LampIn3.Fill = brush;
            LampIn4.Fill = brush;
            LampIn5.Fill = brush;
            LampIn6.Fill = brush;
        }

        /// <summary>
        /// Green for an input that is ok (0), red for an overloaded one (1), off for a silent one
        /// (-1).
        /// </summary>
        private void ShowTopography(sbyte[] topography)
        {
            System.Windows.Shapes.Ellipse[] lamps = { LampIn1, LampIn2, LampIn3, LampIn4, LampIn5, LampIn6 };
            for (int i = 0; i < lamps.Length; i++)
            {
                if (topography != null && topography[i] == 0)
                    lamps[i].Fill = Brushes.LimeGreen;
                else if (topography != null && topography[i] == 1)
                    lamps[i].Fill = Brushes.Red;
                else
                    lamps[i].Fill = Brushes.DimGray;
            }
            level_state = MeasureState.DONE;
            SetText(TxtLevelBody, "020304");
            TxtLevelStatus.Text = String.Empty;
            UpdateButtons();
        }

        #endregion

        #region De-equalization page

        private void ResetDeeqPage()
        {
            deeq_state = MeasureState.READY;
            SetText(TxtDeeqBody, "020401");
            TxtDeeqStatus.Text = String.Empty;
        }

        private void ShowDeeqProgress(int curve)
        {
            SetText(TxtDeeqStatus, "020405");
            TxtDeeqStatus.Text = TxtDeeqStatus.Text + " " + curve.ToString() + "/" + DEEQ_CURVES.ToString();
        }

        #endregion

        #region Messages

        private void RaiseWizardMessage(int page, int msgId, object data)
        {
            if (OnWizardMessage != null)
                OnWizardMessage(this, new WizardEventArgs(page, msgId, data));
        }

        private void PostStep(int page, int msgId, object data, int delay_ms)
        {
            step_timer.Stop();
            step_page = page;
            step_msg = msgId;
            step_data = data;
            step_timer.Interval = TimeSpan.FromMilliseconds(delay_ms);
            step_timer.Start();
        }

        private void StopStep()
        {
            if (step_timer != null)
                step_timer.Stop();
        }

        void step_timer_Tick(object sender, EventArgs e)
        {
            step_timer.Stop();
            if (step_page == current_page)
                RaiseWizardMessage(step_page, step_msg, step_data);
        }

        #endregion

        #region Page verdicts

        void SpeakerSetupPage_OnConfigurationWarning(object sender, ConfigurationWarningEventArgs e)
        {
            speakers_ok = (e.State == ConfigurationWarningEventArgs.ConfigState.WARN);
            if (pages != null && pages[current_page] == PageSpeakers)
                UpdateButtons();
        }

        void ChannelSetupPage_OnConfigurationWarning(object sender, ConfigurationWarningEventArgs e)
        {
            channels_ok = (e.Warning == (int)ClassDefines.ConfigurationWarning.CHANNEL_INDEX);
            if (pages != null && pages[current_page] == PageChannels)
                UpdateButtons();
        }

        #endregion

        #region Buttons

        private void BtnNext_Click(object sender, RoutedEventArgs e)
        {
            LeavePage();
            ShowPage(current_page + 1);
        }

        /// <summary>
        /// On a measuring page with a result, Back starts the measurement over; otherwise it goes
        /// to the previous page.
        /// </summary>
        private void BtnBack_Click(object sender, RoutedEventArgs e)
        {
            UIElement page = pages[current_page];
            if (page == PageLevel && level_state == MeasureState.DONE)
            {
                ResetLevelPage();
                UpdateButtons();
            }
            else if (page == PageDeeq && (deeq_state == MeasureState.DONE || deeq_state == MeasureState.FAILED))
            {
                ResetDeeqPage();
                UpdateButtons();
            }
            else
            {
                ShowPage(current_page - 1);
            }
        }

        private void BtnSkip_Click(object sender, RoutedEventArgs e)
        {
            ShowPage(current_page + 1);
        }

        private void BtnGo_Click(object sender, RoutedEventArgs e)
        {
            UIElement page = pages[current_page];
            if (page == PageLevel)
            {
                level_state = MeasureState.RUNNING;
                Ellipse_SetAll(Brushes.DimGray);
                SetText(TxtLevelBody, "020302");
                SetText(TxtLevelStatus, "020303");
                UpdateButtons();
                RaiseWizardMessage(current_page, 0, null);
            }
            else if (page == PageDeeq)
            {
                deeq_state = MeasureState.RUNNING;
                SetText(TxtDeeqBody, "020402");
                SetText(TxtDeeqStatus, "020403");
                UpdateButtons();
                RaiseWizardMessage(current_page, 0, null);
            }
        }

        private void BtnEnd_Click(object sender, RoutedEventArgs e)
        {
            StopStep();
            RaiseWizardMessage(current_page, 0, null);
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            StopStep();
            if (OnCancelRequest != null)
                OnCancelRequest(this, EventArgs.Empty);
        }

        private void Wizard_Unloaded(object sender, RoutedEventArgs e)
        {
            StopStep();
        }

        #endregion
    }
}
