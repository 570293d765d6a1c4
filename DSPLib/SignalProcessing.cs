using System;

namespace DSPLib
{
    /// <summary>
    /// Array helpers for the greedy equalizer fits. Index ranges [n1, n2] include both ends.
    /// Abstract only so that BBDSPLib.SignalProcessing can hand the same members on by deriving.
    /// </summary>
    public abstract class SignalProcessing
    {
        public static void Set(double[] x, double value)
        {
            for (int k = 0; k < x.Length; ++k)
                x[k] = value;
        }

        /// <summary>
        /// acc += x, element by element.
        /// </summary>
        public static void Add(double[] acc, double[] x)
        {
            for (int k = 0; k < acc.Length; ++k)
                acc[k] += x[k];
        }

        /// <summary>
        /// result = a - b, element by element.
        /// </summary>
        public static void Subtract(double[] a, double[] b, double[] result)
        {
            for (int k = 0; k < result.Length; ++k)
                result[k] = a[k] - b[k];
        }

        public static double RMS(double[] x, int n1, int n2)
        {
            double sum = 0;
            for (int k = n1; k <= n2; ++k)
                sum += x[k] * x[k];
            return Math.Sqrt(sum / (n2 - n1 + 1));
        }

        /// <summary>
        /// Splits [n1, n2] into runs of samples lying on one side of level, and narrows n1..n2 to
        /// the run whose area (the sum of x - level over it) is largest in magnitude. Returns that
        /// area with its sign, so area / (n2 - n1 + 1) is the run's mean height. When every sample
        /// equals level, n1..n2 are kept and 0 is returned.
        /// </summary>
        public static double FindMaxSurface(double[] x, double level, ref int n1, ref int n2)
        {
            double best = 0;
            int best1 = n1, best2 = n2;
            int k = n1;
            while (k <= n2)
            {
                int sign = Math.Sign(x[k] - level);
                if (sign == 0)
                {
                    k++;
                    continue;
                }
                int start = k;
                double area = 0;
                while (k <= n2 && Math.Sign(x[k] - level) == sign)
                {
                    area += x[k] - level;
                    k++;
                }
                if (Math.Abs(area) > Math.Abs(best))
                {
                    best = area;
                    best1 = start;
                    best2 = k - 1;
                }
            }
            n1 = best1;
            n2 = best2;
            return best;
        }

        /// <summary>
        /// The sample of largest magnitude in [n1, n2], with its sign. max_ind stays -1 when every
        /// sample there is 0.
        /// </summary>
        public static void AbsMax(double[] x, int n1, int n2, ref double max_val, ref int max_ind)
        {
            max_val = 0;
            max_ind = -1;
            for (int k = n1; k <= n2; ++k)
            {
                if (Math.Abs(x[k]) > Math.Abs(max_val))
                {
                    max_val = x[k];
                    max_ind = k;
                }
            }
        }

        /// <summary>
        /// Walks out from the peak on each side to the first sample that lies 3 dB or more nearer to
        /// zero than the peak (x is in dB; a negative peak is a dip). A side that never falls that
        /// far stops at n1 or n2.
        /// </summary>
        public static void Find_3dB(double[] x, int peak, int n1, int n2, ref int n1_3dB, ref int n2_3dB)
        {
            double s = (x[peak] < 0) ? -1 : 1;
            double limit = s * x[peak] - 3.0;
            int k = peak;
            while (k > n1 && s * x[k] > limit)
                k--;
            n1_3dB = k;
            k = peak;
            while (k < n2 && s * x[k] > limit)
                k++;
            n2_3dB = k;
        }

        /// <summary>
        /// True when every |x[k]| is at most eps.
        /// </summary>
        public static bool IsZero(double[] x, double eps)
        {
            for (int k = 0; k < x.Length; ++k)
                if (Math.Abs(x[k]) > eps)
                    return false;
            return true;
        }
    }
}
