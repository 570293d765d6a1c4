using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using DeviceConfigurationCtrl;
using Language;

namespace FilterSettingsCtrl
{
    /// <summary>
    /// Crossover and delay panel of the selected output. It shows what LoadXOSettings and
    /// LoadDLSettings are given and reports user edits only: CrossoverEvent with the panel's
    /// settings and their coefficients, DelayEvent with one step up or down.
    /// </summary>
    public partial class FilterSettings : UserControl
    {
        /// <summary>
        /// Hz by frequency index (XOSettings.LpFr/HpFr); the table of ReferenceFilterSettings.
        /// </summary>
        public static double[] filter_frequencies = ReferenceFilterSettings.Frequencies;

        public delegate void CrossoverEventHandler(object sender, CrossoverEventArgs e);
        public event CrossoverEventHandler CrossoverEvent = null;

        public delegate void DelayEventHandler(object sender, DelayEventArgs e);
        public event DelayEventHandler DelayEvent = null;

        public delegate void HelpModeEventHandler(object sender, HelpEventArgs e);
        public event HelpModeEventHandler HelpModeEvent = null;

        private const double ENTER_HELP_OPACITY = 0.30;
        private const double LEAVE_HELP_OPACITY = 0.10;

        // The device delays in samples at 48 kHz: a fine step is one sample, a distance step four
        // samples, which sound crosses in 4 / 48000 s at 343 m/s.
        private const double SAMPLES_PER_MS = 48.0;
        private const double CM_PER_DISTANCE_STEP = 4.0 / 48000.0 * 34300.0;
        private const double CM_PER_INCH = 2.54;

        // Set while values are being shown, so that the change handlers raise nothing.
        private bool loading = false;
        // -1 while the shown output has no L/R twin.
        private int xo_link = -1;

        public FilterSettings()
        {
            loading = true;
            InitializeComponent();

            foreach (double f in filter_frequencies)
            {
                LpFcCombo.Items.Add(Math.Round(f).ToString());
                HpFcCombo.Items.Add(Math.Round(f).ToString());
            }
            FilterTypeCombo.SelectedIndex = ReferenceFilterSettings.FILTER_OFF;
            FilterModelCombo.SelectedIndex = ReferenceFilterSettings.MODEL_LINKWITZ_RILEY;
            FillSlopes();
            UpdateSides();
            loading = false;
        }

        public void SetLanguage(LanguagePack langpack)
        {
            global::Language.LanguageManager.SetElementStyle(FilterTypeCaption, langpack.GetItem("04", "0101"));
            global::Language.LanguageManager.SetElementStyle(FilterModelCaption, langpack.GetItem("04", "0102"));
            global::Language.LanguageManager.SetElementStyle(LpFcCaption, langpack.GetItem("04", "0103"));
            global::Language.LanguageManager.SetElementStyle(HpFcCaption, langpack.GetItem("04", "0104"));
            global::Language.LanguageManager.SetElementStyle(LpSlCaption, langpack.GetItem("04", "0105"));
            global::Language.LanguageManager.SetElementStyle(HpSlCaption, langpack.GetItem("04", "0106"));
            global::Language.LanguageManager.SetElementStyle(InvertPhaseCheck, langpack.GetItem("04", "0107"));
            global::Language.LanguageManager.SetElementStyle(LinkLRCheck, langpack.GetItem("04", "0108"));

            global::Language.LanguageManager.SetElementStyle(DistanceCaption, langpack.GetItem("04", "0201"));
            global::Language.LanguageManager.SetElementStyle(DelayCaption, langpack.GetItem("04", "0202"));
            global::Language.LanguageManager.SetElementStyle(FineCaption, langpack.GetItem("04", "0203"));
            global::Language.LanguageManager.SetElementStyle(InUnit, langpack.GetItem("04", "0204"));
            global::Language.LanguageManager.SetElementStyle(CmUnit, langpack.GetItem("04", "0205"));
            global::Language.LanguageManager.SetElementStyle(DelayUnit, langpack.GetItem("04", "0206"));
            global::Language.LanguageManager.SetElementStyle(FineUnit, langpack.GetItem("04", "0207"));
        }

        /// <summary>
        /// Shows ChannelXo[Preset, Channel]. The panel is disabled for an output that is off, has
        /// no role or is the upper half of a bridge (the lower half carries the pair); the L/R link
        /// box only for an output with a twin (XOLinkLR not -1).
        /// </summary>
        public void LoadXOSettings(DeviceConfiguration dc)
        {
            XOSettings xo = dc.ChannelXo[dc.Preset, dc.Channel];
            loading = true;
            FilterTypeCombo.SelectedIndex = (xo.FilterType >= 0 && xo.FilterType <= ReferenceFilterSettings.FILTER_BP) ? xo.FilterType : ReferenceFilterSettings.FILTER_OFF;
            FilterModelCombo.SelectedIndex = xo.FilterModel == ReferenceFilterSettings.MODEL_BUTTERWORTH ? 1 : 0;
            FillSlopes();
            LpFcCombo.SelectedIndex = (xo.LpFr >= 0 && xo.LpFr < filter_frequencies.Length) ? xo.LpFr : -1;
            HpFcCombo.SelectedIndex = (xo.HpFr >= 0 && xo.HpFr < filter_frequencies.Length) ? xo.HpFr : -1;
            LpSlCombo.SelectedIndex = Math.Max(0, Math.Min(xo.LpSl, LpSlCombo.Items.Count - 1));
            HpSlCombo.SelectedIndex = Math.Max(0, Math.Min(xo.HpSl, HpSlCombo.Items.Count - 1));
            InvertPhaseCheck.IsChecked = xo.InvertPhase;
            xo_link = xo.XOLinkLR;
            LinkLRCheck.IsChecked = xo.XOLinkLR == 1;
            LinkLRCheck.IsEnabled = xo.XOLinkLR != -1;
            CrossoverPanel.IsEnabled = IsEditable(dc);
            UpdateSides();
            loading = false;
        }

        /// <summary>
        /// Shows ChannelDl[Preset, Channel]: distance (AbsoluteDelay steps) in cm and inches, the
        /// resulting delay (RelativeDelay * 4 + FineDelaySettings samples) and the fine delay, in ms.
        /// </summary>
        public void LoadDLSettings(DeviceConfiguration dc)
        {
            DLSettings dl = dc.ChannelDl[dc.Preset, dc.Channel];
            double cm = dl.AbsoluteDelay * CM_PER_DISTANCE_STEP;
            DistanceCm.Text = cm.ToString("0.0");
            DistanceIn.Text = (cm / CM_PER_INCH).ToString("0.0");
            DelayValue.Text = ((dl.RelativeDelay * 4 + dl.FineDelaySettings) / SAMPLES_PER_MS).ToString("0.000");
            FineValue.Text = (dl.FineDelaySettings / SAMPLES_PER_MS).ToString("0.000");
            DelayPanel.IsEnabled = IsEditable(dc);
        }

        public void HelpMode(bool status)
        {
            foreach (Rectangle r in new Rectangle[] { HelpHighlightsXo, HelpHighlightsDl })
            {
                r.Opacity = LEAVE_HELP_OPACITY;
                r.Visibility = status ? Visibility.Visible : Visibility.Hidden;
            }
        }

        private static bool IsEditable(DeviceConfiguration dc)
        {
            OutChannelConfig oc = dc.DeviceIO.OutChannels[dc.Channel];
            return oc.Enabled && oc.ChannelType != 0x00 && oc.ChannelType != 0xFF && !(oc.Bridged && oc.CanBridge == -1);
        }

        /// <summary>
        /// The slope lists of the current model: Butterworth 6..48 dB/octave, Linkwitz-Riley
        /// 12..48 dB/octave; the index is the slope step. A step beyond the new list is clipped.
        /// </summary>
        private void FillSlopes()
        {
            bool lr = FilterModelCombo.SelectedIndex == ReferenceFilterSettings.MODEL_LINKWITZ_RILEY;
            int max = lr ? ReferenceFilterSettings.MAX_SLOPE_LINKWITZ_RILEY : ReferenceFilterSettings.MAX_SLOPE_BUTTERWORTH;
            foreach (ComboBox cb in new ComboBox[] { LpSlCombo, HpSlCombo })
            {
                int sel = cb.SelectedIndex;
                cb.Items.Clear();
                for (int step = 0; step <= max; step++)
                    cb.Items.Add(((step + 1) * (lr ? 12 : 6)).ToString() + " dB/oct");
                cb.SelectedIndex = Math.Max(0, Math.Min(sel, max));
            }
        }

        /// <summary>
        /// Enables the low-pass and high-pass rows the filter type uses. A side that comes into use
        /// with no frequency takes the reference one (3225 Hz low-pass, 80 Hz high-pass).
        /// </summary>
        private void UpdateSides()
        {
            int type = FilterTypeCombo.SelectedIndex;
            bool lp = type == ReferenceFilterSettings.FILTER_LP || type == ReferenceFilterSettings.FILTER_BP;
            bool hp = type == ReferenceFilterSettings.FILTER_HP || type == ReferenceFilterSettings.FILTER_BP;
            LpFcCombo.IsEnabled = LpSlCombo.IsEnabled = lp;
            HpFcCombo.IsEnabled = HpSlCombo.IsEnabled = hp;
            if (lp && LpFcCombo.SelectedIndex < 0)
                LpFcCombo.SelectedIndex = ReferenceFilterSettings.FC_MID_HIGH;
            if (hp && HpFcCombo.SelectedIndex < 0)
                HpFcCombo.SelectedIndex = ReferenceFilterSettings.FC_SUBWOOFER;
        }

        private void RaiseCrossoverEvent(int messageType)
        {
            if (loading || CrossoverEvent == null)
                return;
            CrossoverEventArgs e = new CrossoverEventArgs();
            e.MessageType = messageType;
            e.FilterType = Math.Max(0, FilterTypeCombo.SelectedIndex);
            e.FilterModel = Math.Max(0, FilterModelCombo.SelectedIndex);
            e.LPFc = LpFcCombo.SelectedIndex;
            e.LPSl = Math.Max(0, LpSlCombo.SelectedIndex);
            e.HPFc = HpFcCombo.SelectedIndex;
            e.HPSl = Math.Max(0, HpSlCombo.SelectedIndex);
            e.InvertPhase = InvertPhaseCheck.IsChecked == true;
            e.XOLinkLR = xo_link;
            ReferenceFilterSettings.CalculateParameters(e.FilterType, e.FilterModel, e.LPFc, e.LPSl, e.HPFc, e.HPSl, e.InvertPhase, out e.LpAbc, out e.HpAbc);
            CrossoverEvent(this, e);
        }

        private void FilterTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (loading)
                return;
            // The defaults UpdateSides may select go out with this one event.
            loading = true;
            UpdateSides();
            loading = false;
            RaiseCrossoverEvent(CrossoverEventArgs.MSG_XO);
        }

        private void FilterModelCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (loading)
                return;
            loading = true;
            FillSlopes();
            loading = false;
            RaiseCrossoverEvent(CrossoverEventArgs.MSG_XO);
        }

        private void Setting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RaiseCrossoverEvent(CrossoverEventArgs.MSG_XO);
        }

        private void InvertPhaseCheck_Click(object sender, RoutedEventArgs e)
        {
            RaiseCrossoverEvent(CrossoverEventArgs.MSG_XO);
        }

        private void LinkLRCheck_Click(object sender, RoutedEventArgs e)
        {
            xo_link = LinkLRCheck.IsChecked == true ? 1 : 0;
            RaiseCrossoverEvent(CrossoverEventArgs.MSG_LR_LINK_XO);
        }

        private void RaiseDelayEvent(int delay, int type)
        {
            if (DelayEvent != null)
                DelayEvent(this, new DelayEventArgs(delay, type));
        }

        private void DistanceUp_Click(object sender, RoutedEventArgs e)
        {
            RaiseDelayEvent(1, DelayEventArgs.DISTANCE);
        }

        private void DistanceDown_Click(object sender, RoutedEventArgs e)
        {
            RaiseDelayEvent(-1, DelayEventArgs.DISTANCE);
        }

        private void FineUp_Click(object sender, RoutedEventArgs e)
        {
            RaiseDelayEvent(1, DelayEventArgs.FINE);
        }

        private void FineDown_Click(object sender, RoutedEventArgs e)
        {
            RaiseDelayEvent(-1, DelayEventArgs.FINE);
        }

        private void HelpHighlights_MouseEnter(object sender, MouseEventArgs e)
        {
            ((Rectangle)sender).Opacity = ENTER_HELP_OPACITY;
        }

        private void HelpHighlights_MouseLeave(object sender, MouseEventArgs e)
        {
            ((Rectangle)sender).Opacity = LEAVE_HELP_OPACITY;
        }

        /// <summary>
        /// Crossover area "0000000000000401", delay area "0000000000000402" (language group 04,
        /// as the car drawing and channel list use 0301 and 0302).
        /// </summary>
        private void HelpHighlights_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HelpEventArgs hs = new HelpEventArgs(sender == HelpHighlightsXo ? "0000000000000401" : "0000000000000402");
            if (HelpModeEvent != null)
                HelpModeEvent(this, hs);
        }
    }
}
