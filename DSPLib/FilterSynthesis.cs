using System;
using DSPLib;

namespace FilterSynthesis
{
    /// <summary>
    /// Analog crossover responses H(j·2·pi·f) at the linear frequencies f (Hz). A Butterworth filter
    /// of order n falls 6·n dB per octave and is -3 dB at fc. A Linkwitz-Riley filter of order n is
    /// that Butterworth filter squared (12·n dB per octave, -6 dB at fc), so its low-pass and
    /// high-pass of one fc sum to a flat magnitude: as they are for even n, and with one of them
    /// inverted for odd n. invert flips the polarity (multiplies by -1).
    /// </summary>
    public static class FilterSynthesis
    {
        public static void BW_LP_frequency_response(int order, double fc, bool invert, double[] f, out DCplx[] fr)
        {
            fr = Response(order, fc, invert, f, false, false);
        }

        public static void BW_HP_frequency_response(int order, double fc, bool invert, double[] f, out DCplx[] fr)
        {
            fr = Response(order, fc, invert, f, true, false);
        }

        public static void LR_LP_frequency_response(int order, double fc, bool invert, double[] f, out DCplx[] fr)
        {
            fr = Response(order, fc, invert, f, false, true);
        }

        public static void LR_HP_frequency_response(int order, double fc, bool invert, double[] f, out DCplx[] fr)
        {
            fr = Response(order, fc, invert, f, true, true);
        }

        private static DCplx[] Response(int order, double fc, bool invert, double[] f, bool highpass, bool squared)
        {
            DCplx[] fr = new DCplx[f.Length];
            DCplx sign = new DCplx(invert ? -1 : 1, 0);
            for (int k = 0; k < f.Length; ++k)
            {
                // The high-pass is the low-pass with s replaced by 1/s: j·f/fc becomes j·(-fc/f)
                DCplx h = ButterworthLP(order, highpass ? -fc / f[k] : f[k] / fc);
                if (squared)
                    h = h * h;
                fr[k] = h * sign;
            }
            return fr;
        }

        /// <summary>
        /// 1/B(s) at s = j·w, where B is the normalized Butterworth polynomial of the order: the
        /// product of s^2 + 2·sin((2m-1)·pi/(2·order))·s + 1 for m = 1..order/2, times s + 1 when
        /// the order is odd.
        /// </summary>
        private static DCplx ButterworthLP(int order, double w)
        {
            DCplx b = new DCplx(1, 0);
            for (int m = 1; m <= order / 2; ++m)
                b = b * new DCplx(1 - w * w, 2 * Math.Sin((2 * m - 1) * Math.PI / (2 * order)) * w);
            if (order % 2 == 1)
                b = b * new DCplx(1, w);
            return DCplx.Inverse(b);
        }
    }
}
