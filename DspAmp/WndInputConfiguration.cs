/*
 * Shows which of nine fixed input-channel layouts the shared device configuration currently uses.
 * The constructor applies localized styles and builds a 9×6 table of channel captions, one row per
 * layout. When the window loads, Window_Loaded compares the types of the six input channels and
 * the aux-input flag against nine patterns. For a match it calls SelectOption with layout 1–9 and
 * copies row (layout − 1) of the table into the six channel text blocks. SelectOption sets the
 * subwoofer-source caption from the top two bits of ExternalAmplifiers and switches between the
 * two diagram groups; the shown code only reads the configuration and never writes to it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using DeviceConfigurationCtrl;

namespace DspAmp
{
    /// <summary>
    /// Interaction logic for WndInputConfiguration.xaml
    /// </summary>
    public partial class WndInputConfiguration : Window
    {
        /// <summary>
        /// Shared configuration object passed in by the caller; Window_Loaded reads its DeviceIO
        /// input channels and aux flag, and SelectOption reads ExternalAmplifiers.
        /// </summary>
        private DeviceConfiguration devcon;
        /// <summary>
        /// Language pack used both in the constructor and later in SelectOption, so it must stay
        /// valid for the window's lifetime.
        /// </summary>
        Language.LanguagePack langpack;

        /// <summary>
        /// Row r holds the captions for layout r + 1 (row 0 for SelectOption(1), row 8 for
        /// SelectOption(9)); column c is the caption for TextCh(c + 1). A literal "---" marks a
        /// channel the matching pattern expects to be NONE.
        /// </summary>
        private string [,] InputConfigList = new string [9, 6];

        /// <summary>
        /// Takes the existing configuration and language pack; InitializeComponent must run before
        /// the styling calls below, because they use the named XAML elements it creates.
        /// </summary>
        public WndInputConfiguration(DeviceConfiguration dc, Language.LanguagePack lp)
        {

            InitializeComponent();


            // Since only the reference is kept, Window_Loaded sees the configuration as it is when
            // the window loads, not as it was when the window was constructed.
            devcon = dc; // proper link here, not a new instance
            langpack = lp;

            /* TEXTOS WINDOWS */
            global::Language.LanguageManager.SetElementStyle(btnClose, langpack.GetItem("99", "9901"));
            // Header texts come from group "99" for the close button, and from groups "06" and
            // "03" for the body and channel headers.
            global::Language.LanguageManager.SetElementStyle(TxtBody, langpack.GetItem("06", "0202"));
            // All six channel text blocks get the same item here; Window_Loaded assigns their Text
            // afterwards only when one of its patterns matches.
            global::Language.LanguageManager.SetElementStyle(TextCh1, langpack.GetItem("03", "0004"));
            global::Language.LanguageManager.SetElementStyle(TextCh2, langpack.GetItem("03", "0004"));
            global::Language.LanguageManager.SetElementStyle(TextCh3, langpack.GetItem("03", "0004"));
            global::Language.LanguageManager.SetElementStyle(TextCh4, langpack.GetItem("03", "0004"));
            global::Language.LanguageManager.SetElementStyle(TextCh5, langpack.GetItem("03", "0004"));
            global::Language.LanguageManager.SetElementStyle(TextCh6, langpack.GetItem("03", "0004"));

            // Row 0 belongs to layout 1: the four main channels, plus the two items shown for the
            // BLnk01/BLnk02 channels that pattern 1 checks on inputs 5 and 6.
            InputConfigList[0, 0] = langpack.GetItem("03", "1128").Label; // FL
            InputConfigList[0, 1] = langpack.GetItem("03", "1130").Label; // FR
            InputConfigList[0, 2] = langpack.GetItem("03", "1148").Label; // RL
            InputConfigList[0, 3] = langpack.GetItem("03", "1150").Label; // RR
            InputConfigList[0, 4] = langpack.GetItem("03", "1101").Label; // BLnk
            InputConfigList[0, 5] = langpack.GetItem("03", "1110").Label; // BLnk

            // Composite captions are the base label, a space and a suffix item; for example, if
            // item 1128 reads "A" and item 1004 reads "B", this cell becomes "A B". Row 1 uses
            // suffix 1004 on inputs 1–2 and suffix 1003 on inputs 5–6, in line with the FL_H/FR_H
            // and FL_L/FR_L types that pattern 2 checks.
            InputConfigList[1, 0] = langpack.GetItem("03", "1128").Label + " " + langpack.GetItem("03", "1004").Label; // FL_H
            InputConfigList[1, 1] = langpack.GetItem("03", "1130").Label + " " + langpack.GetItem("03", "1004").Label; // FR_H
            InputConfigList[1, 2] = langpack.GetItem("03", "1148").Label; // RL
            InputConfigList[1, 3] = langpack.GetItem("03", "1150").Label; // RR
            InputConfigList[1, 4] = langpack.GetItem("03", "1128").Label + " " + langpack.GetItem("03", "1003").Label; // FL1_L
            InputConfigList[1, 5] = langpack.GetItem("03", "1130").Label + " " + langpack.GetItem("03", "1003").Label; // FR1_L

            // Row 2 belongs to layout 3: the same four main captions as row 0, with items 1188 and
            // 1190 on inputs 5 and 6.
            InputConfigList[2, 0] = langpack.GetItem("03", "1128").Label; // FL
            InputConfigList[2, 1] = langpack.GetItem("03", "1130").Label; // FR
            InputConfigList[2, 2] = langpack.GetItem("03", "1148").Label; // RL
            InputConfigList[2, 3] = langpack.GetItem("03", "1150").Label; // RR
            InputConfigList[2, 4] = langpack.GetItem("03", "1188").Label; // SL
            InputConfigList[2, 5] = langpack.GetItem("03", "1190").Label; // SR

            // Row 3 belongs to layout 4, the pattern whose sixth input is NONE.
            InputConfigList[3, 0] = langpack.GetItem("03", "1128").Label; // FL
            InputConfigList[3, 1] = langpack.GetItem("03", "1130").Label; // FR
            InputConfigList[3, 2] = langpack.GetItem("03", "1148").Label; // RL
            InputConfigList[3, 3] = langpack.GetItem("03", "1150").Label; // RR
            InputConfigList[3, 4] = langpack.GetItem("03", "1180").Label; // SB
            // A literal placeholder, not taken from the language pack, so it reads the same in
            // every language.
            InputConfigList[3, 5] = "---";

            // Row 4 belongs to layout 5; its last two columns use items 1160 and 1180.
            InputConfigList[4, 0] = langpack.GetItem("03", "1128").Label; // FL
            InputConfigList[4, 1] = langpack.GetItem("03", "1130").Label; // FR
            InputConfigList[4, 2] = langpack.GetItem("03", "1148").Label; // RL
            InputConfigList[4, 3] = langpack.GetItem("03", "1150").Label; // RR
            InputConfigList[4, 4] = langpack.GetItem("03", "1160").Label; // SW1
            InputConfigList[4, 5] = langpack.GetItem("03", "1180").Label; // SB

            // Row 5 belongs to layout 6, where inputs 3 and 4 are NONE in the matching pattern, so
            // they get the literal placeholder.
            InputConfigList[5, 0] = langpack.GetItem("03", "1128").Label; // FL
            InputConfigList[5, 1] = langpack.GetItem("03", "1130").Label; // FR
            InputConfigList[5, 2] = "---";
            InputConfigList[5, 3] = "---";
            InputConfigList[5, 4] = langpack.GetItem("03", "1101").Label; // BLnk
            InputConfigList[5, 5] = langpack.GetItem("03", "1110").Label; // BLnk

            // Rows 6, 7 and 8 share the same four composite captions on inputs 1–4, matching FL_H,
            // FR_H, FL_L and FR_L in patterns 7–9; they differ only in inputs 5 and 6.
            InputConfigList[6, 0] = langpack.GetItem("03", "1128").Label + " " + langpack.GetItem("03", "1004").Label; // FL_H
            InputConfigList[6, 1] = langpack.GetItem("03", "1130").Label + " " + langpack.GetItem("03", "1004").Label; // FR_H
            InputConfigList[6, 2] = langpack.GetItem("03", "1128").Label + " " + langpack.GetItem("03", "1003").Label; // FL_L
            InputConfigList[6, 3] = langpack.GetItem("03", "1130").Label + " " + langpack.GetItem("03", "1003").Label; // FR_L
            InputConfigList[6, 4] = langpack.GetItem("03", "1101").Label; // BLnk
            InputConfigList[6, 5] = langpack.GetItem("03", "1110").Label; // BLnk

            // Row 7 belongs to layout 8 and ends with items 1188 and 1190 on inputs 5 and 6.
            InputConfigList[7, 0] = langpack.GetItem("03", "1128").Label + " " + langpack.GetItem("03", "1004").Label; // FL_H
            InputConfigList[7, 1] = langpack.GetItem("03", "1130").Label + " " + langpack.GetItem("03", "1004").Label; // FR_H
            InputConfigList[7, 2] = langpack.GetItem("03", "1128").Label + " " + langpack.GetItem("03", "1003").Label; // FL_L
            InputConfigList[7, 3] = langpack.GetItem("03", "1130").Label + " " + langpack.GetItem("03", "1003").Label; // FR_L
            InputConfigList[7, 4] = langpack.GetItem("03", "1188").Label; // SL
            InputConfigList[7, 5] = langpack.GetItem("03", "1190").Label; // SR

            // Row 8 belongs to layout 9 and ends with item 1180 and an unused sixth input.
            InputConfigList[8, 0] = langpack.GetItem("03", "1128").Label + " " + langpack.GetItem("03", "1004").Label; // FL_H
            InputConfigList[8, 1] = langpack.GetItem("03", "1130").Label + " " + langpack.GetItem("03", "1004").Label; // FR_H
            InputConfigList[8, 2] = langpack.GetItem("03", "1128").Label + " " + langpack.GetItem("03", "1003").Label; // FL_L
            InputConfigList[8, 3] = langpack.GetItem("03", "1130").Label + " " + langpack.GetItem("03", "1003").Label; // FR_L
            InputConfigList[8, 4] = langpack.GetItem("03", "1180").Label; // SB
            InputConfigList[8, 5] = "---";

        }

        /// <summary>
        /// Runs on the Loaded event, so the named elements already exist. It indexes InChannels 0
        /// through 5 and needs at least six entries. The conditions are tested in order and only
        /// the first match takes effect. If none matches, SelectOption is not called and the
        /// channel texts keep what the constructor left, so the diagrams and the sub caption are
        /// not set.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Layout 1 needs FL, FR, RL, RR, BLnk01 and BLnk02 on inputs 1–6 with AuxInputEnable
            // true. For example, the same channel types with AuxInputEnable false fail this test
            // and every later one, so nothing is shown.
            if (devcon.DeviceIO.InChannels[0].ChannelType == (byte)INTERNAL_BUSES.FL &&
                devcon.DeviceIO.InChannels[1].ChannelType == (byte)INTERNAL_BUSES.FR &&
                devcon.DeviceIO.InChannels[2].ChannelType == (byte)INTERNAL_BUSES.RL &&
                devcon.DeviceIO.InChannels[3].ChannelType == (byte)INTERNAL_BUSES.RR &&
                devcon.DeviceIO.InChannels[4].ChannelType == (byte)INTERNAL_BUSES.BLnk01 &&
                devcon.DeviceIO.InChannels[5].ChannelType == (byte)INTERNAL_BUSES.BLnk02
                && devcon.DeviceIO.AuxInputEnable)
            {
                // SelectOption changes only the config label, the sub caption and the diagram
                // elements, and never TextCh1–TextCh6, so calling it before the text assignments
                // does not interfere with them.
                SelectOption(1);

                // Row index 0 is the layout number 1 minus one; each branch below keeps this
                // offset.
                TextCh1.Text = InputConfigList[0, 0];
                TextCh2.Text = InputConfigList[0, 1];
                TextCh3.Text = InputConfigList[0, 2];
                TextCh4.Text = InputConfigList[0, 3];
                TextCh5.Text = InputConfigList[0, 4];
                TextCh6.Text = InputConfigList[0, 5];

            }

            else if (devcon.DeviceIO.InChannels[0].ChannelType == (byte)INTERNAL_BUSES.FL_H &&
                    devcon.DeviceIO.InChannels[1].ChannelType == (byte)INTERNAL_BUSES.FR_H &&
                    devcon.DeviceIO.InChannels[2].ChannelType == (byte)INTERNAL_BUSES.RL &&
                    devcon.DeviceIO.InChannels[3].ChannelType == (byte)INTERNAL_BUSES.RR &&
                    devcon.DeviceIO.InChannels[4].ChannelType == (byte)INTERNAL_BUSES.FL_L &&
                    devcon.DeviceIO.InChannels[5].ChannelType == (byte)INTERNAL_BUSES.FR_L
                    && !devcon.DeviceIO.AuxInputEnable)
            {
                // Layout 2 requires the aux input to be disabled and puts the FL_L/FR_L types on
                // inputs 5 and 6 instead of link buses.
                SelectOption(2);

                TextCh1.Text = InputConfigList[1, 0];
                TextCh2.Text = InputConfigList[1, 1];
                TextCh3.Text = InputConfigList[1, 2];
                TextCh4.Text = InputConfigList[1, 3];
                TextCh5.Text = InputConfigList[1, 4];
                TextCh6.Text = InputConfigList[1, 5];
            }

            else if (devcon.DeviceIO.InChannels[0].ChannelType == (byte)INTERNAL_BUSES.FL &&
                devcon.DeviceIO.InChannels[1].ChannelType == (byte)INTERNAL_BUSES.FR &&
                devcon.DeviceIO.InChannels[2].ChannelType == (byte)INTERNAL_BUSES.RL &&
                devcon.DeviceIO.InChannels[3].ChannelType == (byte)INTERNAL_BUSES.RR &&
                devcon.DeviceIO.InChannels[4].ChannelType == (byte)INTERNAL_BUSES.SL &&
                devcon.DeviceIO.InChannels[5].ChannelType == (byte)INTERNAL_BUSES.SR
                && !devcon.DeviceIO.AuxInputEnable)
            {
                // Layout 3: FL, FR, RL, RR, SL and SR with aux disabled; shown with row 2.
                SelectOption(3);

                TextCh1.Text = InputConfigList[2, 0];
                TextCh2.Text = InputConfigList[2, 1];
                TextCh3.Text = InputConfigList[2, 2];
                TextCh4.Text = InputConfigList[2, 3];
                TextCh5.Text = InputConfigList[2, 4];
                TextCh6.Text = InputConfigList[2, 5];

            }

            else if (devcon.DeviceIO.InChannels[0].ChannelType == (byte)INTERNAL_BUSES.FL &&
                devcon.DeviceIO.InChannels[1].ChannelType == (byte)INTERNAL_BUSES.FR &&
                devcon.DeviceIO.InChannels[2].ChannelType == (byte)INTERNAL_BUSES.RL &&
                devcon.DeviceIO.InChannels[3].ChannelType == (byte)INTERNAL_BUSES.RR &&
                devcon.DeviceIO.InChannels[4].ChannelType == (byte)INTERNAL_BUSES.SB &&
                devcon.DeviceIO.InChannels[5].ChannelType == (byte)INTERNAL_BUSES.NONE
                && !devcon.DeviceIO.AuxInputEnable)
            {
                // Layout 4: the sixth input must be NONE, which row 3 shows as the placeholder.
                SelectOption(4);

                TextCh1.Text = InputConfigList[3, 0];
                TextCh2.Text = InputConfigList[3, 1];
                TextCh3.Text = InputConfigList[3, 2];
                TextCh4.Text = InputConfigList[3, 3];
                TextCh5.Text = InputConfigList[3, 4];
                TextCh6.Text = InputConfigList[3, 5];
            }

            else if (devcon.DeviceIO.InChannels[0].ChannelType == (byte)INTERNAL_BUSES.FL &&
                devcon.DeviceIO.InChannels[1].ChannelType == (byte)INTERNAL_BUSES.FR &&
                devcon.DeviceIO.InChannels[2].ChannelType == (byte)INTERNAL_BUSES.RL &&
                devcon.DeviceIO.InChannels[3].ChannelType == (byte)INTERNAL_BUSES.RR &&
                devcon.DeviceIO.InChannels[4].ChannelType == (byte)INTERNAL_BUSES.SB01 &&
                devcon.DeviceIO.InChannels[5].ChannelType == (byte)INTERNAL_BUSES.SB
                && !devcon.DeviceIO.AuxInputEnable)
            {
                // Layout 5 checks SB01 on input 5 and SB on input 6, and shows row 4.
                SelectOption(5);

                TextCh1.Text = InputConfigList[4, 0];
                TextCh2.Text = InputConfigList[4, 1];
                TextCh3.Text = InputConfigList[4, 2];
                TextCh4.Text = InputConfigList[4, 3];
                TextCh5.Text = InputConfigList[4, 4];
                TextCh6.Text = InputConfigList[4, 5];

            }

            else if (devcon.DeviceIO.InChannels[0].ChannelType == (byte)INTERNAL_BUSES.FL &&
                devcon.DeviceIO.InChannels[1].ChannelType == (byte)INTERNAL_BUSES.FR &&
                devcon.DeviceIO.InChannels[2].ChannelType == (byte)INTERNAL_BUSES.NONE &&
                devcon.DeviceIO.InChannels[3].ChannelType == (byte)INTERNAL_BUSES.NONE &&
                devcon.DeviceIO.InChannels[4].ChannelType == (byte)INTERNAL_BUSES.BLnk01 &&
                devcon.DeviceIO.InChannels[5].ChannelType == (byte)INTERNAL_BUSES.BLnk02
                && devcon.DeviceIO.AuxInputEnable)
            {
                // Layout 6 is the second pattern that needs the aux input enabled; inputs 3 and 4
                // must be NONE.
                SelectOption(6);

                TextCh1.Text = InputConfigList[5, 0];
                TextCh2.Text = InputConfigList[5, 1];
                TextCh3.Text = InputConfigList[5, 2];
                TextCh4.Text = InputConfigList[5, 3];
                TextCh5.Text = InputConfigList[5, 4];
                TextCh6.Text = InputConfigList[5, 5];
            }

            else if (devcon.DeviceIO.InChannels[0].ChannelType == (byte)INTERNAL_BUSES.FL_H &&
                devcon.DeviceIO.InChannels[1].ChannelType == (byte)INTERNAL_BUSES.FR_H &&
                devcon.DeviceIO.InChannels[2].ChannelType == (byte)INTERNAL_BUSES.FL_L &&
                devcon.DeviceIO.InChannels[3].ChannelType == (byte)INTERNAL_BUSES.FR_L &&
                devcon.DeviceIO.InChannels[4].ChannelType == (byte)INTERNAL_BUSES.BLnk01 &&
                devcon.DeviceIO.InChannels[5].ChannelType == (byte)INTERNAL_BUSES.BLnk02
                && devcon.DeviceIO.AuxInputEnable)
            {
                // Layout 7 is the third pattern that needs the aux input enabled: the four
                // FL_H/FR_H/FL_L/FR_L inputs followed by the two link buses.
                SelectOption(7);

                TextCh1.Text = InputConfigList[6, 0];
                TextCh2.Text = InputConfigList[6, 1];
                TextCh3.Text = InputConfigList[6, 2];
                TextCh4.Text = InputConfigList[6, 3];
                TextCh5.Text = InputConfigList[6, 4];
                TextCh6.Text = InputConfigList[6, 5];
            }

            else if (devcon.DeviceIO.InChannels[0].ChannelType == (byte)INTERNAL_BUSES.FL_H &&
                devcon.DeviceIO.InChannels[1].ChannelType == (byte)INTERNAL_BUSES.FR_H &&
                devcon.DeviceIO.InChannels[2].ChannelType == (byte)INTERNAL_BUSES.FL_L &&
                devcon.DeviceIO.InChannels[3].ChannelType == (byte)INTERNAL_BUSES.FR_L &&
                devcon.DeviceIO.InChannels[4].ChannelType == (byte)INTERNAL_BUSES.SL &&
                devcon.DeviceIO.InChannels[5].ChannelType == (byte)INTERNAL_BUSES.SR
                && !devcon.DeviceIO.AuxInputEnable)
            {
                // Layout 8: the same four inputs as layout 7, but SL/SR on inputs 5–6 and aux
                // disabled.
                SelectOption(8);

                TextCh1.Text = InputConfigList[7, 0];
                TextCh2.Text = InputConfigList[7, 1];
                TextCh3.Text = InputConfigList[7, 2];
                TextCh4.Text = InputConfigList[7, 3];
                TextCh5.Text = InputConfigList[7, 4];
                TextCh6.Text = InputConfigList[7, 5];

            }

            else if (devcon.DeviceIO.InChannels[0].ChannelType == (byte)INTERNAL_BUSES.FL_H &&
                devcon.DeviceIO.InChannels[1].ChannelType == (byte)INTERNAL_BUSES.FR_H &&
                devcon.DeviceIO.InChannels[2].ChannelType == (byte)INTERNAL_BUSES.FL_L &&
                devcon.DeviceIO.InChannels[3].ChannelType == (byte)INTERNAL_BUSES.FR_L &&
                devcon.DeviceIO.InChannels[4].ChannelType == (byte)INTERNAL_BUSES.SB &&
                devcon.DeviceIO.InChannels[5].ChannelType == (byte)INTERNAL_BUSES.NONE
                && !devcon.DeviceIO.AuxInputEnable)
            {
                // Layout 9: like layout 8, but SB on input 5 and NONE on input 6; shown with row
                // 8.
                SelectOption(9);

                TextCh1.Text = InputConfigList[8, 0];
                TextCh2.Text = InputConfigList[8, 1];
                TextCh3.Text = InputConfigList[8, 2];
                TextCh4.Text = InputConfigList[8, 3];
                TextCh5.Text = InputConfigList[8, 4];
                TextCh6.Text = InputConfigList[8, 5];
            }

        }

        /// <summary>
        /// Closes without saving or sending anything, because the window only displays the current
        /// configuration.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Two independent switches. The first always runs and sets the sub caption from
        /// ExternalAmplifiers. The second styles LabelConfig and sets the diagrams for layout 1–9.
        /// For any other layout value, only the caption step runs and the layout elements stay as
        /// they were.
        /// </summary>
        public void SelectOption(int layout)
        {
            // Masking with 0xC0 keeps bits 7 and 6, and shifting right by 6 turns them into 0–3.
            // For example, ExternalAmplifiers = 0x85 gives 0x80 >> 6 = 2, so "REAR + FRONTS" is
            // chosen. A result of 3 has no case and leaves LabelSubComp's text unchanged.
            switch ((byte)(((devcon.ExternalAmplifiers & 0xC0) >> 6)))
            {
                case 0:
                    {
                        // These captions are literal text, not items from the language pack.
                        LabelSubComp.Text = "SUB derived from FRONTS";
                        break;
                    }
                case 1:
                    {
                        LabelSubComp.Text = "SUB derived from REAR";
                        break;
                    }
                case 2:
                    {
                        LabelSubComp.Text = "SUB derived from REAR + FRONTS";
                        break;
                    }
            }
            // Each case styles LabelConfig with item "0901" plus the two-digit layout number
            // (layout 4 uses "090104"). Layouts 1, 6 and 7, the patterns with the aux input
            // enabled, show the Master1/Aux1 pair and hide Master. All other layouts do the
            // reverse.
            switch (layout)
            {
                case 1:
                    {
                        // Layout 1 is the only aux-enabled layout that keeps LabelSubComp visible.
                        global::Language.LanguageManager.SetElementStyle(LabelConfig, langpack.GetItem("07", "090101"));
                        LabelMaster1.Visibility = Visibility.Visible;
                        PathMaster1.Visibility = Visibility.Visible;
                        LabelAux1.Visibility = Visibility.Visible;
                        PathAux1.Visibility = Visibility.Visible;
                        // Hidden keeps the element's space in the layout, so the diagram does not
                        // shift when the other group is shown.
                        LabelMaster.Visibility = Visibility.Hidden;
                        PathMaster.Visibility = Visibility.Hidden;
                        // LabelSubComp is made visible only for layouts 1 and 2; every other case
                        // collapses it.
                        LabelSubComp.Visibility = Visibility.Visible;
                        break;
                    }
                case 2:
                    {
                        global::Language.LanguageManager.SetElementStyle(LabelConfig, langpack.GetItem("07", "090102"));
                        LabelMaster1.Visibility = Visibility.Hidden;
                        PathMaster1.Visibility = Visibility.Hidden;
                        LabelAux1.Visibility = Visibility.Hidden;
                        PathAux1.Visibility = Visibility.Hidden;
                        LabelMaster.Visibility = Visibility.Visible;
                        PathMaster.Visibility = Visibility.Visible;
                        // Layout 2 pairs the single Master diagram with the visible sub caption.
                        LabelSubComp.Visibility = Visibility.Visible;
                        break;
                    }
                case 3:
                    {
                        global::Language.LanguageManager.SetElementStyle(LabelConfig, langpack.GetItem("07", "090103"));
                        LabelMaster1.Visibility = Visibility.Hidden;
                        PathMaster1.Visibility = Visibility.Hidden;
                        LabelAux1.Visibility = Visibility.Hidden;                        
                        PathAux1.Visibility = Visibility.Hidden;
                        LabelMaster.Visibility = Visibility.Visible;
                        PathMaster.Visibility = Visibility.Visible;
                        // Collapsed, unlike the Hidden used for the diagram paths, removes the
                        // caption from the layout and gives up its space.
                        LabelSubComp.Visibility = Visibility.Collapsed;
                        break;
                    }
                case 4:
                    {
                        // Layouts 3, 4, 5, 8 and 9 all set the same visibility and differ only in
                        // the LabelConfig item.
                        global::Language.LanguageManager.SetElementStyle(LabelConfig, langpack.GetItem("07", "090104"));
                        LabelMaster1.Visibility = Visibility.Hidden;
                        PathMaster1.Visibility = Visibility.Hidden;
                        LabelAux1.Visibility = Visibility.Hidden;
                        PathAux1.Visibility = Visibility.Hidden;
                        LabelMaster.Visibility = Visibility.Visible;
                        PathMaster.Visibility = Visibility.Visible;
                        LabelSubComp.Visibility = Visibility.Collapsed;
                        break;
                    }
                case 5:
                    {
                        global::Language.LanguageManager.SetElementStyle(LabelConfig, langpack.GetItem("07", "090105"));
                        LabelMaster1.Visibility = Visibility.Hidden;
                        PathMaster1.Visibility = Visibility.Hidden;
                        LabelAux1.Visibility = Visibility.Hidden;
                        PathAux1.Visibility = Visibility.Hidden;
                        LabelMaster.Visibility = Visibility.Visible;
                        PathMaster.Visibility = Visibility.Visible;
                        LabelSubComp.Visibility = Visibility.Collapsed;
                        break;
                    }
                case 6:
                    {
                        // Layout 6 uses the same diagram group as layout 1 but collapses the sub
                        // caption.
                        global::Language.LanguageManager.SetElementStyle(LabelConfig,  langpack.GetItem("07", "090106"));
                        LabelMaster1.Visibility = Visibility.Visible;
                        PathMaster1.Visibility = Visibility.Visible;
                        LabelAux1.Visibility = Visibility.Visible;
                        PathAux1.Visibility = Visibility.Visible;
                        LabelMaster.Visibility = Visibility.Hidden;
                        PathMaster.Visibility = Visibility.Hidden;
                        LabelSubComp.Visibility = Visibility.Collapsed;
                        break;                    
                    }
                case 7:
                    {
                        // Layout 7 sets the same visibility as layout 6; only the LabelConfig item
                        // differs.
                        global::Language.LanguageManager.SetElementStyle(LabelConfig, langpack.GetItem("07", "090107"));
                        LabelMaster1.Visibility = Visibility.Visible;
                        PathMaster1.Visibility = Visibility.Visible; 
                        LabelAux1.Visibility = Visibility.Visible;
                        PathAux1.Visibility = Visibility.Visible;
                        LabelMaster.Visibility = Visibility.Hidden;
                        PathMaster.Visibility = Visibility.Hidden;
                        LabelSubComp.Visibility = Visibility.Collapsed;
                        break;
                    }
                case 8:
                    {
                        global::Language.LanguageManager.SetElementStyle(LabelConfig, langpack.GetItem("07", "090108"));
                        LabelMaster1.Visibility = Visibility.Hidden;
                        PathMaster1.Visibility = Visibility.Hidden;
                        LabelAux1.Visibility = Visibility.Hidden;
                        PathAux1.Visibility = Visibility.Hidden;
                        LabelMaster.Visibility = Visibility.Visible;
                        PathMaster.Visibility = Visibility.Visible;
                        LabelSubComp.Visibility = Visibility.Collapsed;
                        break;
                    }
                case 9:
                    {
                        // Last case; because a layout value above 9 matches no case, the elements
                        // keep whatever visibility the previous call set.
                        global::Language.LanguageManager.SetElementStyle(LabelConfig, langpack.GetItem("07", "090109"));
                        LabelMaster1.Visibility = Visibility.Hidden;
                        PathMaster1.Visibility = Visibility.Hidden;
                        LabelAux1.Visibility = Visibility.Hidden;
                        PathAux1.Visibility = Visibility.Hidden;
                        LabelMaster.Visibility = Visibility.Visible;
                        PathMaster.Visibility = Visibility.Visible;
                        LabelSubComp.Visibility = Visibility.Collapsed;
                        break;                    
                    }
            }
        }

    }
}
