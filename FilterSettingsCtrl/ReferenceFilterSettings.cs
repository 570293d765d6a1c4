using System;

namespace FilterSettingsCtrl
{
    /// <summary>
    /// The default crossover of an output role, and the crossover words the device receives.
    /// This file uses no WPF type, so the main window and the tests can call it without loading
    /// the panel.
    ///
    /// Codes: FilterType 0 off, 1 low-pass, 2 high-pass, 3 band-pass; FilterModel 0
    /// Linkwitz-Riley, 1 Butterworth (as DrawingBoard draws them). LpFc/HpFc are indexes into
    /// Frequencies (FilterSettings.filter_frequencies); a negative index means that side has no
    /// cutoff. LpSl/HpSl are slope steps: the Butterworth order is step + 1 (6 dB/octave per
    /// order) and a Linkwitz-Riley filter is that Butterworth filter twice (12 dB/octave per step).
    /// </summary>
    public class ReferenceFilterSettings
    {
        public const int FILTER_OFF = 0;
        public const int FILTER_LP = 1;
        public const int FILTER_HP = 2;
        public const int FILTER_BP = 3;

        public const int MODEL_LINKWITZ_RILEY = 0;
        public const int MODEL_BUTTERWORTH = 1;

        // Both models reach 48 dB/octave: Butterworth order 8, Linkwitz-Riley 2 x order 4.
        public const int MAX_SLOPE_BUTTERWORTH = 7;
        public const int MAX_SLOPE_LINKWITZ_RILEY = 3;

        public const double SAMPLE_RATE = 48000.0;

        /// <summary>
        /// Cutoff frequencies in Hz by index: 1/12 octave steps from 20 Hz (index 0) to 20480 Hz
        /// (index 120). 121 entries, so an index travels as a signed byte.
        /// </summary>
        public static readonly double[] Frequencies = CreateFrequencies();

        // Defaults: 80 Hz (sub / full range), 320 Hz (woofer-mid), 3225 Hz (to the tweeter).
        internal const int FC_SUBWOOFER = 24;
        internal const int FC_LOW_MID = 48;
        internal const int FC_MID_HIGH = 88;

        public int FilterType;
        public int FilterModel;
        public int LpFc;
        public int LpSl;
        public int HpFc;
        public int HpSl;

        /// <summary>
        /// The default crossover of an output. channelType is the role code (0x80 subwoofer;
        /// otherwise the low three bits name the band: 0 the whole side, 1 mid, 2 mid and high,
        /// 3 high, 4 low). highest_band is 1 for a low band whose next band up is the tweeter (or
        /// that has none), 0 when a mid sits above it. A loudspeakerType with a passive crossover
        /// (0x10) that includes the tweeter (0x04) needs no low-pass. linkwitzRiley picks the model;
        /// both give 24 dB/octave.
        /// </summary>
        public ReferenceFilterSettings(int highest_band, byte channelType, byte loudspeakerType, bool linkwitzRiley)
        {
            FilterModel = linkwitzRiley ? MODEL_LINKWITZ_RILEY : MODEL_BUTTERWORTH;
            LpSl = linkwitzRiley ? 1 : 3;
            HpSl = LpSl;
            LpFc = -1;
            HpFc = -1;

            bool passive_to_top = (loudspeakerType & 0x10) != 0 && (loudspeakerType & 0x04) != 0;
            int band = channelType & 0x07;

            if (channelType == 0x00 || channelType == 0xFF)
                FilterType = FILTER_OFF;
            else if ((channelType & 0x80) != 0)
            {
                FilterType = FILTER_LP;
                LpFc = FC_SUBWOOFER;
            }
            else if (band == 3)
            {
                FilterType = FILTER_HP;
                HpFc = FC_MID_HIGH;
            }
            else if (band == 1 && !passive_to_top)
            {
                FilterType = FILTER_BP;
                HpFc = FC_LOW_MID;
                LpFc = FC_MID_HIGH;
            }
            else if (band == 1 || band == 2)
            {
                FilterType = FILTER_HP;
                HpFc = FC_LOW_MID;
            }
            else if (band == 4 && !passive_to_top)
            {
                FilterType = FILTER_LP;
                LpFc = highest_band == 1 ? FC_MID_HIGH : FC_LOW_MID;
            }
            else
            {
                // The whole side (front, rear, centre) or a low band that reaches the top through
                // its passive crossover: only the bass is left to the subwoofer.
                FilterType = FILTER_HP;
                HpFc = FC_SUBWOOFER;
            }
        }

        /// <summary>
        /// The six low-pass and six high-pass words of a crossover (a, b, c, a1, b1, c1 each).
        /// Each array describes up to two cascades of Butterworth sections designed by the bilinear
        /// transform at fs = 48 kHz, pre-warped to the cutoff w0 = 2*pi*fc/fs:
        ///   a, a1 = cos(w0), b, b1 = sin(w0) (device format 1.31; tan(w0/2) = b / (1 + a)),
        ///   c, c1 = control word (integer): bits 1.. the Butterworth order N (0 = the cascade
        ///           passes the signal unchanged), bit 0 set = the cascade output is inverted.
        /// Cascade 1 (a, b, c) is the Butterworth filter; cascade 2 (a1, b1, c1) repeats it for
        /// Linkwitz-Riley and is zero for Butterworth. A side that the type does not use, or whose
        /// index is negative, is zero. Phase inversion goes to the high-pass array when the
        /// high-pass side is used (as the drawn band-pass curve inverts it), else to the low-pass.
        /// </summary>
        public static void CalculateParameters(int filterType, int filterModel, int lpFc, int lpSl, int hpFc, int hpSl, bool invertPhase, out float[] lp, out float[] hp)
        {
            lp = new float[6];
            hp = new float[6];
            bool hp_used = filterType == FILTER_HP || filterType == FILTER_BP;
            if (filterType == FILTER_LP || filterType == FILTER_BP)
                FillSide(lp, filterModel, lpFc, lpSl);
            if (hp_used)
                FillSide(hp, filterModel, hpFc, hpSl);
            if (invertPhase)
            {
                if (hp_used)
                    hp[2] += 1;
                else
                    lp[2] += 1;
            }
        }

        private static void FillSide(float[] p, int model, int fc, int slope)
        {
            if (fc < 0 || fc >= Frequencies.Length)
                return;
            double w0 = 2 * Math.PI * Frequencies[fc] / SAMPLE_RATE;
            int max = model == MODEL_LINKWITZ_RILEY ? MAX_SLOPE_LINKWITZ_RILEY : MAX_SLOPE_BUTTERWORTH;
            int order = Math.Max(0, Math.Min(slope, max)) + 1;
            p[0] = (float)Math.Cos(w0);
            p[1] = (float)Math.Sin(w0);
            p[2] = order << 1;
            if (model == MODEL_LINKWITZ_RILEY)
            {
                p[3] = p[0];
                p[4] = p[1];
                p[5] = p[2];
            }
        }

        private static double[] CreateFrequencies()
        {
            double[] f = new double[121];
            for (int k = 0; k < f.Length; k++)
                f[k] = 20.0 * Math.Pow(2.0, k / 12.0);
            return f;
        }
    }
}
