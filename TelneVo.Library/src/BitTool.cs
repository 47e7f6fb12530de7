/*
 * Static helpers for bit widths: counts of representable values, signed and unsigned masks and
 * limits, the top bit of a width, two-byte assembly, and a per-byte mask array. The signed limits
 * are derived from IntMaskOf and the unsigned ones from UIntMaskOf. Changing either mask helper
 * therefore changes every limit built on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public static class BitTool
    {
        public static Int64 NumberOfRepresentable(Int32 bitWidth)
        {
            // For width 8 this is 256. The shift is on a long, so widths up to 62 give the exact
            // count.
            return 1L << bitWidth;
        }

        public static Int32 IntMaskOf(Int32 bitWidth)
        {
            return (-1).GetMasked(bitWidth - 1);
        }

        public static Int32 SignedMinValueOf(Int32 bitWidth)
        {
            // This is the bitwise complement of the signed maximum, so the two limits differ in
            // every bit.
            return ~IntMaskOf(bitWidth);
        }

        public static Int32 SignedMaxValueOf(Int32 bitWidth)
        {
            return IntMaskOf(bitWidth);
        }

        public static UInt32 UIntMaskOf(Int32 bitWidth)
        {
            return (UInt32)(-1).GetMasked(bitWidth);
        }

        public static Int32 UnsignedMinValueOf(Int32 bitWidth)
        {
            // Zero for any width; the argument is not read.
            return 0;
        }

        public static UInt32 UnsignedMaxValueOf(Int32 bitWidth)
        {
            return UIntMaskOf(bitWidth);
        }

        public static Int32 MSBOf(this Int32 bitWidth)
        {
            // Width 8 gives 128. Width 32 gives 1L << 31, which the unchecked cast to Int32 turns
            // into Int32.MinValue.
            return (Int32)(1L << (bitWidth - 1));
        }

        public static UInt16 ToUInt16(Byte upper, Byte lower)
        {
            // An upper byte of 0x12 and a lower byte of 0x34 give 0x1234.
            return (UInt16)((upper << 8) | lower);
        }

        public static byte[] ByteArrayedMaskOf(Int32 bitWidth)
        {
            // A zero or negative width gives an empty array, since the loop never runs.
            return byteSequenceMaskOf(bitWidth).ToArray();
        }

        /// <returns>Byte sequence of bit masks in little-endian order.</returns>
        private static IEnumerable<Byte> byteSequenceMaskOf(Int32 bitWidth)
        {
            for (; bitWidth > 0; )
            {
                // Each pass takes the chunk returned by LimitMax(8) off the remaining width and
                // yields the UIntMaskOf byte for that chunk. The loop ends once the width is used
                // up.
                var minBitWidth = bitWidth.LimitMax(8);
                bitWidth -= minBitWidth;
                yield return (Byte)UIntMaskOf(minBitWidth);
            }
        }
    }
}
