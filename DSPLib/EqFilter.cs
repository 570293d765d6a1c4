using System;

namespace DSPLib
{
    /// <summary>
    /// One parametric-EQ section: a biquad designed with the audio-EQ cookbook formulas (R. Bristow-
    /// Johnson). FilterSynthesis(Fs, f0, BW, G) takes the sample rate and centre or corner
    /// frequency in Hz, the bandwidth relative to f0 (BW = 1/Q) and the gain in dB.
    /// </summary>
    public abstract class EqFilter
    {
        protected double Fs;
        /// <summary>
        /// Design values: angular frequency 2·pi·f0/Fs, relative bandwidth and gain in dB.
        /// </summary>
        protected double w0;
        protected double BW;
        protected double G;

        // Coefficients normalized to a0 = 1
        private double b0, b1, b2, a1, a2;

        protected EqFilter()
        {
            SetAsFlat();
        }

        public abstract void FilterSynthesis(double Fs, double f0, double BW, double G);

        /// <summary>
        /// 0 dB at every frequency; the design frequency and bandwidth are kept.
        /// </summary>
        public void SetAsFlat()
        {
            G = 0;
            b0 = 1;
            b1 = b2 = a1 = a2 = 0;
        }

        /// <summary>
        /// [0] FC = f0/(Fs/2), [1] GAIN = G/20 (log10 of the linear gain), [2] BW = bandwidth
        /// relative to f0, as designed; a filter never designed gives 0, 0, 0 (flat). The
        /// de-equalizer and the channel equalizer both read their device words from these.
        /// </summary>
        public float[] GetFilterParameters()
        {
            return new float[] { (float)(w0 / Math.PI), (float)(G / 20), (float)BW };
        }

        /// <summary>
        /// Response in dB at the frequencies 10^x[k] Hz.
        /// </summary>
        public double[] EvaluateTransferFunction(double[] x)
        {
            double[] y = new double[x.Length];
            for (int k = 0; k < x.Length; ++k)
            {
                double w = 2 * Math.PI * Math.Pow(10, x[k]) / Fs;
                double c1 = Math.Cos(w), s1 = Math.Sin(w);
                double c2 = Math.Cos(2 * w), s2 = Math.Sin(2 * w);
                double nr = b0 + b1 * c1 + b2 * c2;
                double ni = b1 * s1 + b2 * s2;
                double dr = 1 + a1 * c1 + a2 * c2;
                double di = a1 * s1 + a2 * s2;
                y[k] = 10 * Math.Log10((nr * nr + ni * ni) / (dr * dr + di * di));
            }
            return y;
        }

        private double Design(double Fs, double f0, double BW, double G)
        {
            this.Fs = Fs;
            this.w0 = 2 * Math.PI * f0 / Fs;
            this.BW = BW;
            this.G = G;
            // alpha = sin(w0) / (2Q) with Q = 1/BW
            return Math.Sin(w0) * BW / 2;
        }

        private void SetCoefficients(double nb0, double nb1, double nb2, double na0, double na1, double na2)
        {
            b0 = nb0 / na0;
            b1 = nb1 / na0;
            b2 = nb2 / na0;
            a1 = na1 / na0;
            a2 = na2 / na0;
        }

        protected void SynthesizePeak(double Fs, double f0, double BW, double G)
        {
            double alpha = Design(Fs, f0, BW, G);
            double A = Math.Pow(10, G / 40);
            double c = Math.Cos(w0);
            SetCoefficients(1 + alpha * A, -2 * c, 1 - alpha * A, 1 + alpha / A, -2 * c, 1 - alpha / A);
        }

        protected void SynthesizeLoShelf(double Fs, double f0, double BW, double G)
        {
            double alpha = Design(Fs, f0, BW, G);
            double A = Math.Pow(10, G / 40);
            double c = Math.Cos(w0);
            double r = 2 * Math.Sqrt(A) * alpha;
            SetCoefficients(
                A * ((A + 1) - (A - 1) * c + r),
                2 * A * ((A - 1) - (A + 1) * c),
                A * ((A + 1) - (A - 1) * c - r),
                (A + 1) + (A - 1) * c + r,
                -2 * ((A - 1) + (A + 1) * c),
                (A + 1) + (A - 1) * c - r);
        }

        protected void SynthesizeHiShelf(double Fs, double f0, double BW, double G)
        {
            double alpha = Design(Fs, f0, BW, G);
            double A = Math.Pow(10, G / 40);
            double c = Math.Cos(w0);
            double r = 2 * Math.Sqrt(A) * alpha;
            SetCoefficients(
                A * ((A + 1) + (A - 1) * c + r),
                -2 * A * ((A - 1) + (A + 1) * c),
                A * ((A + 1) + (A - 1) * c - r),
                (A + 1) - (A - 1) * c + r,
                2 * ((A - 1) - (A + 1) * c),
                (A + 1) - (A - 1) * c - r);
        }
    }

    /// <summary>
    /// Low shelf: G dB below f0, 0 dB above, G/2 at f0.
    /// </summary>
    public class EqLoShelving : EqFilter
    {
        public override void FilterSynthesis(double Fs, double f0, double BW, double G)
        {
            SynthesizeLoShelf(Fs, f0, BW, G);
        }
    }

    /// <summary>
    /// High shelf: G dB above f0, 0 dB below, G/2 at f0.
    /// </summary>
    public class EqHiShelving : EqFilter
    {
        public override void FilterSynthesis(double Fs, double f0, double BW, double G)
        {
            SynthesizeHiShelf(Fs, f0, BW, G);
        }
    }

    /// <summary>
    /// Peak: G dB at f0, 0 dB far from it.
    /// </summary>
    public class EqPeak : EqFilter
    {
        public override void FilterSynthesis(double Fs, double f0, double BW, double G)
        {
            SynthesizePeak(Fs, f0, BW, G);
        }
    }
}
