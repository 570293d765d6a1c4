/*
 * Builds one strip of controls per output in code (number, level slider, value text, solo and mute
 * boxes) and shows a device configuration on them, turning gains into decibels for the sliders and
 * decibels back into gains for the events. LoadSettings fills sources, enabled outputs, solo, mute
 * and volumes, then calls SetPresetCheck, which fills the level sliders from the chosen memory.
 * The loading flag is raised around every change made in code, so the ValueChanged and Checked
 * handlers, which turn user moves into events, stay silent. devconf keeps the last configuration
 * shown, which the memory and link handlers read.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using DeviceConfigurationCtrl;
using Language;

namespace LevelsCtrl
{
    /// <summary>
    /// Output levels with solo and mute, master and subwoofer volume, source and memory choice.
    /// It shows what LoadSettings and SetPresetCheck are given and reports user changes only:
    /// PresetEvent, SourceEvent and LevelEvent (levels and volumes as the device's linear gains).
    /// </summary>
    public partial class Levels : UserControl
    {
        public delegate void PresetEventHandler(object sender, CheckEventArgs e);
        public event PresetEventHandler PresetEvent = null;

        public delegate void SourceEventHandler(object sender, CheckEventArgs e);
        public event SourceEventHandler SourceEvent = null;

        public delegate void LevelEventHandler(object sender, LevelEventArgs e);
        public event LevelEventHandler LevelEvent = null;

        public delegate void HelpModeEventHandler(object sender, HelpEventArgs e);
        public event HelpModeEventHandler HelpModeEvent = null;

        private const int NUM_OUTPUTS = DeviceIO.NUM_OUTPUTS;
        // Output levels are attenuations; the volume sliders span what the device read accepts
        // (master 0.001..1, subwoofer above 0.25..1).
        private const double LEVEL_MIN_DB = -40.0;

        /// <summary>
        /// Opacity of a help highlight under the mouse and away from it; HelpMode starts every
        /// highlight at the lower one.
        /// </summary>
        private const double ENTER_HELP_OPACITY = 0.30;
        private const double LEAVE_HELP_OPACITY = 0.10;

        /// <summary>
        /// Controls of each output strip, indexed by output number; the arrays are filled once in
        /// the constructor.
        /// </summary>
        private Slider[] level_sliders = new Slider[NUM_OUTPUTS];
        private TextBlock[] level_values = new TextBlock[NUM_OUTPUTS];
        private TextBlock[] numbers = new TextBlock[NUM_OUTPUTS];
        private CheckBox[] solo_checks = new CheckBox[NUM_OUTPUTS];
        private CheckBox[] mute_checks = new CheckBox[NUM_OUTPUTS];

        // The configuration last shown: the memory switch shows its levels, the link finds twins.
        private DeviceConfiguration devconf = null;
        // Set while values are being shown, so that the change handlers raise nothing.
        private bool loading = false;

        public Levels()
        {
            // loading is held true while the strips are built, so nothing changed here raises an
            // event; LayoutReset then puts every strip in its empty, disabled state.
            loading = true;
            InitializeComponent();

            for (int i = 0; i < NUM_OUTPUTS; i++)
            {
                numbers[i] = new TextBlock();
                // Outputs are shown counted from 1, so output 0 reads "1".
                numbers[i].Text = (i + 1).ToString();
                AddToStrip(numbers[i], 0, i);

                level_sliders[i] = new Slider();
                level_sliders[i].Orientation = Orientation.Vertical;
                level_sliders[i].HorizontalAlignment = HorizontalAlignment.Center;
                // The slider works in dB from -40 to 0, so -40 dB stands for a gain of 0.01 and 0
                // dB for 1, and it snaps to 0.5 dB ticks.
                level_sliders[i].Minimum = LEVEL_MIN_DB;
                level_sliders[i].Maximum = 0;
                level_sliders[i].TickFrequency = 0.5;
                level_sliders[i].IsSnapToTickEnabled = true;
                // Tag holds the output index, which the shared handlers read back to know which
                // strip raised them.
                level_sliders[i].Tag = i;
                level_sliders[i].ValueChanged += LevelSlider_ValueChanged;
                AddToStrip(level_sliders[i], 1, i);

                level_values[i] = new TextBlock();
                AddToStrip(level_values[i], 2, i);

                solo_checks[i] = new CheckBox();
                solo_checks[i].HorizontalAlignment = HorizontalAlignment.Center;
                solo_checks[i].Tag = i;
                solo_checks[i].Click += Solo_Click;
                AddToStrip(solo_checks[i], 3, i);

                mute_checks[i] = new CheckBox();
                mute_checks[i].HorizontalAlignment = HorizontalAlignment.Center;
                mute_checks[i].Tag = i;
                mute_checks[i].Click += Mute_Click;
                AddToStrip(mute_checks[i], 4, i);
            }
            loading = false;
            LayoutReset();
        }

        /// <summary>
        /// Rows 0 to 4 hold number, slider, value, solo and mute; output i goes in column i+1, so
        /// output 0 is in column 1 and column 0 takes no strip control.
        /// </summary>
        private void AddToStrip(UIElement element, int row, int output)
        {
            Grid.SetRow(element, row);
            Grid.SetColumn(element, output + 1);
            LevelsPanel.Children.Add(element);
        }

        public void SetLanguage(LanguagePack langpack)
        {
            // Each caption, the link box and each source and memory choice takes its own item from
            // group "02" of the language pack; the strip numbers are not touched.
            global::Language.LanguageManager.SetElementStyle(SoloCaption, langpack.GetItem("02", "0101"));
            global::Language.LanguageManager.SetElementStyle(MuteCaption, langpack.GetItem("02", "0102"));
            global::Language.LanguageManager.SetElementStyle(LinkCheck, langpack.GetItem("02", "0103"));
            global::Language.LanguageManager.SetElementStyle(VolCaption, langpack.GetItem("02", "0104"));
            global::Language.LanguageManager.SetElementStyle(SubCaption, langpack.GetItem("02", "0105"));

            global::Language.LanguageManager.SetElementStyle(SourceMaster, langpack.GetItem("02", "0201"));
            global::Language.LanguageManager.SetElementStyle(SourceOptical, langpack.GetItem("02", "0202"));
            global::Language.LanguageManager.SetElementStyle(SourceAux, langpack.GetItem("02", "0203"));

            global::Language.LanguageManager.SetElementStyle(MemoryA, langpack.GetItem("02", "0301"));
            global::Language.LanguageManager.SetElementStyle(MemoryB, langpack.GetItem("02", "0302"));
        }

        /// <summary>
        /// Back to the empty layout (every output disabled at 0 dB, no solo, mute or link) until
        /// the next LoadSettings.
        /// </summary>
        public void LayoutReset()
        {
            // loading keeps the resets below from raising events; with devconf dropped, the link
            // and memory handlers have no configuration to act on until the next load.
            loading = true;
            devconf = null;
            for (int i = 0; i < NUM_OUTPUTS; i++)
            {
                level_sliders[i].Value = 0;
                level_values[i].Text = string.Empty;
                solo_checks[i].IsChecked = false;
                mute_checks[i].IsChecked = false;
                EnableOutput(i, false);
            }
            LinkCheck.IsChecked = false;
            loading = false;
        }

        /// <summary>
        /// Shows the configuration: memory, source, the levels of the current memory, solo and
        /// mute, master and subwoofer volume; outputs that are off, have no role or are the upper
        /// half of a bridge are disabled.
        /// </summary>
        public void LoadSettings(DeviceConfiguration dc)
        {
            devconf = dc;
            loading = true;
            // A Source outside 0..2 leaves all three source choices unchecked.
            SourceMaster.IsChecked = dc.Source == 0;
            SourceOptical.IsChecked = dc.Source == 1;
            SourceAux.IsChecked = dc.Source == 2;
            for (int i = 0; i < NUM_OUTPUTS; i++)
            {
                OutChannelConfig oc = dc.DeviceIO.OutChannels[i];
                EnableOutput(i, oc.Enabled && oc.ChannelType != 0x00 && oc.ChannelType != 0xFF && !(oc.Bridged && oc.CanBridge == -1));
                // Solo and mute are shown for every output, disabled ones included; any nonzero
                // value counts as on.
                solo_checks[i].IsChecked = dc.Solo[i] != 0;
                mute_checks[i].IsChecked = dc.Mute[i] != 0;
            }
            // A master gain of 0.5 gives about -6.02 dB, shown as "-6", while the subwoofer text
            // keeps one decimal. A gain of 0 or below gives double.MinValue, which the slider
            // coerces to its Minimum; the text is read from the slider afterwards, so it shows
            // that minimum.
            VolumeSlider.Value = GainToDb(dc.MasterVolume);
            VolumeValue.Text = VolumeSlider.Value.ToString("0");
            SubwooferSlider.Value = GainToDb(dc.SubwooferVolume);
            SubwooferValue.Text = SubwooferSlider.Value.ToString("0.0");
            // loading is cleared before SetPresetCheck, which raises and clears it again itself.
            loading = false;
            SetPresetCheck(dc);
        }

        /// <summary>
        /// Shows dc.Preset as the chosen memory, with that memory's output levels.
        /// </summary>
        public void SetPresetCheck(DeviceConfiguration dc)
        {
            devconf = dc;
            loading = true;
            MemoryA.IsChecked = dc.Preset == 0;
            MemoryB.IsChecked = dc.Preset == 1;
            for (int i = 0; i < NUM_OUTPUTS; i++)
            {
                // Levels come from row dc.Preset of Level: a gain of 1 shows 0.0, a gain of 0.1
                // shows -20.0, and anything under 0.01 is coerced to the -40 minimum.
                level_sliders[i].Value = GainToDb(dc.Level[dc.Preset, i]);
                level_values[i].Text = level_sliders[i].Value.ToString("0.0");
            }
            loading = false;
        }

        /// <summary>
        /// Each highlight starts dim at LEAVE_HELP_OPACITY, so none keeps a brighter value from an
        /// earlier hover. Hidden rather than Collapsed keeps their layout space.
        /// </summary>
        public void HelpMode(bool status)
        {
            foreach (Rectangle r in new Rectangle[] { HelpHighlightsLevels, HelpHighlightsSources, HelpHighlightsMemories })
            {
                r.Opacity = LEAVE_HELP_OPACITY;
                r.Visibility = status ? Visibility.Visible : Visibility.Hidden;
            }
        }

        /// <summary>
        /// The value text stays enabled. The link handler reads a slider's IsEnabled before it
        /// moves a twin.
        /// </summary>
        private void EnableOutput(int i, bool enable)
        {
            numbers[i].IsEnabled = enable;
            level_sliders[i].IsEnabled = enable;
            solo_checks[i].IsEnabled = enable;
            mute_checks[i].IsEnabled = enable;
        }

        /// <summary>
        /// 20·log10 of the gain: 1 gives 0 dB and 0.5 gives about -6.02 dB. Zero and negative gains
        /// have no logarithm, so they return double.MinValue and the slider range clamps it.
        /// </summary>
        private static double GainToDb(float gain)
        {
            if (gain <= 0)
                return double.MinValue;
            return 20.0 * Math.Log10(gain);
        }

        /// <summary>
        /// Inverse of GainToDb: -6 dB gives about 0.501 and -40 dB gives 0.01.
        /// </summary>
        private static float DbToGain(double db)
        {
            return (float)Math.Pow(10.0, db / 20.0);
        }

        /// <summary>
        /// Levels and volumes carry a gain, solo and mute carry 0 or 1, and the two volumes use
        /// channel 0.
        /// </summary>
        private void RaiseLevelEvent(int type, int channel, float value)
        {
            if (LevelEvent != null)
                LevelEvent(this, new LevelEventArgs(type, channel, value));
        }

        /// <summary>
        /// With link checked, the L/R twin of the output follows it.
        /// </summary>
        private void LevelSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (loading)
                return;
            int ch = (int)((Slider)sender).Tag;
            level_values[ch].Text = e.NewValue.ToString("0.0");
            // The device gets a gain, so a move to -12.0 dB sends about 0.251.
            RaiseLevelEvent(LevelEventArgs.LEVEL, ch, DbToGain(e.NewValue));

            if (LinkCheck.IsChecked == true && devconf != null)
            {
                // Get_LR_ChannelIndex gives the partner output. A value outside 0..NUM_OUTPUTS-1,
                // or a disabled twin, leaves the twin alone.
                int twin = devconf.Get_LR_ChannelIndex(ch);
                if (twin >= 0 && twin < NUM_OUTPUTS && level_sliders[twin].IsEnabled)
                {
                    // loading around the twin's move stops its own ValueChanged from raising a
                    // second event and linking back to this output. Its text and event are set
                    // here instead, so one linked move raises two LEVEL events.
                    loading = true;
                    level_sliders[twin].Value = e.NewValue;
                    loading = false;
                    level_values[twin].Text = level_values[ch].Text;
                    RaiseLevelEvent(LevelEventArgs.LEVEL, twin, DbToGain(e.NewValue));
                }
            }
        }

        private void Solo_Click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Click is not raised when IsChecked is set in code, so LoadSettings raises nothing
            // here even without a loading check; a null IsChecked counts as off.
            RaiseLevelEvent(LevelEventArgs.SOLO, (int)cb.Tag, cb.IsChecked == true ? 1 : 0);
        }

        private void Mute_Click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            RaiseLevelEvent(LevelEventArgs.MUTE, (int)cb.Tag, cb.IsChecked == true ? 1 : 0);
        }

        private void VolumeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (loading)
                return;
            // The master text is in whole dB; the gain goes out on channel 0.
            VolumeValue.Text = e.NewValue.ToString("0");
            RaiseLevelEvent(LevelEventArgs.MASTER_VOLUME, 0, DbToGain(e.NewValue));
        }

        private void SubwooferSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (loading)
                return;
            SubwooferValue.Text = e.NewValue.ToString("0.0");
            RaiseLevelEvent(LevelEventArgs.SUBWOOFER_VOLUME, 0, DbToGain(e.NewValue));
        }

        private void Source_Checked(object sender, RoutedEventArgs e)
        {
            // Checked is also raised when LoadSettings sets IsChecked, which is why loading is
            // tested first.
            if (loading)
                return;
            // Any sender other than the optical or aux choice counts as master (0).
            int index = sender == SourceOptical ? 1 : (sender == SourceAux ? 2 : 0);
            if (SourceEvent != null)
                SourceEvent(this, new CheckEventArgs(index));
        }

        /// <summary>
        /// The main window switches device_config.Preset in the handler; the levels of the new
        /// memory are shown after it.
        /// </summary>
        private void Memory_Checked(object sender, RoutedEventArgs e)
        {
            if (loading)
                return;
            // Any sender other than MemoryB counts as memory A (0).
            int index = sender == MemoryB ? 1 : 0;
            if (PresetEvent != null)
                PresetEvent(this, new CheckEventArgs(index));
            // The levels are reloaded only when the handler has switched this same configuration
            // object to the chosen memory; otherwise the sliders keep showing the previous
            // memory's levels.
            if (devconf != null && devconf.Preset == index)
                SetPresetCheck(devconf);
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
        /// Levels "0000000000000201", sources "0000000000000202", memories "0000000000000203"
        /// (language group 02, as the car drawing and channel list use 0301 and 0302).
        /// </summary>
        private void HelpHighlights_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Levels is the default, so any highlight other than sources or memories sends this
            // code.
            String code = "0000000000000201";
            if (sender == HelpHighlightsSources)
                code = "0000000000000202";
            else if (sender == HelpHighlightsMemories)
                code = "0000000000000203";
            HelpEventArgs hs = new HelpEventArgs(code);
            if (HelpModeEvent != null)
                HelpModeEvent(this, hs);
        }
    }
}
