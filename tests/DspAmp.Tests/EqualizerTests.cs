/*
 * Checks that EqDeviceFilters.FromBank turns a bank of low shelf, high shelf and peak into device
 * words ordered by Type, with the shelves ahead of the peak.
 */
using System;
using System.Linq;
using DeviceConfigurationCtrl;
using DraggingEqualizerCtrl;
using DSPLib;
using Xunit;

namespace DspAmp.Tests
{
    public class EqualizerTests
    {
        [Fact]
        public void FittedBankGoesToDeviceWordsShelvesFirst()
        {
            EqFilter[] bank = { new EqLoShelving(), new EqHiShelving(), new EqPeak() };
            // Only the peak is synthesized, so only its words carry values; 12000 Hz is half of
            // the 24000 Hz band below 48000 / 2, which matches FC 0.5 below.
            bank[2].FilterSynthesis(48000, 12000, 1, -10);

            BiquadParams[] w = EqDeviceFilters.FromBank(bank);

            Assert.Equal(new[] { 1, 2, 0 }, w.Select(b => b.Type));
            Assert.Equal(0u, w[0].P2);
            // FC 0.5 and GAIN -0.5 in 1.31, BW 1 in 3.29.
            Assert.Equal(0x40000000u, w[2].P1);
            Assert.Equal(0xC0000000u, w[2].P2);
            Assert.Equal(0x20000000u, w[2].P3);
        }
    }
}
