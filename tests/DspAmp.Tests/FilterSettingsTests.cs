/*
 * Checks the crossover settings for one front side and the filter words CalculateParameters
 * produces. The reference bands must hand over at shared cutoff indexes. A local Response model
 * rebuilds the analog Butterworth response from each coefficient array, and the tests measure its
 * level in dB at the cutoff and beyond it.
 */
using System;
using System.Numerics;
using FilterSettingsCtrl;
using Xunit;

namespace DspAmp.Tests
{
    public class FilterSettingsTests
    {
        // The response of one coefficient array (a, b, c, a1, b1, c1) at f Hz, as documented on
        // CalculateParameters: two cascades of bilinear Butterworth sections, c = order * 2 + invert.
        static Complex Response(float[] p, bool highpass, double f)
        {
            Complex h = 1;
            // Two groups of three values, at offsets 0 and 3, are multiplied into one response.
            for (int g = 0; g < 6; g += 3)
            {
                // The low bit of the third value flips the sign, and the remaining bits give the
                // section order n; for example, a word of 7 gives n = 3 and inverts.
                int word = (int)p[g + 2], n = word >> 1;
                if ((word & 1) != 0)
                    h = -h;
                // An order of 0 contributes only its sign.
                if (n == 0)
                    continue;
                // The prewarped bilinear frequency at a 48000 Hz rate is scaled by (1 + a) / b of
                // the group.
                Complex s = new Complex(0, Math.Tan(Math.PI * f / 48000) * (1 + p[g]) / p[g + 1]);
                // Replacing s with 1/s turns the lowpass prototype into the matching highpass.
                if (highpass)
                    s = 1 / s;
                // An odd order gets one first-order factor s + 1, and each pair of poles gets a
                // quadratic with damping 2 sin((2m-1)π/2n); for n = 2 the damping is √2.
                Complex b = (n % 2 == 1) ? s + 1 : 1;
                for (int m = 1; m <= n / 2; m++)
                    b *= s * s + 2 * Math.Sin((2 * m - 1) * Math.PI / (2 * n)) * s + 1;
                // The response of the section is 1 over the Butterworth polynomial, which gives
                // -3.01 dB where s = j.
                h /= b;
            }
            return h;
        }

        static double Db(Complex c)
        {
            return 20 * Math.Log10(Complex.Abs(c));
        }

        [Fact]
        public void ReferenceBandsOfAFrontSideMeetAtTheirCrossoverPoints()
        {
            // The arguments are passed to the constructor as the settings expect; the asserts
            // below check only the type, model and cutoff indexes that result.
            ReferenceFilterSettings tweeter = new ReferenceFilterSettings(0, 43, 68, true);
            ReferenceFilterSettings mid = new ReferenceFilterSettings(0, 41, 66, true);
            ReferenceFilterSettings woofer3 = new ReferenceFilterSettings(0, 44, 65, true);
            ReferenceFilterSettings woofer2 = new ReferenceFilterSettings(1, 44, 33, true);

            Assert.Equal(ReferenceFilterSettings.FILTER_HP, tweeter.FilterType);
            Assert.Equal(ReferenceFilterSettings.FILTER_BP, mid.FilterType);
            Assert.Equal(ReferenceFilterSettings.FILTER_LP, woofer3.FilterType);
            Assert.Equal(ReferenceFilterSettings.FILTER_LP, woofer2.FilterType);
            Assert.Equal(ReferenceFilterSettings.MODEL_LINKWITZ_RILEY, tweeter.FilterModel);
            // Two-way: the woofer hands over to the tweeter; three-way: to the mid, which hands over.
            Assert.Equal(tweeter.HpFc, woofer2.LpFc);
            Assert.Equal(tweeter.HpFc, mid.LpFc);
            Assert.Equal(mid.HpFc, woofer3.LpFc);
            // Indexes travel as signed bytes.
            Assert.InRange(ReferenceFilterSettings.Frequencies.Length, 1, 128);
            Assert.InRange(ReferenceFilterSettings.Frequencies[tweeter.HpFc], 2000, 5000);
            Assert.InRange(ReferenceFilterSettings.Frequencies[woofer3.LpFc], 200, 500);
            // Sides a filter does not use carry no cutoff.
            Assert.Equal(-1, tweeter.LpFc);
            Assert.Equal(-1, woofer2.HpFc);
        }

        [Fact]
        public void CoefficientsGiveTheModelsLevelAtTheCutoffAndInvertFlipsTheSign()
        {
            float[] lp, hp, lpi, hpi;
            double fc = ReferenceFilterSettings.Frequencies[48];
            ReferenceFilterSettings.CalculateParameters(ReferenceFilterSettings.FILTER_LP, ReferenceFilterSettings.MODEL_BUTTERWORTH, 48, 2, -1, 0, false, out lp, out hp);
            // Butterworth at its cutoff: |H| = 1/√2, so 20·log10 gives -3.01 dB.
            Assert.Equal(-3.01, Db(Response(lp, false, fc)), 2);
            // Order 3: 18 dB per octave above the cutoff.
            Assert.Equal(-36, Db(Response(lp, false, fc * 4)), 0);

            ReferenceFilterSettings.CalculateParameters(ReferenceFilterSettings.FILTER_BP, ReferenceFilterSettings.MODEL_LINKWITZ_RILEY, 100, 1, 48, 1, false, out lp, out hp);
            ReferenceFilterSettings.CalculateParameters(ReferenceFilterSettings.FILTER_BP, ReferenceFilterSettings.MODEL_LINKWITZ_RILEY, 100, 1, 48, 1, true, out lpi, out hpi);
            // Linkwitz-Riley cascades two Butterworth halves, so the cutoff gives 2 × -3.01 =
            // -6.02 dB.
            Assert.Equal(-6.02, Db(Response(hp, true, fc)), 1);
            // The bandpass is the product of the lowpass and highpass halves, measured at 1000 Hz.
            Complex h = Response(lp, false, 1000) * Response(hp, true, 1000);
            Complex hi = Response(lpi, false, 1000) * Response(hpi, true, 1000);
            // Setting invert must only negate the complex response, so both the real and the
            // imaginary parts flip.
            Assert.Equal(-h.Real, hi.Real, 9);
            Assert.Equal(-h.Imaginary, hi.Imaginary, 9);
        }
    }
}
