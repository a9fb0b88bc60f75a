/*
 * Converts between float or double values and raw IEEE-style byte images of 4, 8 and 10 bytes,
 * stored least significant byte first. Each reader splits the bytes into sign, biased exponent and
 * mantissa fields and rebuilds the value arithmetically as sign × (integer part + fraction) ×
 * 2^(exponent − bias), without reinterpreting bits. Each writer does the reverse: it finds the
 * exponent by scaling the absolute value by powers of two until it lands in [1, 2), then packs the
 * fields into the caller's array. The 10-byte form is read into and written from a double, so on
 * read, exponents outside the double range become zero or infinity.
 */
using System;

namespace Lanlavik
{
    public static class I3EConverter
    {
        #region Single

        public static float I3ESingleFromBytes(byte[] value)
        {
            if (value.Length != 4) throw new ArgumentException("The memoryprint of a single is 4 bytes; This is not the case of this data.");

            uint s, e;
            ulong m;

            // Byte 3 is the most significant byte, so the image is read least significant byte
            // first.
            var m0 = (uint)value[3];
            var m1 = (uint)value[2];
            var m2 = (uint)value[1];
            var m3 = (uint)value[0];

            // s is bit 31, e the 8 bits below it spread across bytes 3 and 2, and m the 23 low
            // bits. For bytes {00,00,80,3F}: s = 0, e = (0x3F << 1) + 1 = 127, m = 0.
            s = (m0 & 0x80) >> 7;
            e = ((m0 & 0x7F) << 1) + ((m1 & 0x80) >> 7);
            m = ((m1 & 0x7F) << 16) + (m2 << 8) + m3;

            var result = 0.0f;

            float k;
            float sign;

            float base2 = 2.0f;
            float expBias = 127.0f;
            float hidden = 1.0f;
            float pow2 = 8388608.0f;

            // k is the fraction in [0, 1) held by the 23 mantissa bits, since 8388608 is 2^23.
            k = ((float)m / pow2);

            if (s == 0)
                sign = 1;
            else
                sign = -1;

            // A zero exponent with a clear sign bit reads as 0 whatever the mantissa. Otherwise
            // the hidden 1 is added, so {00,00,80,3F} gives 1 × (1 + 0) × 2^(127 − 127) = 1.0.
            if (e == 0 && s == 0)
                result = 0.0f;
            else if (0 <= e)
                result = (float)((sign) * (hidden + k) * System.Math.Pow(base2, ((float)e - expBias)));
            else if (e == 0 && s == 1)
                throw new ArgumentOutOfRangeException("value", "Out of range for a single.");

            return result;
        }

        public static void I3ESingleToBytes(float value, byte[] data)
        {
            if (data.Length != 4) throw new ArgumentException("The memoryprint of a single is 4 bytes; This is not the case of this data.");

            uint s;
            uint e;
            ulong m;

            double r;
            float k, sign;

            float base2 = 2.0f;
            float expBias = 127.0f;
            float hidden = 1.0f;
            float pow2 = 8388608.0f;

            // Zero is handled apart because the scaling loops below could never bring it into [1,
            // 2).
            if (value == 0.0f)
            {
                s = 0;
                e = 0;
                m = 0;
            }
            else
            {
                // sign is the divisor below, so value / sign is the absolute value.
                if (value >= 0.0f)
                {
                    sign = 1.0f;
                    s = 0;
                }
                else
                {
                    sign = -1.0f;
                    s = 1;
                }

                // Large magnitudes: e starts one below the bias and climbs until value × 2^(127 −
                // e) drops under 2, stopping at 255 at the latest. For 6.0: e = 127 gives 6, 128
                // gives 3, 129 gives 1.5, so e = 129 and r = 1.5.
                if ((value / sign) >= base2)
                {
                    e = (uint)expBias - 1;
                    do
                    {
                        e++;
                        r = (value / sign) * System.Math.Pow(base2, (expBias - e));
                    } while (r >= base2 && e < 128.0f + expBias);
                }
                else if ((value / sign) < 1.0f)
                {
                    // Small magnitudes: e falls from 127 until the scaled value reaches 1,
                    // stopping at 0 at the latest. For 0.25 this ends at e = 125 with r = 1.0.
                    e = (uint)expBias;
                    do
                    {
                        e--;
                        r = (value / sign) * System.Math.Pow(base2, (expBias - e));
                    } while (r < 1.0f && e > -127.0f + expBias);
                }
                else
                {
                    // Magnitudes already in [1, 2) need no scaling, so the exponent equals the
                    // bias.
                    e = (uint)expBias;
                    r = (value / sign);
                }

                // Removing the hidden 1 leaves the fraction. Scaling by 2^23 and casting keeps its
                // 23 leading bits and truncates the rest. For 6.0, k = 0.5 gives m = 0x400000.
                k = (float)(r - hidden);
                m = (uint)(k * pow2);
            }

            // Packing mirrors the reader. Byte 3 holds the sign and the top 7 exponent bits, and
            // byte 2 holds the lowest exponent bit over the top 7 mantissa bits, so 6.0 becomes
            // {00,00,C0,40}.
            data[3] = (byte)((e >> 1 & 0x7F) + ((s & 0x01) << 7));
            data[2] = (byte)((m >> 16 & 0x7F) + ((e & 0x01) << 7));
            data[1] = (byte)(m >> 8 & 0xFF);
            data[0] = (byte)(m & 0xFF);
        }

        #endregion

        #region Double

        public static double I3EDoubleFromBytes(byte[] value)
        {
            if (value.Length != 8) throw new ArgumentException("The memoryprint of a double is 8 bytes; This is not the case of this data.");

            uint s, e;
            ulong m;
            // Byte 7 is most significant. s is its top bit, e the next 11 bits (low 7 of byte 7
            // and high nibble of byte 6), and m the remaining 52 bits.
            var m0 = (ulong)value[7];
            var m1 = (ulong)value[6];
            var m2 = (ulong)value[5];
            var m3 = (ulong)value[4];
            var m4 = (ulong)value[3];
            var m5 = (ulong)value[2];
            var m6 = (ulong)value[1];
            var m7 = (ulong)value[0];

            s = (uint)((m0 & 0x80) >> 7);
            e = (uint)(((m0 & 0x7F) << 4) + ((m1 & 0xF0) >> 4));
            m = ((m1 & 0x0F) << 48) + (m2 << 40) + (m3 << 32) + (m4 << 24) + (m5 << 16) + (m6 << 8) + m7;

            var result = 0.0;

            double k;
            double sign;

            double base2 = 2.0;
            double expBias = 1023.0;
            double hidden = 1.0;
            double pow2 = System.Math.Pow(2.0, 52); // 4503599627370496.0

            k = (m / pow2);

            if (s == 0)
                sign = 1.0;
            else
                sign = -1.0;

            // A positive exponent uses the full formula: bytes 7 and 6 = 3F, F0 give e = 0x3F0 +
            // 0xF = 1023, and with m = 0 the result is 1.0. Exponent 0 gives 0 with a clear sign
            // bit and throws with it set; the mantissa is ignored in both cases.
            if (0 < e)
                result = (sign) * (hidden + k) * System.Math.Pow(base2, e - expBias);
            else if (e == 0 && s == 0)
                result = 0.0;
            else if (e == 0 && s == 1)
                throw new ArgumentOutOfRangeException("value", "Out of range for a double");

            return result;
        }

        public static void I3EDoubleToBytes(double value, byte[] data)
        {
            if (data.Length != 8) throw new ArgumentException("The memoryprint of a double is 8 bytes; This is not the case of this data.");

            uint s;
            uint e;
            ulong m;

            double r;
            double k, sign;

            double base2 = 2.0;
            double expBias = 1023.0;
            double hidden = 1.0;
            double pow2 = System.Math.Pow(2.0, 52); // 4503599627370496.0

            if (value == 0.0)
            {
                s = 0;
                e = 0;
                m = 0;
            }
            else
            {
                if (value >= 0.0)
                {
                    sign = 1;
                    s = 0;
                }
                else
                {
                    sign = -1;
                    s = 1;
                }

                // This is the same exponent search as the single writer with bias 1023, bounded by
                // 2047 going up and by 0 going down.
                if ((value / sign) >= base2)
                {
                    e = (uint)expBias - 1;
                    do
                    {
                        e++;
                        r = (value / sign) * System.Math.Pow(base2, (expBias - e));
                    } while (r >= base2 && e < 1024.0 + expBias);
                }
                else if ((value / sign) < 1)
                {
                    e = (uint)expBias;
                    do
                    {
                        e--;
                        r = (value / sign) * System.Math.Pow(base2, (expBias - e));
                    } while (r < 1 && e > -1023 + expBias);
                }
                else
                {
                    e = (uint)expBias;
                    r = (value / sign);
                }

                // The fraction is scaled by 2^52 and truncated into the 52 mantissa bits.
                k = r - hidden;
                m = (ulong)(k * pow2);
            }

            // Byte 7 takes the sign and the top 7 exponent bits. Byte 6 packs the low 4 exponent
            // bits over the top 4 mantissa bits, and bytes 5 to 0 hold the rest of the mantissa,
            // most significant first.
            data[7] = (byte)((e >> 4 & 0x7F) + ((s & 0x01) << 7));
            data[6] = (byte)((m >> 48 & 0xF) + ((e & 0x0F) << 4));
            data[5] = (byte)(m >> 40 & 0xFF);
            data[4] = (byte)(m >> 32 & 0xFF);
            data[3] = (byte)(m >> 24 & 0xFF);
            data[2] = (byte)(m >> 16 & 0xFF);
            data[1] = (byte)(m >> 8 & 0xFF);
            data[0] = (byte)(m & 0xFF);
        }

        #endregion

        #region Extended

        public static double I3EExtendedFromBytes(byte[] value)
        {
            if (value.Length != 10) throw new ArgumentException("The memoryprint of a extended is 10 bytes; This is not the case of this data.");

            var result = 0.0;

            uint s, j;
            ulong e;
            ulong m;

            // Byte 9 is most significant. s is its top bit and e the 15 bits below it across bytes
            // 9 and 8. The top bit of byte 7 is an explicit integer bit j, and its low 7 bits
            // together with bytes 6 to 1 form a 55-bit m. Byte 0 is not read.
            var m0 = (ulong)value[9];
            var m1 = (ulong)value[8];
            var m2 = (ulong)value[7];
            var m3 = (ulong)value[6];
            var m4 = (ulong)value[5];
            var m5 = (ulong)value[4];
            var m6 = (ulong)value[3];
            var m7 = (ulong)value[2];
            var m8 = (ulong)value[1];
            var m9 = (ulong)value[0];

            s = (uint)((m0 & 0x80) >> 7);
            e = ((m0 & 0x7F) << 8) + m1;

            j = (uint)((m2 & 0x80) >> 7);
            m = ((m2 & 0x7F) << 48) + (m3 << 40) + (m4 << 32) + (m5 << 24) + (m6 << 16) + (m7 << 8) + m8;

            // Dropping the 3 low bits of m leaves 52 fraction bits, the width of a double
            // mantissa, so k / 2^52 is below 1.
            var k = m >> 3;

            double base2 = 2.0;
            double sign;
            double expBias = System.Math.Pow(2.0, 14) - 1;
            // The integer bit taken from the data replaces the fixed hidden 1 used by the other
            // readers, so j = 0 yields a value below the normal range.
            double hidden = j;
            double pow2 = System.Math.Pow(2.0, 52);

            double r = (k / pow2);

            if (s == 0)
                sign = 1.0;
            else
                sign = -1.0;

            // With bias 16383, exponents from 15360 through 17407 go through the formula; lower
            // ones read as 0, higher ones as infinity of the stored sign. For bytes 9, 8, 7 = 3F,
            // FF, 80 and the rest zero: e = 16383, j = 1, and the result is 1.0.
            if (e >= ((-1023) + expBias) && e <= (1024 + expBias))
                result = (sign) * (hidden + r) * System.Math.Pow(base2, (e - expBias));
            else if (e < ((-1023) + expBias))
                result = (0.0);
            else if (e > (1024 + expBias))
            {
                if (s == 0)
                    result = (double.PositiveInfinity);
                else
                    result = (double.NegativeInfinity);
            }
            else if (e == 0 && s == 0)
                result = 0.0;
            else if (e == 0 && s == 1)
                throw new ArgumentOutOfRangeException("value", "Out of range for a Delphi's type Extended.");

            return result;
        }

        public static void I3EExtendedToBytes(double value, byte[] data)
        {
            if (data.Length != 10) throw new ArgumentException("The memoryprint of a extended is 10 bytes; This is not the case of this data.");

            uint s;
            uint e;
            uint j;
            ulong m;
            double r = 0.0;
            double k, sign;

            double base2 = 2.0;
            double expBias = System.Math.Pow(2.0, 14) - 1;
            double hidden = 1.0;
            // j starts at 1 and is cleared only when the small-magnitude search below runs out of
            // exponent.
            j = (uint)hidden;
            double pow2 = System.Math.Pow(2.0, 52);

            if (value == 0.0)
            {
                s = 0;
                e = 0;
                m = 0;
            }
            else if (value == double.PositiveInfinity)
            {
                s = 0;
                // 17408 is one above the largest exponent the reader computes, so reading it back
                // yields infinity of the stored sign.
                e = (uint)(1024.0 + expBias + 1);
                m = 0;
            }
            else if (value == double.NegativeInfinity)
            {
                s = 1;
                e = (uint)(1024.0 + expBias + 1);
                m = 0x80000;
            }
            else
            {
                if (value >= 0.0)
                {
                    sign = 1;
                    s = 0;
                }
                else
                {
                    sign = -1;
                    s = 1;
                }

                // The exponent search is bounded at 17407 going up and 15360 going down, the same
                // range the reader converts.
                if ((value / sign) >= base2)
                {
                    e = (uint)expBias - 1;
                    do
                    {
                        e++;
                        r = (value / sign) * System.Math.Pow(base2, (expBias - e));
                    } while (r >= base2 && e < 1024.0 + expBias);
                }
                else if ((value / sign) < 1)
                {
                    e = (uint)expBias;
                    do
                    {
                        e--;
                        r = (value / sign) * System.Math.Pow(base2, (expBias - e));
                    } while (r < 1 && e > -1023 + expBias);

                    // If the value is still below 1 at the lowest exponent, the integer bit is
                    // cleared and r itself is stored as the fraction. The reader restores it by
                    // using j = 0 as the hidden value.
                    if (r < 1)
                    {
                        j = 0;
                        hidden = 0.0;
                    }
                }
                else
                {
                    e = (uint)expBias;
                    r = (value / sign);
                }

                k = r - hidden;
                m = (ulong)(k * pow2);
            }

            // Byte 9 holds the sign and the top 7 of the 15 exponent bits, and byte 8 holds the
            // low 8.
            data[9] = (byte)((e >> 8 & 0x7F) + ((s & 0x01) << 7));
            data[8] = (byte)(e & 0xFF);
            // The 52 fraction bits fill the 63-bit field from the top: bits 45–51 go in byte 7
            // after j, down to bits 0–4 in the high part of byte 1. This leaves the 3 low bits of
            // byte 1 and all of byte 0 zero, matching the reader's m >> 3.
            data[7] = (byte)((m >> 45 & 0x7F) + ((j & 0x01) << 7));
            data[6] = (byte)(m >> 37 & 0xFF);
            data[5] = (byte)(m >> 29 & 0xFF);
            data[4] = (byte)(m >> 21 & 0xFF);
            data[3] = (byte)(m >> 13 & 0xFF);
            data[2] = (byte)(m >> 5 & 0xFF);
            data[1] = (byte)((m & 0x1F) << 3);
            data[0] = 0;
        }

        #endregion
    }
}
