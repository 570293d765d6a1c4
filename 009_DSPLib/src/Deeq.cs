using DSPLib;

namespace BBDSPLib
{
    public static class DEEQ
    {
        /// <summary>
        /// De-equalizer filter types, stored as BiquadParams.Type; the values are DeeqPeak's type
        /// codes.
        /// </summary>
        public enum DEEQ_T
        {
            BP = 0,
            LS = 1,
            HS = 2
        }
    }

    /// <summary>
    /// A de-equalizer section: an EQ biquad whose design also reads back in device units.
    /// </summary>
    public abstract class DeeqFilter : EqFilter
    {
        /// <summary>
        /// [0] FC = f0/(Fs/2), [1] GAIN = G/20 (log10 of the linear gain), [2] BW = bandwidth
        /// relative to f0, as designed; a filter never designed gives 0, 0, 0 (flat).
        /// </summary>
        public float[] GetFilterParameters()
        {
            return new float[] { (float)(w0 / System.Math.PI), (float)(G / 20), (float)BW };
        }
    }

    /// <summary>
    /// De-equalizer section of type 0 (peak, DEEQ_T.BP), 1 (low shelf) or 2 (high shelf).
    /// </summary>
    public class DeeqPeak : DeeqFilter
    {
        private DEEQ.DEEQ_T type;

        public DeeqPeak(int type)
        {
            this.type = (DEEQ.DEEQ_T)type;
        }

        public override void FilterSynthesis(double Fs, double f0, double BW, double G)
        {
            if (type == DEEQ.DEEQ_T.LS)
                SynthesizeLoShelf(Fs, f0, BW, G);
            else if (type == DEEQ.DEEQ_T.HS)
                SynthesizeHiShelf(Fs, f0, BW, G);
            else
                SynthesizePeak(Fs, f0, BW, G);
        }
    }

    /// <summary>
    /// The same helpers as DSPLib.SignalProcessing, under the name the de-equalizer fit uses.
    /// </summary>
    public abstract class SignalProcessing : DSPLib.SignalProcessing
    {
    }
}
