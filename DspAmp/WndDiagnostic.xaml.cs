/*
 * Assembles a diagnostic text report for the amplifier from the DeviceConfiguration snapshot and
 * from live device queries, and shows it in txtReport. The same window can save that text
 * encrypted, load it back, dump flash or EEPROM ranges, and read or write single DSP registers.
 * Each *Report method returns one section string that opens with a dotted banner.
 * Diagnostics_Click joins the sections whose check boxes are ticked and then the mixer section,
 * while GetDiagnostics joins every section except the mixers and writes the encrypted result to
 * the desktop. The VEEPROM, serial-number and mixer parts call Message functions on the device
 * each time they run; the other sections read only devcon.
 */
namespace DspAmp
{
    using DeviceConfigurationCtrl;
    using Language;
    using System;
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;

    public partial class WndDiagnostic : Window
    {
        /// <summary>
        /// Configuration snapshot, set in the constructor, that GeneralReport, IOReport, EqReport,
        /// XoReport, DlReport, DeReport and the source check in MixersReport read.
        /// </summary>
        DeviceConfiguration devcon = null;
        /// <summary>
        /// Used only in the constructor to style the Close and Save buttons.
        /// </summary>
        LanguagePack langpack = null;

        public WndDiagnostic(DeviceConfiguration dc, LanguagePack lp)
        {
            // Both references are stored before anything uses them. A null lp throws as soon as
            // the styling calls dereference it.
            devcon = dc;
            langpack = lp;

            // InitializeComponent creates btnClose and btnSave, so the styling calls must come
            // after it.
            InitializeComponent();

            // Each button is given the style from its own language-pack entry; both keys sit in
            // the same group.
            LanguageManager.SetElementStyle(btnClose, langpack.GetItem("99", "9901"));
            LanguageManager.SetElementStyle(btnSave, langpack.GetItem("99", "9906"));
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing discards the displayed text unless it was saved first.
            this.Close();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Now is captured once so all six name fields come from the same instant. Reading Now
            // separately for each field could mix values across a rollover, for example minutes
            // read as 30 and seconds read as 00 just after 09:30:59.
            System.DateTime now = System.DateTime.Now;
            // Builds a name like "240315093012.dgn" (yy MM dd HH mm ss) for 15 Mar 2024 09:30:12,
            // relative to the current working directory. Two saves within the same second
            // overwrite each other. The text is encrypted like the files GetDiagnostics writes.
            string file = ".\\" + now.ToString("yy") + now.ToString("MM") + now.ToString("dd") + now.ToString("HH") + now.ToString("mm") + now.ToString("ss") + ".dgn";
            // Saves whatever txtReport currently shows, which may be a flash dump, a DSP result or
            // an error message rather than a diagnostic report.
            System.IO.File.WriteAllText(file, Cryptography.Crypto.Encrypt(txtReport.Text));
        }

        /// <summary>
        /// Lets the user pick a .dgn file and shows its decrypted text in txtReport.
        /// </summary>
        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = "APbit setup files (*.dgn)|*.dgn";
            openFileDialog1.FilterIndex = 0;
            // RestoreDirectory puts the process working directory back after browsing, so the Save
            // button's relative ".\\" target does not move to the folder the user browsed.
            openFileDialog1.RestoreDirectory = true;
            // If the dialog is cancelled, txtReport is left unchanged.
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                string file = System.IO.File.ReadAllText(filename);
                // Loaded files are passed through Crypto.Decrypt, so this matches files written by
                // GetDiagnostics and by the Save button, which encrypt them. A file that was not
                // written encrypted shows the error in place of the report.
                try
                {
                    string clearFile = Cryptography.Crypto.Decrypt(file);
                    txtReport.Text = clearFile;
                }
                catch (Exception ex)
                {
                    txtReport.Text = ex.Message;
                }
            }
        }

        /// <summary>
        /// Queries the device once for each VEEPROM index from 0 to 22, making 23 calls. For each
        /// index it prints the size, both address ranges and the pointer in hex, then which range
        /// holds the pointer.
        /// </summary>
        private string VeepromReport()
        {
            int i;
            string report = "........................................\nVEEPROM REPORT\n........................................\n\n";

            uint rgn1_addr, rgn1_last, rgn2_addr, rgn2_last, pointer;
            byte size;
            int region;
            for (i = 0; i < 23; i++)
            {
                Message.MsgMemoryReport((byte)i, out rgn1_addr, out rgn1_last, out rgn2_addr, out rgn2_last, out size, out pointer);
                report += ">>> VEEPROM " + i.ToString() + " [size = "+size.ToString()+"]\n";
                report += "RGN1_ADDR = " + rgn1_addr.ToString("X") + "\n";
                report += "RGN1_LAST_ADDR = " + rgn1_last.ToString("X") + "\n";
                report += "RGN2_ADDR = " + rgn2_addr.ToString("X") + "\n";
                report += "RGN2_LAST_ADDR = " + rgn2_last.ToString("X") + "\n";
                report += "POINTER = " + pointer.ToString("X") + "\n";
                
                // Both bounds are inclusive, and region 1 is tested first, so a pointer inside
                // overlapping ranges counts as 1. Example: RGN1 1000..1FFF and RGN2 2000..2FFF
                // with POINTER 2000 gives 2, and POINTER 3000 gives 0.
                if ((rgn1_addr <= pointer) && (pointer <= rgn1_last))
                {
                    region = 1;
                }
                else if ((rgn2_addr <= pointer) && (pointer <= rgn2_last))
                {
                    region = 2;
                }
                else
                {
                    region = 0;
                }

                report += "--> SELECTED REGION = " + region.ToString() + "\n";

                report += "\n";
            }

            return report;
        }

        /// <summary>
        /// The first index of ChannelEq is the preset, with 0 printed as A and 1 as B. The second
        /// index is the output channel, shown 1-based. Each channel line carries EQLinkLR and is
        /// followed by one line per filter.
        /// </summary>
        private string EqReport()
        {
            int ch, f;
            string report;
            report = "........................................\nEQ REPORT\n........................................\n";

            report += "\nPRESET A\n\n";
            for (ch = 0; ch < DeviceConfiguration.NUM_OUTPUTS; ch++)
            {
                report += "   ch " + (ch + 1) + ", " + devcon.ChannelEq[0, ch].EQLinkLR.ToString() + "\n";
                for (f = 0; f < EQSettings.NUM_FILTERS; f++)
                {
                    // Prints the filter Type as text, then the raw P1, P2 and P3 values in hex.
                    report += "      " + devcon.ChannelEq[0, ch].Filters[f].Type + ", " + devcon.ChannelEq[0, ch].Filters[f].P1.ToString("X") + ", " + devcon.ChannelEq[0, ch].Filters[f].P2.ToString("X") + ", " + devcon.ChannelEq[0, ch].Filters[f].P3.ToString("X") + "\n";
                }
                report += "\n";
            }

            report += "\nPRESET B\n\n";
            // Same layout as preset A, using preset index 1.
            for (ch = 0; ch < DeviceConfiguration.NUM_OUTPUTS; ch++)
            {
                report += "   ch " + (ch + 1) + ", " + devcon.ChannelEq[1, ch].EQLinkLR.ToString() + "\n";
                for (f = 0; f < EQSettings.NUM_FILTERS; f++)
                {
                    report += "      " + devcon.ChannelEq[1, ch].Filters[f].Type + ", " + devcon.ChannelEq[1, ch].Filters[f].P1.ToString("X") + ", " + devcon.ChannelEq[1, ch].Filters[f].P2.ToString("X") + ", " + devcon.ChannelEq[1, ch].Filters[f].P3.ToString("X") + "\n";
                }
                report += "\n";
            }

            return report;
        }

        /// <summary>
        /// Prints FlattenerStatus once at the top. Then, for each DEEQ curve, it prints a table of
        /// per-point values followed by the synthesis filter parameters.
        /// </summary>
        private string DeReport()
        {
            int ch, f;
            string report;
            report = "........................................\nDEEQ REPORT\n........................................\n\n";

            report += "STATUS = " + devcon.FlattenerStatus.ToString() + "\n\n";

            for (ch = 0; ch < DeviceConfiguration.NUM_DEEQ_CURVES; ch++)
            {
                report += "FRONT " + (ch + 1).ToString() + "\n\n";
                report += "   Frequency   Analysis   Synthesis\n";
                for (f = 0; f < DESettings.NUM_POINTS; f++)
                {
                    // Fc is indexed only by point, so every curve shares the same frequency
                    // column. F0 prints each value with no decimals, so 31.7 appears as 32.
                    report += "   " + DESettings.Fc[f].ToString("F0") + ", " + devcon.FrontDeeq[ch].Analysis[f].ToString("F0") + ", " + devcon.FrontDeeq[ch].Synthesis[f].ToString("F0") + "\n";
                }
                report += "\n";
                report += "   Filters params\n";
                report += "   Fc   GdB\n";
                for (f = 0; f < DESettings.NUM_FILTERS; f++)
                {
                    double fc, gdB;
                    // GetSynthParams fills fc and gdB for filter f of this curve. Both use the
                    // default ToString, so unlike the table above they keep their decimals.
                    devcon.FrontDeeq[ch].GetSynthParams(f, out fc, out gdB);
                    report += "      " + devcon.FrontDeeq[ch].Filters[f].Type + ", " + fc.ToString() + ", " + gdB.ToString() + "\n";
                }
                report += "\n";
            }

            return report;
        }

        /// <summary>
        /// For each preset and output, prints one line of crossover settings, then the low-pass and
        /// high-pass parameter arrays in hex.
        /// </summary>
        private string XoReport()
        {
            int ch;
            string report;
            report = "........................................\nXO REPORT\n........................................\n";

            report += "\nPRESET A\n\n";
            for (ch = 0; ch < DeviceConfiguration.NUM_OUTPUTS; ch++)
            {
                report += "   ch " + (ch + 1) + ", " + devcon.ChannelXo[0, ch].FilterType + ", " + devcon.ChannelXo[0, ch].FilterModel + ", " + devcon.ChannelXo[0, ch].LpFr + ", " + devcon.ChannelXo[0, ch].LpSl + ", " + devcon.ChannelXo[0, ch].HpFr + ", " + devcon.ChannelXo[0, ch].HpSl + ", " + devcon.ChannelXo[0, ch].InvertPhase + ", " + devcon.ChannelXo[0, ch].XOLinkLR + "\n";
                // Indexes 0 to 5 of LpParams and HpParams are read directly, so each array must
                // hold at least six elements.
                report += "   lp " + devcon.ChannelXo[0, ch].LpParams[0].ToString("X") + ", " + devcon.ChannelXo[0, ch].LpParams[1].ToString("X") + ", " + devcon.ChannelXo[0, ch].LpParams[2].ToString("X") + ", " + devcon.ChannelXo[0, ch].LpParams[3].ToString("X") + ", " + devcon.ChannelXo[0, ch].LpParams[4].ToString("X") + ", " + devcon.ChannelXo[0, ch].LpParams[5].ToString("X") + "\n";
                report += "   hp " + devcon.ChannelXo[0, ch].HpParams[0].ToString("X") + ", " + devcon.ChannelXo[0, ch].HpParams[1].ToString("X") + ", " + devcon.ChannelXo[0, ch].HpParams[2].ToString("X") + ", " + devcon.ChannelXo[0, ch].HpParams[3].ToString("X") + ", " + devcon.ChannelXo[0, ch].HpParams[4].ToString("X") + ", " + devcon.ChannelXo[0, ch].HpParams[5].ToString("X") + "\n";
                report += "\n";
            }

            report += "\nPRESET B\n\n";
            // Same layout as preset A, using preset index 1.
            for (ch = 0; ch < DeviceConfiguration.NUM_OUTPUTS; ch++)
            {
                report += "   ch " + (ch + 1) + ", " + devcon.ChannelXo[1, ch].FilterType + ", " + devcon.ChannelXo[1, ch].FilterModel + ", " + devcon.ChannelXo[1, ch].LpFr + ", " + devcon.ChannelXo[1, ch].LpSl + ", " + devcon.ChannelXo[1, ch].HpFr + ", " + devcon.ChannelXo[1, ch].HpSl + ", " + devcon.ChannelXo[1, ch].InvertPhase + ", " + devcon.ChannelXo[1, ch].XOLinkLR + "\n";
                report += "   lp " + devcon.ChannelXo[1, ch].LpParams[0].ToString("X") + ", " + devcon.ChannelXo[1, ch].LpParams[1].ToString("X") + ", " + devcon.ChannelXo[1, ch].LpParams[2].ToString("X") + ", " + devcon.ChannelXo[1, ch].LpParams[3].ToString("X") + ", " + devcon.ChannelXo[1, ch].LpParams[4].ToString("X") + ", " + devcon.ChannelXo[1, ch].LpParams[5].ToString("X") + "\n";
                report += "   hp " + devcon.ChannelXo[1, ch].HpParams[0].ToString("X") + ", " + devcon.ChannelXo[1, ch].HpParams[1].ToString("X") + ", " + devcon.ChannelXo[1, ch].HpParams[2].ToString("X") + ", " + devcon.ChannelXo[1, ch].HpParams[3].ToString("X") + ", " + devcon.ChannelXo[1, ch].HpParams[4].ToString("X") + ", " + devcon.ChannelXo[1, ch].HpParams[5].ToString("X") + "\n";
                report += "\n";
            }

            return report;
        }

        /// <summary>
        /// For each preset and output, prints AbsoluteDelay, RelativeDelay and FineDelaySettings as
        /// default text, with Delay in hex.
        /// </summary>
        private string DlReport()
        {
            int ch;
            string report;
            report = "........................................\nDL REPORT\n........................................\n";

            report += "\nPRESET A\n\n";
            for (ch = 0; ch < DeviceConfiguration.NUM_OUTPUTS; ch++)
            {
                report += "   ch " + (ch + 1) + ", " + devcon.ChannelDl[0, ch].AbsoluteDelay + ", " + devcon.ChannelDl[0, ch].RelativeDelay + ", " + devcon.ChannelDl[0, ch].FineDelaySettings + ", " + devcon.ChannelDl[0, ch].Delay.ToString("X") + "\n";
            }

            report += "\nPRESET B\n\n";
            for (ch = 0; ch < DeviceConfiguration.NUM_OUTPUTS; ch++)
            {
                report += "   ch " + (ch + 1) + ", " + devcon.ChannelDl[1, ch].AbsoluteDelay + ", " + devcon.ChannelDl[1, ch].RelativeDelay + ", " + devcon.ChannelDl[1, ch].FineDelaySettings + ", " + devcon.ChannelDl[1, ch].Delay.ToString("X") + "\n";
            }

            return report;
        }

        /// <summary>
        /// Lists each input's index and type. It then lists the outputs, with AuxInputEnable in the
        /// OUT header and twelve fields per output line.
        /// </summary>
        private string IOReport()
        {
            int ch;
            string report;
            report = "........................................\nIO REPORT\n........................................\n";

            report += "\nIN\n\n";
            for (ch = 0; ch < DeviceConfiguration.NUM_INPUTS; ch++)
            {
                report += "   " + devcon.DeviceIO.InChannels[ch].ChannelIndex + ", " + devcon.DeviceIO.InChannels[ch].ChannelType + "\n";
            }

            // AuxInputEnable is printed once for the whole block, not per channel.
            report += "\nOUT (" + devcon.DeviceIO.AuxInputEnable + ")\n\n";
            for (ch = 0; ch < DeviceConfiguration.NUM_OUTPUTS; ch++)
            {
                report += "   " + devcon.DeviceIO.OutChannels[ch].ChannelIndex + ", " + devcon.DeviceIO.OutChannels[ch].ChannelType + ", " + devcon.DeviceIO.OutChannels[ch].LoudspeakerType + ", " + devcon.DeviceIO.OutChannels[ch].CanBridge + ", " + devcon.DeviceIO.OutChannels[ch].Bridged + ", " + devcon.DeviceIO.OutChannels[ch].SubOnly + ", " + devcon.DeviceIO.OutChannels[ch].Preout + ", " + devcon.DeviceIO.OutChannels[ch].External + ", " + devcon.DeviceIO.OutChannels[ch].Enabled + ", " + devcon.DeviceIO.OutChannels[ch].HigherBandChannelIndex + ", " + devcon.DeviceIO.OutChannels[ch].LowerBandChannelIndex + ", " + devcon.DeviceIO.OutChannels[ch].LeftRightChannelIndex + "\n";
            }

            return report;
        }

        /// <summary>
        /// Reads the serial number live from the device, then prints devcon settings one per line,
        /// each prefixed by a short tag.
        /// </summary>
        private string GeneralReport()
        {
            string report;
            report = "........................................\nGENERAL REPORT\n........................................\n";

            report += "S/N ";
            byte[] serialn = null;
            // If serialn stays null, the line reads just "S/N " with nothing after it. Otherwise
            // the bytes are decoded as UTF-8.
            Message.MsgReadSerialNumber(out serialn);
            if(serialn != null) report += System.Text.Encoding.UTF8.GetString(serialn);
            report += "\n";

            report += "model " + devcon.DeviceModel + "\n";
            report += "chn " + devcon.Channel + "\n";
            report += "prs " + devcon.Preset + "\n";
            report += "src " + devcon.Source + "\n";
            report += "wrk " + devcon.WorkingMode + "\n";
            report += "lim " + devcon.BassBoostStatus + "\n";
            report += "mst " + devcon.MasterVolume + "\n";
            report += "sub " + devcon.SubwooferVolume + "\n";

            // Columns 0 to 8 are read for each preset, so Level needs at least nine columns.
            // Sensitivity is read for six entries, and EqBypass, Solo and Mute for nine each.
            report += "lvl_A " + devcon.Level[0, 0].ToString() + ", " + devcon.Level[0, 1].ToString() + ", " + devcon.Level[0, 2].ToString() + ", " + devcon.Level[0, 3].ToString() + ", " + devcon.Level[0, 4].ToString() + ", " + devcon.Level[0, 5].ToString() + ", " + devcon.Level[0, 6].ToString() + ", " + devcon.Level[0, 7].ToString() + ", " + devcon.Level[0, 8].ToString() + "\n";
            report += "lvl_B " + devcon.Level[1, 0].ToString() + ", " + devcon.Level[1, 1].ToString() + ", " + devcon.Level[1, 2].ToString() + ", " + devcon.Level[1, 3].ToString() + ", " + devcon.Level[1, 4].ToString() + ", " + devcon.Level[1, 5].ToString() + ", " + devcon.Level[1, 6].ToString() + ", " + devcon.Level[1, 7].ToString() + ", " + devcon.Level[1, 8].ToString() + "\n";
            report += "sns " + devcon.Sensitivity[0].ToString() + ", " + devcon.Sensitivity[1].ToString() + ", " + devcon.Sensitivity[2].ToString() + ", " + devcon.Sensitivity[3].ToString() + ", " + devcon.Sensitivity[4].ToString() + ", " + devcon.Sensitivity[5].ToString() + "\n";

            report += "enc " + devcon.EncoderPosition + "\n";
            report += "eqbyp " + devcon.EqBypass[0] + ", " + devcon.EqBypass[1] + ", " + devcon.EqBypass[2] + ", " + devcon.EqBypass[3] + ", " + devcon.EqBypass[4] + ", " + devcon.EqBypass[5] + ", " + devcon.EqBypass[6] + ", " + devcon.EqBypass[7] + ", " + devcon.EqBypass[8] + "\n";
            report += "solo " + devcon.Solo[0] + ", " + devcon.Solo[1] + ", " + devcon.Solo[2] + ", " + devcon.Solo[3] + ", " + devcon.Solo[4] + ", " + devcon.Solo[5] + ", " + devcon.Solo[6] + ", " + devcon.Solo[7] + ", " + devcon.Solo[8] + "\n";
            report += "mute " + devcon.Mute[0] + ", " + devcon.Mute[1] + ", " + devcon.Mute[2] + ", " + devcon.Mute[3] + ", " + devcon.Mute[4] + ", " + devcon.Mute[5] + ", " + devcon.Mute[6] + ", " + devcon.Mute[7] + ", " + devcon.Mute[8] + "\n";
            report += "rem " + devcon.rem_in_enable + "\n";
            report += "spk " + devcon.spk_in_enable + "\n";
            report += "sig " + devcon.sig_in_enable + "\n";
            report += "opt " + devcon.opt_in_enable + "\n";
            report += "opt/aux " + devcon.opt_in_drive_aux + "\n";
            // Entries 0, 1 and 2 of preferential_presets are printed under the tags prs.mst,
            // prs.opt and prs.aux.
            report += "prs.mst " + devcon.preferential_presets[0] + "\n";
            report += "prs.opt " + devcon.preferential_presets[1] + "\n";
            report += "prs.aux " + devcon.preferential_presets[2] + "\n";

            return report;
        }

        /// <summary>
        /// Reads the mixer gains live from the DSP, but only when devcon.Source is 0 or 2. Any
        /// other source prints "not available".
        /// </summary>
        private string MixersReport()
        {
            string report;
            report = "........................................\nMIXERS REPORT\n........................................\n";

            if (devcon.Source == 0 || devcon.Source == 2)
            {
                report += "Fronts mixer\n";
                // Fronts block: 8 rows of 6 consecutive registers, 48 reads from 0xF0C00056
                // through 0xF0C00085. reg advances after every read, so each row continues where
                // the previous one ended.
                uint reg = 0xF0C00056;
                int status;
                uint response_data;

                for (int mx=0; mx<8; mx++)
                {
                    for (int g = 0; g < 6; g++)
                    {
                        status = 0;
                        response_data = 0;
                        Message.MsgDspRead(reg, out status, out response_data);
                        reg++;
                        // Each 32-bit word is converted with Utils.UInt2Float_32(3, 29, ...),
                        // which suggests a fixed-point layout of 3 integer bits and 29 fractional
                        // bits. A failed read prints its status in parentheses instead.
                        report +=  (status == 0 ? Utils.UInt2Float_32(3, 29, response_data).ToString() : "(" + status + ")") + " ";
                    }
                    report += "\n";
                }

                report += "\n";
                report += "Channels mixer\n";

                // The channels block restarts at 0xF0C00003: 9 rows of 8, 72 reads through
                // 0xF0C0004A. This ends below the start of the fronts block, so the two blocks do
                // not overlap.
                reg = 0xF0C00003;
                for (int mx=0; mx<9; mx++)
                {
                    for (int g = 0; g < 8; g++)
                    {
                        status = 0;
                        response_data = 0;
                        Message.MsgDspRead(reg, out status, out response_data);
                        reg++;
                        // Same per-value rule as the fronts block: the converted value when status
                        // is 0, otherwise the status in parentheses, with values separated by
                        // spaces.
                        report +=  (status == 0 ? Utils.UInt2Float_32(3, 29, response_data).ToString() : "(" + status + ")") + " ";
                    }
                    report += "\n";
                }
            }
            else
            {
                report += "not available\n";
            }
            report += "\n";

            return report;
        }

        /// <summary>
        /// Replaces any earlier text with a header stamped in the "G" date format. It then appends
        /// sections in a fixed order, each preceded by a blank line, for every ticked box.
        /// </summary>
        private void Diagnostics_Click(object sender, RoutedEventArgs e)
        {
            txtReport.Text = "*** DIAGNOSTIC REPORT " + System.DateTime.Now.ToString("G") + " ***\n";

            // IsChecked is nullable, and comparing it with true treats an indeterminate box as
            // unticked.
            if (CheckVeeprom.IsChecked == true)
            {
                txtReport.Text += "\n";
                txtReport.Text += VeepromReport();
            }
            if (CheckGeneral.IsChecked == true)
            {
                txtReport.Text += "\n";
                txtReport.Text += GeneralReport();
            }
            if (CheckIo.IsChecked == true)
            {
                txtReport.Text += "\n";
                txtReport.Text += IOReport();
            }
            if (CheckEq.IsChecked == true)
            {
                txtReport.Text += "\n";
                txtReport.Text += EqReport();
            }
            if (CheckXo.IsChecked == true)
            {
                txtReport.Text += "\n";
                txtReport.Text += XoReport();
            }
            if (CheckDl.IsChecked == true)
            {
                txtReport.Text += "\n";
                txtReport.Text += DlReport();
            }
            if (CheckDeeq.IsChecked == true)
            {
                txtReport.Text += "\n";
                txtReport.Text += DeReport();
            }
            // The mixer section is appended whatever the check boxes say.
            txtReport.Text += "\n";
            txtReport.Text += MixersReport();
        }

        /// <summary>
        /// Builds the full report without consulting any check box, with every section except the
        /// mixers. It encrypts the report, writes it to the user's desktop and returns the full
        /// path of the file.
        /// </summary>
        public string GetDiagnostics()
        {
            string diagnostic_report;

            //MAKE REPORT

            diagnostic_report = "*** DIAGNOSTIC REPORT " + System.DateTime.Now.ToString("G") + " ***\n";

            diagnostic_report += "\n";
            // Uses the same section order as Diagnostics_Click.
            diagnostic_report += VeepromReport();
            diagnostic_report += "\n";
            diagnostic_report += GeneralReport();
            diagnostic_report += "\n";
            diagnostic_report += IOReport();
            diagnostic_report += "\n";
            diagnostic_report += EqReport();
            diagnostic_report += "\n";
            diagnostic_report += XoReport();
            diagnostic_report += "\n";
            diagnostic_report += DlReport();
            diagnostic_report += "\n";
            diagnostic_report += DeReport();

            //SAVE REPORT

            System.DateTime now = System.DateTime.Now;
            // Uses the same yyMMddHHmmss name as the Save button, built from one captured time,
            // but in the desktop folder. An existing file with that name is overwritten.
            string file = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\" + now.ToString("yy") + now.ToString("MM") + now.ToString("dd") + now.ToString("HH") + now.ToString("mm") + now.ToString("ss") + ".dgn";
            string encodedFile = Cryptography.Crypto.Encrypt(diagnostic_report);
            // File and encryption exceptions are not caught here and pass to the caller.
            System.IO.File.WriteAllText(file, encodedFile);

            return file;
        }

        /// <summary>
        /// Reads an inclusive byte range from flash through MsgFlashDump and prints each byte as
        /// 0xNN, separated by spaces.
        /// </summary>
        private void DumpFlash_Click(object sender, RoutedEventArgs e)
        {
            txtReport.Text = "*** FLASH DUMP " + System.DateTime.Now.ToString("G") + " ***\n";
            txtReport.Text += "\n";

            UInt32 addr, last;
            byte[] data;

            try
            {
                // Only the "0x" prefix is stripped; Convert.ToUInt32 with base 16 parses the rest.
                // Bad text, an overflow, an end below the start or a device error is shown in
                // place of the report, and the method returns.
                addr = Convert.ToUInt32(Addr1.Text.Replace("0x", String.Empty), 16);
                last = Convert.ToUInt32(Addr2.Text.Replace("0x", String.Empty), 16);
                if (last < addr)
                    throw new ArgumentOutOfRangeException("Addr2");
                Message.MsgFlashDump(addr, last, out data);
            }
            catch (Exception ex)
            {
                txtReport.Text = ex.Message;
                return;
            }

            int f;
            // Prints last - addr bytes followed by one more, so the range is inclusive. For
            // example, 0x10..0x13 prints 4 bytes. last is not below addr here.
            for (f = 0; f < (last - addr); f++)
            {
                // Starts a blank line before a byte when it and the following byte are both zero.
                // Example: 01 00 00 02 prints "0x01 ", a break, then "0x00 0x00 0x02". A long zero
                // run gets a break before each zero except the last.
                if (data[f] == 0x00 && data[f + 1] == 0x00)
                {
                    txtReport.Text += "\n\n";
                }
                txtReport.Text += "0x" + data[f].ToString("X2");
                txtReport.Text += " ";
            }
            // After the loop, f equals last - addr, which indexes the final byte. That byte is
            // printed with no trailing space and without the zero check.
            txtReport.Text += "0x" + data[f].ToString("X2");
        }

        /// <summary>
        /// Same parse, range check and print pattern as the flash dump, applied to EEPROM, with no
        /// blank-line breaks.
        /// </summary>
        private void DumpEeprom_Click(object sender, RoutedEventArgs e)
        {
            txtReport.Text = "*** EEPROM DUMP " + System.DateTime.Now.ToString("G") + " ***\n";
            txtReport.Text += "\n";

            UInt16 addr, last;
            byte[] data;

            try
            {
                // EEPROM addresses are 16-bit. A value above 0xFFFF, or an end below the start,
                // is shown as an error instead of the dump.
                addr = Convert.ToUInt16(Addr1.Text.Replace("0x", String.Empty), 16);
                last = Convert.ToUInt16(Addr2.Text.Replace("0x", String.Empty), 16);
                if (last < addr)
                    throw new ArgumentOutOfRangeException("Addr2");
                // Any exception thrown by the device call is shown the same way as a parse error.
                Message.MsgEepromDump(addr, last, out data);
            }
            catch (Exception ex)
            {
                txtReport.Text = ex.Message;
                return;
            }

            int f;

            // last is not below addr here, so the count is never negative.
            for (f = 0; f < (last - addr); f++)
            {
                txtReport.Text += "0x" + data[f].ToString("X2");
                txtReport.Text += " ";
            }
            // Prints the final byte at index last - addr without a trailing space.
            txtReport.Text += "0x" + data[f].ToString("X2");
        }

        /// <summary>
        /// Reads one DSP word at a hex address and prints the status with the value. A non-zero
        /// status is still shown together with the returned data.
        /// </summary>
        private void ReadDsp_Click(object sender, RoutedEventArgs e)
        {
            txtReport.Text = "*** DSP READ " + System.DateTime.Now.ToString("G") + " ***\n";
            txtReport.Text += "\n";

            int status;
            UInt32 addr, data;

            try
            {
                addr = Convert.ToUInt32(DspReadAddr.Text.Replace("0x", String.Empty), 16);
                Message.MsgDspRead(addr, out status, out data);
            }
            catch (Exception ex)
            {
                txtReport.Text = ex.Message;
                return;
            }

            // X2 pads to at least two hex digits but keeps every digit of larger values, so 5
            // prints 05 and 0x1234 prints 1234.
            txtReport.Text += "(" + status.ToString() + ") data = 0x" + data.ToString("X2") + "\n";
        }

        /// <summary>
        /// Parses a hex address and a hex data word, writes the word to the DSP and prints the
        /// returned status. A parse or device exception shows its message instead.
        /// </summary>
        private void WriteDsp_Click(object sender, RoutedEventArgs e)
        {
            txtReport.Text = "*** DSP WRITE " + System.DateTime.Now.ToString("G") + " ***\n";
            txtReport.Text += "\n";

            int status;
            UInt32 addr, data;

            try
            {
                addr = Convert.ToUInt32(DspWriteAddr.Text.Replace("0x", String.Empty), 16);
                data = Convert.ToUInt32(DspWriteData.Text.Replace("0x", String.Empty), 16);
                Message.MsgDspWrite(addr, data, out status);
            }
            catch (Exception ex)
            {
                txtReport.Text = ex.Message;
                return;
            }

            // A non-zero status is still reported as "write executed", with the status in
            // parentheses.
            txtReport.Text += "write executed (" + status.ToString() + ")\n";
        }
    }
}
