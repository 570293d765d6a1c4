using System;
using System.Text;

namespace DspAmp
{
    /// <summary>
    /// 実用的なメソッドをまとめておくところ
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// [adiコーデック対応] 浮動小数点を指定ビット幅の固定小数点に変換する
        /// signed_sgˍbitWidth_fixPointWidthdin
        /// 
        /// 変換方法は、fval * 2^d だから少数部を切り捨てる方法で。
        /// 
        /// 返す直前のDWORD科は固定小数点型を32ビット幅にそろえる
        /// 補数表現に規則性があるから普通に変換、とのこと。
        /// </summary>
        /// <param name="i"></param>
        /// <param name="d"></param>
        /// <param name="fval"></param>
        /// <returns></returns>
        public static uint Float2UInt_32(int i, int d, float fval)
        {
            // Parameter i only picks between scaling by 2^d and plain truncation; any nonzero
            // value scales.
            uint n;
            if (i != 0)
            {   // 浮動小数点型で表現可能な固定小数点型の小数部幅は 23
                uint base2exp = (uint)Math.Pow(2, d);
                float baseval = (float)base2exp;
                // The product is truncated toward zero, then its two's complement bits are
                // reinterpreted as uint. Example: d=23, fval=-0.5 gives -4194304, returned as
                // 0xFFC00000.
                n = BitConverter.ToUInt32(BitConverter.GetBytes((Int32)(fval * baseval)), 0);
            }
            else
            {   // signed_sgˍbitWidth_fixPointWidthd
                // With i zero, d is ignored and only the integer part of fval is kept.
                n = BitConverter.ToUInt32(BitConverter.GetBytes((Int32)fval), 0);
            }
            return n;
        }

        /// <summary>
        /// [adiコーデック対応] 指定のビット幅の固定小数点を浮動小数点型に変換する
        /// signed_sg18bit_fixPoint23digit
        /// 
        /// 返すfloatに代入する直前の、doubleの固定小数点数(浮動小数点数)の扱いだが
        /// 固定小数点数から浮動小数点実数に変換してdoubleに代入するだけ。
        /// 普通のキャストで符号含めて処理を行ってくれるので特別な処理はいらない。
        /// ここでの変換実験では値は float[-1.0 , +1.0) ではないが、そのまま扱う。
        /// </summary>
        /// <param name="i"></param>
        /// <param name="d"></param>
        /// <param name="uival"></param>
        /// <returns></returns>
        public static float UInt2Float_32(int i, int d, uint uival)
        {
            double fval;
            // Scaling is 2^d, so the result is the signed raw value divided by 2^d.
            double baseval = Math.Pow(2, d);    // 基準値取得

            // 除算
            fval = (Int32)uival / baseval;

            return (float)(fval);
        }

        /// <summary>
        /// [adiコーデック対応] 浮動小数点を指定ビット幅の固定小数点に変換する
        /// signed_sgˍ___bitWidth__fixPointWidthdin
        /// 
        /// 変換方法は、fval * 2^d だから少数部を切り捨てる方法で。
        /// 
        /// 2015.12.11
        /// 桁数指定の引数を廃止
        /// </summary>
        /// <param name="i"></param>
        /// <param name="d"></param>
        /// <param name="fval"></param>
        /// <returns></returns>
        public static ushort Float2UInt_16(int i, int d, float fval)
        {
            uint n;
            // signed_sgˍbitWidth_fixPointWidthd

            uint base2exp = (uint)Math.Pow(2, d);
            float baseval = (float)base2exp;
            // A product outside the Int32 range does not give a meaningful bit pattern.
            n = BitConverter.ToUInt32(BitConverter.GetBytes((Int32)(fval * baseval)), 0);

            // Only the upper 16 bits are kept, so d must count against a 32-bit word. Example:
            // d=31, fval=0.5 gives 0x40000000, returned as 0x4000.
            ushort v = (ushort)(n >> 16);
            return v;
        }
        /// <summary>
        /// [adiコーデック対応] 指定のビット幅の固定小数点を浮動小数点型に変換する
        /// signed_sgˍ___bitWidth__fixPointWidthdin
        /// 
        /// 返すfloatに代入する直前の、doubleの固定小数点数(浮動小数点数)の扱いだが
        /// 固定小数点数から浮動小数点実数に変換してdoubleに代入するだけ。
        /// 普通のキャストで符号含めて処理を行ってくれるので特別な処理はいらない。
        /// ここでの変換実験では値は float[-1.0 , +1.0) ではないが、そのまま扱う。
        /// 
        /// 2015.12.11 桁数指定の引数を廃止
        /// </summary>
        /// <param name="i"></param>
        /// <param name="d"></param>
        /// <param name="uival"></param>
        /// <returns></returns>
        public static float UInt2Float_16(int i, int d, ushort uival)
        {
            // Shifting back into the upper half lets the same Int32 cast and 2^d divisor as the
            // 32-bit form apply. The low 16 bits lost on the way out read back as zero.
            uint byte_tmp = (uint)uival << 16;
            double fval;
            double baseval = Math.Pow(2, d); // 基準値取得

            fval = (Int32)byte_tmp / baseval;
            return (float)(fval);
        }       
    }
}
