using System;

namespace DraggingEqualizerCtrl
{
    /// <summary>
    /// A crossover to draw. FilterType 0 bypass, 1 low-pass, 2 high-pass, 3 band-pass;
    /// FilterModel 0 Linkwitz-Riley, 1 Butterworth. Cutoffs are in Hz, orders start at 1. A
    /// cutoff left unset stays at the edge of the audio band.
    /// </summary>
    public class FilterParams
    {
        public int FilterType;
        public int FilterModel;
        public double LPFc = 20000.0;
        public int LPOrd = 1;
        public double HPFc = 20.0;
        public int HPOrd = 1;
        public bool InvertPhase;
    }

    /// <summary>
    /// A spline knot: X is log10 of the frequency, Y the gain in dB. The spline reads no index,
    /// so the third argument is not kept.
    /// </summary>
    public struct ControlPoint
    {
        public double X;
        public double Y;

        public ControlPoint(double x, double y, int index)
        {
            X = x;
            Y = y;
        }
    }
}
