/*
 * Complex value type with sum, product, reciprocal and magnitude; its parts are private, so values
 * come only from the constructors and operators.
 */
using System;

namespace DSPLib
{
    /// <summary>
    /// Double-precision complex number, used for the crossover frequency responses.
    /// </summary>
    public struct DCplx
    {
        private double re;
        private double im;

        public DCplx(double re, double im)
        {
            this.re = re;
            this.im = im;
        }

        public DCplx(DCplx c)
        {
            re = c.re;
            im = c.im;
        }

        public static DCplx operator +(DCplx a, DCplx b)
        {
            return new DCplx(a.re + b.re, a.im + b.im);
        }

        public static DCplx operator *(DCplx a, DCplx b)
        {
            // (a+bi)(c+di) = (ac-bd) + (ad+bc)i; for example (1+2i)(3+4i) gives -5+10i.
            return new DCplx(a.re * b.re - a.im * b.im, a.re * b.im + a.im * b.re);
        }

        internal static DCplx Inverse(DCplx c)
        {
            // 1/c is the conjugate divided by |c|², so 1/(3+4i) gives m2 = 25 and (0.12, -0.16).
            double m2 = c.re * c.re + c.im * c.im;
            return new DCplx(c.re / m2, -c.im / m2);
        }

        /// <summary>
        /// Magnitude |c|; callers draw it as 20·log10|H|.
        /// </summary>
        public static double Abs(DCplx c)
        {
            return Math.Sqrt(c.re * c.re + c.im * c.im);
        }
    }
}
