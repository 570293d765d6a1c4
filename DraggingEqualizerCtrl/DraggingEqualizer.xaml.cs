using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using DeviceConfigurationCtrl;
using Language;

namespace DraggingEqualizerCtrl
{
    /// <summary>
    /// The equalizer panel of the main window: a DrawingBoard with its flat, EQ bypass and L/R
    /// link controls and the choice of what the graph shows. Every edit of the curve and every
    /// change of bypass or link raises SynthesisEvent with the whole channel state (see
    /// SynthesisEventArgs); showing a stored channel with LoadEqualizer raises nothing.
    /// </summary>
    public partial class DraggingEqualizer : UserControl
    {
        private const double ENTER_HELP_OPACITY = 0.3;
        private const double LEAVE_HELP_OPACITY = 0.1;

        // Keyboard nudge of the selected pinpoint: one grid sample across, 0.1 dB up or down.
        private const double NUDGE_GAIN_DB = 0.1;

        #region Events
        public delegate void SynthesisEventHandler(object sender, SynthesisEventArgs e);
        public event SynthesisEventHandler SynthesisEvent = null;

        public delegate void HelpModeEventHandler(object sender, HelpEventArgs e);
        public event HelpModeEventHandler HelpModeEvent = null;
        #endregion

        // Set while stored values are shown, so the check handlers raise nothing.
        private bool loading = false;
        // 1 linked, 0 not linked, -1 the channel has no L/R twin.
        private int eq_link_lr = -1;

        public DraggingEqualizer()
        {
            InitializeComponent();

            ShowEqRadio.IsChecked = true;
        }

        public void SetLanguage(LanguagePack langpack)
        {
            LanguageManager.SetElementStyle(this.FlatButton, langpack.GetItem("05", "0101"));
            LanguageManager.SetElementStyle(this.BypassCheck, langpack.GetItem("05", "0102"));
            LanguageManager.SetElementStyle(this.LinkCheck, langpack.GetItem("05", "0103"));
            LanguageManager.SetElementStyle(this.ShowFilterRadio, langpack.GetItem("05", "0104"));
            LanguageManager.SetElementStyle(this.ShowSumRadio, langpack.GetItem("05", "0105"));
            LanguageManager.SetElementStyle(this.ShowEqRadio, langpack.GetItem("05", "0106"));
        }

        /// <summary>
        /// Crossover curves of the edited channel (xo) and of up to three selected channels, each
        /// selected one with its stored pinpoints; null leaves a curve out.
        /// </summary>
        public void SetFilterGraphics(
            FilterParams xo,
            FilterParams xo_1,
            FilterParams xo_2,
            FilterParams xo_3,
            Pinpoint[] pp_1,
            Pinpoint[] pp_2,
            Pinpoint[] pp_3)
        {
            Board.SetFilterGraphics(xo, xo_1, xo_2, xo_3, pp_1, pp_2, pp_3);
        }

        /// <summary>
        /// Shows a channel's stored equalizer: its pinpoints (ChannelEq[preset, ch].Pinpoints),
        /// its bypass flag (1 bypassed) and its L/R link (1, 0, or -1 when it has no twin, which
        /// disables the link box). Returns the board's result: 0, or -1 for an unknown pinpoint
        /// type.
        /// </summary>
        public int LoadEqualizer(Pinpoint[] pinpoints, byte bypass, int EQLinkLR)
        {
            loading = true;
            BypassCheck.IsChecked = (bypass == 1);
            eq_link_lr = EQLinkLR;
            LinkCheck.IsEnabled = (EQLinkLR >= 0);
            LinkCheck.IsChecked = (EQLinkLR == 1);
            loading = false;

            int r = Board.LoadEqualizer(pinpoints);
            Board.WritePinpointInfo(null);
            return r;
        }

        #region Synthesis
        private void Board_SynthesisEvent(object sender, SynthesisEventArgs e)
        {
            FillChannelState(e);
            if (SynthesisEvent != null)
                SynthesisEvent(this, e);
        }

        /// <summary>
        /// An edit made here rather than on the board (flat, bypass, link, end of a keyboard
        /// nudge): refit and report it as finished (msgtype 1).
        /// </summary>
        private void RaiseSynthesis()
        {
            SynthesisEventArgs e = new SynthesisEventArgs();
            e.retval = Board.DrawControl();
            e.msgtype = 1;
            FillChannelState(e);
            if (SynthesisEvent != null)
                SynthesisEvent(this, e);
        }

        private void FillChannelState(SynthesisEventArgs e)
        {
            e.Filters = EqDeviceFilters.FromBank(Board.eq_filters);
            e.Pinpoints = GetPinpoints();
            e.Bypass = (byte)(BypassCheck.IsChecked == true ? 1 : 0);
            e.EQLinkLR = eq_link_lr;
        }

        /// <summary>
        /// The board's pinpoints in ascending X (left boundary type 1, right boundary type 2,
        /// others 0), then unused entries (type -1) up to the stored count.
        /// </summary>
        private Pinpoint[] GetPinpoints()
        {
            Pinpoint[] pp = new Pinpoint[Math.Max(DefaultValues.PINPOINTS, Board.eq_pinpoints.Count)];
            int i = 0;
            foreach (EqPinpoint q in Board.eq_pinpoints)
            {
                sbyte type = (sbyte)(q.IsLeftBoundary ? 1 : (q.IsRightBoundary ? 2 : 0));
                pp[i++] = new Pinpoint(q.Position.X, q.Position.Y, q.Bandwidth, type);
            }
            for (; i < pp.Length; i++)
                pp[i] = new Pinpoint();
            return pp;
        }
        #endregion

        #region Controls
        private void FlatButton_Click(object sender, RoutedEventArgs e)
        {
            Board.SetFlatCurve();
            Board.WritePinpointInfo(null);
            RaiseSynthesis();
        }

        private void BypassCheck_Changed(object sender, RoutedEventArgs e)
        {
            if (!loading)
                RaiseSynthesis();
        }

        private void LinkCheck_Changed(object sender, RoutedEventArgs e)
        {
            if (!loading)
            {
                eq_link_lr = (LinkCheck.IsChecked == true) ? 1 : 0;
                RaiseSynthesis();
            }
        }

        private void View_Checked(object sender, RoutedEventArgs e)
        {
            Board.EnableShowFilter(ShowFilterRadio.IsChecked == true);
            Board.EnableShowSum(ShowSumRadio.IsChecked == true);
        }
        #endregion

        #region Board input
        private void Board_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Takes the keyboard so that Delete, Tab and the arrows reach the board.
            Board.Focus();
        }

        private void Board_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Board.OwnMouseMove(e);
        }

        private void Board_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Board.OwnMouseLeftButtonUp(e);
        }

        private void Board_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            double step = (Board.XMax - Board.XMin) / (Board.Npoints - 1);
            switch (e.Key)
            {
                case Key.Delete:
                    Board.RemoveSelectedPinpoint();
                    break;
                case Key.Tab:
                    if (Board.eq_pinpoints.Count > 0)
                        Board.SelectNextPinpoint();
                    break;
                case Key.Left:
                    Board.MoveSelectedPinpoint(-step, 0);
                    break;
                case Key.Right:
                    Board.MoveSelectedPinpoint(step, 0);
                    break;
                case Key.Up:
                    Board.MoveSelectedPinpoint(0, NUDGE_GAIN_DB);
                    break;
                case Key.Down:
                    Board.MoveSelectedPinpoint(0, -NUDGE_GAIN_DB);
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        private void Board_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left || e.Key == Key.Right || e.Key == Key.Up || e.Key == Key.Down)
            {
                RaiseSynthesis();
                e.Handled = true;
            }
        }
        #endregion

        #region Help
        public void HelpMode(bool status)
        {
            HelpHighlights.Opacity = LEAVE_HELP_OPACITY;
            HelpHighlights.Visibility = status ? Visibility.Visible : Visibility.Hidden;
        }

        private void HelpHighlights_MouseEnter(object sender, MouseEventArgs e)
        {
            ((Rectangle)sender).Opacity = ENTER_HELP_OPACITY;
        }

        private void HelpHighlights_MouseLeave(object sender, MouseEventArgs e)
        {
            ((Rectangle)sender).Opacity = LEAVE_HELP_OPACITY;
        }

        private void HelpHighlights_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HelpEventArgs hs = new HelpEventArgs("0000000000000305");
            if (HelpModeEvent != null)
                HelpModeEvent(this, hs);
        }
        #endregion
    }
}
