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
    /// A de-equalizer section: an EQ biquad that reads back in device units (GetFilterParameters).
    /// </summary>
    public abstract class DeeqFilter : EqFilter
    {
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
