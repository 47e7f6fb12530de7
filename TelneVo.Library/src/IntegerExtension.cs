/*
 * Bit-level int helpers: counting and locating set bits, splitting words and bytes, masked merges,
 * alignment and rounding division, signed reading within a bit width, clamping, and rendering as
 * binary, hex or decimal text. FindLastSetBit narrows int to short to byte, and FindFirstSetBit,
 * MinimumBitsToRepresent, MinimumBytesToRepresent and BinaryString build on it. Format reads one
 * of the constant letters plus a width and dispatches to the matching string method.
 */
using System;
using System.Linq;
using System.Text;

namespace TelneVo.Library
{
    public static class IntegerExtension
    {
        /// <summary>
        /// Leading letters Format recognizes; the rest of the format string is a bit length, as in
        /// "X16".
        /// </summary>
        public const string HEX_FORMAT = "X", BIN_FORMAT = "B", DEC_FORMAT = "D";

        /// <summary>
        /// Parallel bit count: pair, nibble and byte sums are formed in place, then folded by the
        /// shifts of 8 and 16; the last mask keeps six bits since the count is at most 32.
        /// </summary>
        public static int CountSetBit(this int x)
        {
            // https://stackoverflow.com/questions/109023/how-to-count-the-number-of-set-bits-in-a-32-bit-integer

            x = x - ((x >> 1) & 0x55555555);
            x = (x & 0x33333333) + ((x >> 2) & 0x33333333);
            x = (x + (x >> 4)) & 0x0f0f0f0f;
            x += x >> 8;
            x += x >> 16;
            return x & 0b111111;
        }

        /// <summary>
        /// x &amp; -x isolates the lowest set bit, so 12 (binary 1100) gives 4 and index 2; zero
        /// throws.
        /// </summary>
        public static int FindFirstSetBit(this int x)
            => FindLastSetBit(x & -x);

        /// <summary>
        /// Takes the upper 16 bits and adds 16 when any are set, then the short and byte overloads
        /// halve again down to a decision tree; for 0x120 the upper half is zero, upper byte 0x01
        /// gives 0, plus 8 gives 8.
        /// </summary>
        public static int FindLastSetBit(this int x)
            => (x & 0xFFFF0000) != 0 ? ((short)(x >> 16)).FindLastSetBit() + 16 : ((short)x).FindLastSetBit();

        public static int FindLastSetBit(this short x)
            => (x & 0xFF00) != 0 ? ((byte)(x >> 8)).FindLastSetBit() + 8 : ((byte)x).FindLastSetBit();

        /// <summary>
        /// Zero has no set bit and throws ArgumentException.
        /// </summary>
        public static int FindLastSetBit(this byte x)
            => x == 0 ? throw Exceptions.New<ArgumentException>("No bit set.")
            : (x & 0xF0) != 0 ? (x & 0xC0) != 0 ? (x & 0x80) == 0 ? 6 : 7
            : (x & 0x20) == 0 ? 4 : 5
            : (x & 0xC) != 0 ? (x & 0x8) == 0 ? 2 : 3
            : (x & 0x2) == 0 ? 0 : 1;

        /// <summary>
        /// 5 has top bit 2, so 3 bits; 300 has top bit 8, so 9 bits and 2 bytes; zero throws.
        /// </summary>
        public static int MinimumBitsToRepresent(this int x)
            => x.FindLastSetBit() + 1;
        public static int MinimumBytesToRepresent(this int x)
            => x.MinimumBitsToRepresent().DivRoundUp(8);

        /// <summary>
        /// 0x12345678 splits into 0x1234 and 0x5678.
        /// </summary>
        public static ushort UpperWord(this uint x)
            => (ushort)((x >> 16) & 0xffff);

        public static ushort LowerWord(this uint x)
            => (ushort)(x & 0xffff);

        public static byte UpperByte(this ushort x)
            => (byte)((x >> 8) & 0xff);

        public static byte LowerByte(this ushort x)
            => (byte)(x & 0xff);

        /// <summary>
        /// Reverses the byte order on any platform: 0x1234 gives 0x3412.
        /// </summary>
        public static ushort SwapEndian(this ushort x)
            => BitConverter.ToUInt16(BitConverter.GetBytes(x).Reverse().ToArray(), startIndex: 0);

        /// <summary>
        /// Bits set in mask come from y and the rest from x: x 0xF0, mask 0x0F, y 0x05 gives 0xF5.
        /// </summary>
        public static int UpdateBits(this int x, int mask, int y)
            => (x & ~mask) | (y & mask);
        public static ushort UpdateBits(this ushort x, ushort mask, ushort y)
            => (ushort)UpdateBits((int)x, (int)mask, (int)y);
        public static byte UpdateBits(this byte x, byte mask, byte y)
            => (byte)UpdateBits((int)x, (int)mask, (int)y);


        /// <summary>
        /// True for any x when a is 1 or -1; otherwise x must be at least a and divisible, so 0 and
        /// negative x give false for a of 3.
        /// </summary>
        public static bool IsMultipleOf(this int x, int a)
            => Math.Abs(a) == 1 || (x >= a && x % a == 0);
        public static int DivRoundDown(this int x, int divider)
            => x / divider;
        /// <summary>
        /// Rounds up for positive values: 7 by 4 gives 2.
        /// </summary>
        public static int DivRoundUp(this int x, int divider)
            => (x + divider - 1) / divider;

        /// <summary>
        /// Rounds up to the next multiple, 13 to 8 giving 16; exact multiples stay as they are.
        /// </summary>
        public static int Align(this int x, int a)
        {
            var _remains = x % a;
            return _remains == 0 ? x : x + (a - _remains);
        }

        /// <summary>
        /// For a power of two a, adding a-1 and clearing the low bits rounds up: (13 + 7) &amp; ~7
        /// = 16.
        /// </summary>
        public static int AlignMaskable(this int x, int a)
            => AlignMask(x, a - 1);
        public static int AlignMask(this int x, int mask)
            => (x + mask) & ~mask;

        /// <summary>
        /// Keeps the low validBits bits; 32 keeps all because 1L &lt;&lt; 32 is computed in long
        /// before the cast, 0 gives 0, and widths outside 0..32 throw.
        /// </summary>
        public static int GetMasked(this int x, int validBits)
            => validBits < 0 || validBits > 32 ? throw Exceptions.Unreachable : validBits == 0 ? 0 : x & (int)((1L << validBits) - 1);

        public static byte GetMasked(this byte x, int validBits)
            => (byte)GetMasked((int)x, validBits);

        /// <summary>
        /// When the MSBOf test finds the bit clear the masked value is returned; otherwise the
        /// result is -(masked ~x) - 1, a negative value.
        /// </summary>
        public static int ForceToSigned(this int x, int validBits)
            => (x & validBits.MSBOf()) == 0 ? x.GetMasked(validBits) : -(~x).GetMasked(validBits) - 1;

        public static uint ForceToUnsigned(this int x, int validBits)
            => (uint)x.GetMasked(validBits);

        public static int LimitMax(this int x, int max)
            => Math.Min(x, max);

        public static int LimitMin(this int x, int min)
            => Math.Max(x, min);

        /// <summary>
        /// min wins over max: Limit(15, 0, 10) gives 10, and a min above max returns min.
        /// </summary>
        public static int Limit(this int x, int min, int max)
            => Math.Max(min, Math.Min(max, x));

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        public static bool InRange(this int x, int lower, int upper)
            => lower <= x && x <= upper;

        /// <summary>
        /// A non-positive bitLength becomes the minimal width, one digit for zero; each step tests
        /// x against bitLength.MSBOf() and then shifts x left, so digits come out top first.
        /// </summary>
        public static string BinaryString(this int x, int bitLength = 0)
        {
            if (bitLength <= 0)
                bitLength = x == 0 ? 1 : x.MinimumBitsToRepresent();

            var _sb = new StringBuilder();
            for (int i = 0; i < bitLength; i++)
            {
                _sb.Append((x & bitLength.MSBOf()) == 0 ? '0' : '1');
                x <<= 1;
            }
            return _sb.ToString();
        }

        /// <summary>
        /// Masks to bitLength and zero-pads to bitLength/4 rounded up: -1 at 16 bits gives FFFF and
        /// byte 0x0A gives 0A; a non-positive bitLength prints the value unmasked.
        /// </summary>
        public static string HexString(this int x, int bitLength)
            => bitLength <= 0 ? x.ToString(HEX_FORMAT) : x.GetMasked(bitLength).ToString(HEX_FORMAT + bitLength.DivRoundUp(4));

        public static string HexString(this int x)
            => x.HexString(32);

        public static string HexString(this ushort x)
            => ((int)x).HexString(16);

        public static string HexString(this byte x)
            => ((int)x).HexString(8);

        /// <summary>
        /// bitLength is not used; the plain decimal form is returned.
        /// </summary>
        public static string DecString(this int x, int bitLength = 0)
            => x.ToString();

        public static string Format(this int x, string format)
        {
            // Only the first character picks the radix, and the rest is parsed by ConvertSigned as
            // the bit length, so "X8" gives two hex digits; unknown letters throw
            // NotImplementedException.
            var _heading = format.ElementAt(0);
            switch (_heading.ToString())
            {
                case BIN_FORMAT: // Binary
                    return x.BinaryString(format.Substring(1).ConvertSigned());
                case HEX_FORMAT: // Hex
                    return x.HexString(format.Substring(1).ConvertSigned());
                case DEC_FORMAT: // Decimal
                    return x.DecString(format.Substring(1).ConvertSigned());
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
