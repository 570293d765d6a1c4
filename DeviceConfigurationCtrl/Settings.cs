using System;
using System.Windows;

namespace DeviceConfigurationCtrl
{
    /// <summary>
    /// Product families, numbered as DeviceConfiguration.DeviceModel.
    /// </summary>
    public enum DeviceModelType
    {
        AmpliWebAmp2_2 = 1,
        AmpliWebAmp2_4 = 2,
        AmpliWebAmp2_8 = 3
    }

    /// <summary>
    /// One biquad in device units: a type and three 32-bit parameter words.
    /// </summary>
    [Serializable]
    public class BiquadParams
    {
        public int Type;
        public uint P1;
        public uint P2;
        public uint P3;

        /// <summary>
        /// A flat section (zero words) at position i of a bank: the low shelf first (type 1), the
        /// high shelf second (type 2), peaks after (type 0), as the equalizer's fit and a device
        /// read number them.
        /// </summary>
        public static BiquadParams Flat(int i)
        {
            return new BiquadParams { Type = i < 2 ? i + 1 : 0 };
        }
    }

    /// <summary>
    /// An equalizer handle: Position.X is log10 of the frequency, Position.Y the gain in dB.
    /// PinpointType -1 unused, 0 normal, 1 left boundary, 2 right boundary.
    /// </summary>
    [Serializable]
    public class Pinpoint
    {
        // A field, so that callers can set Position.X and Position.Y in place.
        public Point Position;
        public byte Bandwidth;
        public sbyte PinpointType;

        public Pinpoint()
        {
            PinpointType = -1;
        }

        public Pinpoint(double x, double y, byte bandwidth, sbyte type)
        {
            Position = new Point(x, y);
            Bandwidth = bandwidth;
            PinpointType = type;
        }
    }

    /// <summary>
    /// Crossover of one output in one memory. LpFr/HpFr index the filter frequency table,
    /// LpSl/HpSl are slope steps, LpParams/HpParams the six fixed-point biquad words each.
    /// </summary>
    [Serializable]
    public class XOSettings
    {
        public int FilterType;
        public int FilterModel;
        public int LpFr;
        public int LpSl;
        public int HpFr;
        public int HpSl;
        public bool InvertPhase;
        // 1 linked with the L/R twin, 0 not linked, -1 no twin.
        public int XOLinkLR;
        public uint[] LpParams;
        public uint[] HpParams;

        public XOSettings()
        {
            XOLinkLR = -1;
            LpParams = new uint[6];
            HpParams = new uint[6];
        }
    }

    /// <summary>
    /// Delay of one output in one memory.
    /// </summary>
    [Serializable]
    public class DLSettings
    {
        public int AbsoluteDelay;
        public int RelativeDelay;
        public short FineDelaySettings;
        // Device word: RelativeDelay * 4 + FineDelaySettings in 15.17 fixed point.
        public uint Delay;
    }

    /// <summary>
    /// Graphic equalizer of one output in one memory: ten biquads and ten pinpoints.
    /// </summary>
    [Serializable]
    public class EQSettings
    {
        public const int NUM_FILTERS = 10;
        public const int NUM_PINPOINTS = 10;
        public const byte DEFAULT_BANDWIDTH = 17;

        public BiquadParams[] Filters;
        public Pinpoint[] Pinpoints;
        // 1 linked with the L/R twin, 0 not linked, -1 no twin.
        public int EQLinkLR;

        public EQSettings()
        {
            EQLinkLR = -1;
            Filters = new BiquadParams[NUM_FILTERS];
            for (int i = 0; i < NUM_FILTERS; i++)
                Filters[i] = BiquadParams.Flat(i);
            Pinpoints = new Pinpoint[NUM_PINPOINTS];
            // A flat curve: the two boundary pinpoints at 0 dB (20 Hz and 20 kHz), the rest unused.
            // Positions are floats, as the device keeps them.
            Pinpoints[0] = new Pinpoint((float)Math.Log10(20.0), 0, DEFAULT_BANDWIDTH, 1);
            Pinpoints[1] = new Pinpoint((float)Math.Log10(20000.0), 0, DEFAULT_BANDWIDTH, 2);
            for (int i = 2; i < NUM_PINPOINTS; i++)
                Pinpoints[i] = new Pinpoint();
        }
    }

    /// <summary>
    /// Bass boost: two biquads and two pinpoints.
    /// </summary>
    [Serializable]
    public class BBSettings
    {
        public const int NUM_FILTERS = 2;

        public BiquadParams[] Filters;
        public Pinpoint[] Pinpoints;

        public BBSettings()
        {
            Filters = new BiquadParams[NUM_FILTERS];
            Pinpoints = new Pinpoint[NUM_FILTERS];
            for (int i = 0; i < NUM_FILTERS; i++)
            {
                Filters[i] = new BiquadParams();
                Pinpoints[i] = new Pinpoint();
            }
        }
    }

    /// <summary>
    /// One of the seven presets stored in the device. PresetIndex is 1..7, or -1 when empty.
    /// </summary>
    [Serializable]
    public class HardwarePreset
    {
        public String PresetName;
        public int PresetIndex;

        public HardwarePreset()
        {
            PresetName = String.Empty;
            PresetIndex = -1;
        }
    }

    /// <summary>
    /// One de-equalizer (flattener) curve: the measured correction and the fitted response on
    /// the 61-point grid Fc, and eight filters (0 low shelf, 1 high shelf, 2..7 peaks) whose
    /// words hold FC and GAIN in 1.31 and BW in 3.29 fixed point.
    /// </summary>
    [Serializable]
    public class DESettings
    {
        public const int NUM_POINTS = 61;
        public const int NUM_FILTERS = 8;
        // The sample rate the curves are fitted at.
        private const double SAMPLE_RATE = 48000.0;

        /// <summary>log10 of the grid frequencies: 20 Hz to 20 kHz, 20 points per decade.</summary>
        public static double[] Fc_log;
        /// <summary>The grid frequencies in Hz.</summary>
        public static double[] Fc;

        public double[] Analysis;
        public double[] Synthesis;
        public BiquadParams[] Filters;

        static DESettings()
        {
            Fc_log = new double[NUM_POINTS];
            Fc = new double[NUM_POINTS];
            for (int i = 0; i < NUM_POINTS; i++)
            {
                Fc_log[i] = Math.Log10(20.0) + i * 0.05;
                Fc[i] = Math.Pow(10.0, Fc_log[i]);
            }
        }

        public DESettings()
        {
            Analysis = new double[NUM_POINTS];
            Synthesis = new double[NUM_POINTS];
            Filters = new BiquadParams[NUM_FILTERS];
            ResetFilters();
        }

        /// <summary>
        /// Clears the curve's filters: every one back to zero words (0 dB, flat).
        /// </summary>
        public void ResetFilters()
        {
            for (int i = 0; i < NUM_FILTERS; i++)
                Filters[i] = BiquadParams.Flat(i);
        }

        /// <summary>
        /// Centre frequency in Hz and gain in dB of filter i, read back from its 1.31 words:
        /// FC is f0 / (Fs / 2) for the 48 kHz fit and GAIN is dB / 20.
        /// </summary>
        public void GetSynthParams(int i, out double fc, out double gain)
        {
            fc = (int)Filters[i].P1 / 2147483648.0 * (SAMPLE_RATE / 2);
            gain = (int)Filters[i].P2 / 2147483648.0 * 20.0;
        }
    }
}
