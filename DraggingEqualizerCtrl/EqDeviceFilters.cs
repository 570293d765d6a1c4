using System;
using DeviceConfigurationCtrl;
using DSPLib;

namespace DraggingEqualizerCtrl
{
    /// <summary>
    /// A fitted equalizer bank in device words, in the formats of the de-equalizer filters: type
    /// 1 low shelf, 2 high shelf, 0 peak; P1 = FC and P2 = GAIN in 1.31, P3 = BW in 3.29 fixed
    /// point (EqFilter.GetFilterParameters gives the three values).
    /// </summary>
    public static class EqDeviceFilters
    {
        /// <summary>
        /// bank is laid out as DrawingBoard.eq_filters: 0 low shelf, 1 high shelf, then peaks.
        /// </summary>
        public static BiquadParams[] FromBank(EqFilter[] bank)
        {
            BiquadParams[] filters = new BiquadParams[bank.Length];
            for (int k = 0; k < filters.Length; k++)
            {
                float[] p = bank[k].GetFilterParameters();
                filters[k] = new BiquadParams();
                filters[k].Type = (k == 0) ? 1 : ((k == 1) ? 2 : 0);
                filters[k].P1 = FixedPoint(31, p[0]);
                filters[k].P2 = FixedPoint(31, p[1]);
                filters[k].P3 = FixedPoint(29, p[2]);
            }
            return filters;
        }

        /// <summary>
        /// fval scaled by 2^d and truncated, its two's complement bits as a word (the packing of
        /// the program's Float2UInt_32 with a nonzero first argument).
        /// </summary>
        private static uint FixedPoint(int d, float fval)
        {
            float baseval = (float)(uint)Math.Pow(2, d);
            return BitConverter.ToUInt32(BitConverter.GetBytes((Int32)(fval * baseval)), 0);
        }
    }
}
