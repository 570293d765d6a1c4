/*
 * Tests for the filter and array helpers, each against numbers that can be traced by hand:
 * crossover responses from FilterSynthesis, the EqPeak and DeeqPeak curves in dB over log10
 * frequency, and the SignalProcessing region finders.
 */
using System;
using BBDSPLib;
using DSPLib;
using Xunit;

namespace DspAmp.Tests
{
    public class DspTests
    {
        /// <summary>
        /// Gives a complex response in dB: magnitude 1/√2 gives -3.01 and 1/2 gives -6.02.
        /// </summary>
        static double Db(DCplx c)
        {
            return 20 * Math.Log10(DCplx.Abs(c));
        }

        [Fact]
        public void CrossoversMeetTheirLevelAtFcAndLinkwitzRileyPairsSumFlat()
        {
            // Index 1 is the 1000 Hz cutoff itself, where the level checks apply.
            double[] f = { 100, 1000, 5000 };
            DCplx[] bw, lp, hp, lp1, hp1;
            FilterSynthesis.FilterSynthesis.BW_LP_frequency_response(2, 1000, false, f, out bw);
            FilterSynthesis.FilterSynthesis.LR_LP_frequency_response(2, 1000, false, f, out lp);
            FilterSynthesis.FilterSynthesis.LR_HP_frequency_response(2, 1000, false, f, out hp);
            // An odd order sums flat only with one branch inverted.
            FilterSynthesis.FilterSynthesis.LR_LP_frequency_response(1, 1000, false, f, out lp1);
            FilterSynthesis.FilterSynthesis.LR_HP_frequency_response(1, 1000, true, f, out hp1);

            Assert.Equal(-3.01, Db(bw[1]), 2);
            Assert.Equal(-6.02, Db(lp[1]), 2);
            for (int k = 0; k < f.Length; ++k)
            {
                // The complex sum, not the levels, must have magnitude 1 at every frequency, so
                // the two branches' phases must agree.
                Assert.Equal(0, Db(lp[k] + hp[k]), 6);
                Assert.Equal(0, Db(lp1[k] + hp1[k]), 6);
            }
        }

        [Fact]
        public void PeakHasItsGainAtF0AndNoneTwoDecadesAwayOrWhenFlat()
        {
            // EvaluateTransferFunction takes log10 frequencies: 200 Hz and two decades to either
            // side, 2 Hz and 20 kHz.
            double[] x = { Math.Log10(2), Math.Log10(200), Math.Log10(20000) };
            EqPeak p = new EqPeak();
            p.FilterSynthesis(48000, 200, 1, 6);
            double[] y = p.EvaluateTransferFunction(x);
            Assert.Equal(6, y[1], 6);
            Assert.InRange(y[0], -0.1, 0.1);
            Assert.InRange(y[2], -0.1, 0.1);

            p.SetAsFlat();
            Assert.All(p.EvaluateTransferFunction(x), v => Assert.Equal(0, v, 9));
        }

        [Fact]
        public void DeeqShelvesKeepTheirGainOnTheirSide()
        {
            double[] x = { Math.Log10(20), Math.Log10(20000) };
            DeeqPeak ls = new DeeqPeak(1), hs = new DeeqPeak(2);
            ls.FilterSynthesis(48000, 1000, 1, 6);
            hs.FilterSynthesis(48000, 1000, 1, 6);
            double[] yl = ls.EvaluateTransferFunction(x), yh = hs.EvaluateTransferFunction(x);
            Assert.InRange(yl[0], 5.9, 6.1);
            Assert.InRange(yl[1], -0.1, 0.1);
            Assert.InRange(yh[0], -0.1, 0.1);
            Assert.InRange(yh[1], 5.9, 6.1);
        }

        [Fact]
        public void ArrayHelpersFindRegionPeakAndItsMinus3dBPoints()
        {
            double[] y = { 0, 2, 4, 6, 5, 2, 0, -1, -2, -1 };
            Assert.Equal(Math.Sqrt(10), BBDSPLib.SignalProcessing.RMS(y, 1, 2), 12);

            int n1 = 0, n2 = 9;
            // Above threshold 0, the run at indices 1..5 sums to 2+4+6+5+2 = 19, which beats the
            // run -1-2-1 = -4, so n1 and n2 narrow to 1 and 5.
            Assert.Equal(19, BBDSPLib.SignalProcessing.FindMaxSurface(y, 0, ref n1, ref n2));
            Assert.Equal(new[] { 1, 5 }, new[] { n1, n2 });

            double max = 0;
            int ind = -1;
            // Over indices 6..9, the largest magnitude is at index 8, and it is returned with its
            // sign.
            BBDSPLib.SignalProcessing.AbsMax(y, 6, 9, ref max, ref ind);
            Assert.Equal(-2, max);
            Assert.Equal(8, ind);

            // The -3 dB points are the first samples at least 3 dB below the peak (or above a dip),
            // else the range ends.
            BBDSPLib.SignalProcessing.Find_3dB(y, 3, 0, 9, ref n1, ref n2);
            // Peak 6 at index 3: to the left, 4 stays above 3 but 2 does not, giving 1; to the
            // right, 5 and then 2, giving 5.
            Assert.Equal(new[] { 1, 5 }, new[] { n1, n2 });
            BBDSPLib.SignalProcessing.Find_3dB(y, 8, 6, 9, ref n1, ref n2);
            // Dip -2 at index 8: neither -1 nor 0 reaches 1, so both ends fall back to the range
            // limits 6 and 9.
            Assert.Equal(new[] { 6, 9 }, new[] { n1, n2 });

            // The largest magnitude in y is 6: a limit of 5.9 is expected to fail and a limit of
            // exactly 6 to pass.
            Assert.False(BBDSPLib.SignalProcessing.IsZero(y, 5.9));
            Assert.True(BBDSPLib.SignalProcessing.IsZero(y, 6));
        }
    }
}
