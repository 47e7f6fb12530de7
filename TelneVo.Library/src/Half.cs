/*
 * Decodes a 16-bit IEEE 754 half-precision bit pattern into a float once, at construction.
 * Equality, hashing, comparison and formatting all act on that float. Values come in through an
 * explicit cast from ushort and leave through an implicit cast to double.
 */
using System;

namespace TelneVo.Library
{
    public struct Half : IComparable, IFormattable, IComparable<Half>, IEquatable<Half>
    {
        readonly float m_Single;

        public Half(ushort raw)
        {
            this.m_Single = halfToSingle(raw);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Half))
            {
                return false;
            }
            return this.Equals((Half)obj);
        }

        public override int GetHashCode()
        {
            return this.m_Single.GetHashCode();
        }

        public override string ToString()
        {
            return this.m_Single.ToString();
        }

        public int CompareTo(object value)
        {
            return this.m_Single.CompareTo(((Half)value).m_Single);
        }

        public int CompareTo(Half value)
        {
            return this.m_Single.CompareTo(value.m_Single);
        }

        public string ToString(string format)
        {
            return this.m_Single.ToString(format);
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            return this.m_Single.ToString(format, formatProvider);
        }

        /// <summary>
        /// Float == is used here, so NaN never equals itself, while 0 and -0 compare equal.
        /// </summary>
        public bool Equals(Half obj)
        {
            return this.m_Single == obj.m_Single;
        }

        public static explicit operator Half(ushort raw)
        {
            return new Half(raw);
        }

        public static implicit operator double(Half f)
        {
            return f.m_Single;
        }

        static float halfToSingle(ushort raw)
        {
            // The layout is 1 sign bit, 5 exponent bits (bias 15) and 10 mantissa bits.
            var sign = (raw & 0x8000) >> 15;
            var exponent = (raw & 0x7C00) >> 10;
            var mantissa = raw & 0x03FF;

            if (exponent == 0)
            {
                if (mantissa == 0)
                {
                    return sign == 0 ? 0.0f : -0.0f;
                }
                else
                {
                    // Subnormal: mantissa/1024 × 2^-14, so raw 0x0001 gives 2^-24.
                    return (sign == 0 ? 1 : -1) * (mantissa / (float)(1 << 10)) * (float)Math.Pow(2, -14);
                }
            }
            else if (exponent == 0x1F)
            {
                if (mantissa == 0)
                {
                    return sign == 0 ? float.PositiveInfinity : float.NegativeInfinity;
                }
                else
                {

                    // Every nonzero mantissa decodes to the same NaN, so the payload bits are
                    // dropped.
                    return float.NaN;
                }
            }
            else
            {
                // Normal: raw 0x3C00 has exponent 15 and mantissa 0, which gives 1.0 × 2^0 = 1.0.
                // Raw 0xC000 has sign 1 and exponent 16, which gives -2.0.
                return (sign == 0 ? 1 : -1) * (1.0f + (mantissa / (float)(1 << 10))) * (float)Math.Pow(2, (int)exponent - 15);
            }
        }
    }
}
