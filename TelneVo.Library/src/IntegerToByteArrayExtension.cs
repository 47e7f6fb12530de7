/*
 * Converts integers to byte arrays in a chosen byte order, and packs an int or uint into the
 * fewest of 1, 2 or 4 bytes its value needs. Each overload without a littleEndian flag passes
 * BitConverter.IsLittleEndian, the machine's own order; the flagged forms hand BitConverter's
 * bytes to Endian with the wanted order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TelneVo.Library
{
    public static class IntegerToByteArrayExtension
    {
        public static byte[] ToBytes(this short x, bool littleEndian)
            => BitConverter.GetBytes(x).Endian(littleEndian);
        public static byte[] ToBytes(this short x)
            => x.ToBytes(BitConverter.IsLittleEndian);
        public static byte[] ToBytes(this ushort x, bool littleEndian)
            => BitConverter.GetBytes(x).Endian(littleEndian);
        public static byte[] ToBytes(this ushort x)
            => x.ToBytes(BitConverter.IsLittleEndian);

        public static byte[] ToBytes(this int x, bool littleEndian)
            => BitConverter.GetBytes(x).Endian(littleEndian);
        public static byte[] ToBytes(this int x)
            => x.ToBytes(BitConverter.IsLittleEndian);
        public static byte[] ToBytes(this uint x, bool littleEndian)
            => BitConverter.GetBytes(x).Endian(littleEndian);
        public static byte[] ToBytes(this uint x)
            => x.ToBytes(BitConverter.IsLittleEndian);

        /// <summary>
        /// Two bytes per item, concatenated in sequence order.
        /// </summary>
        public static byte[] ToBytes(this IEnumerable<ushort> x, bool littleEndian)
            => x.SelectMany(_x => _x.ToBytes(littleEndian)).ToArray();
        public static byte[] ToBytes(this IEnumerable<ushort> x)
            => x.ToBytes(BitConverter.IsLittleEndian);

        /// <summary>
        /// Signed ranges decide the width: -128..127 takes one byte, so 200 needs two and -1 is the
        /// single byte 0xFF; values outside the short range keep all four bytes.
        /// </summary>
        public static byte[] ToShortestBytes(this int x, bool littleEndian)
            => x >= sbyte.MinValue && x <= sbyte.MaxValue ? new byte[1] { (byte)(x & 0xFF) }
            : x >= short.MinValue && x <= short.MaxValue ? ((ushort)(x & 0xFFFF)).ToBytes(littleEndian)
            : ((uint)x).ToBytes(littleEndian);
        public static byte[] ToShortestBytes(this int x)
            => x.ToShortestBytes(BitConverter.IsLittleEndian);

        /// <summary>
        /// Unsigned ranges decide the width: 255 takes one byte and 256 takes two.
        /// </summary>
        public static byte[] ToShortestBytes(this uint x, bool littleEndian)
            => x <= byte.MaxValue ? new byte[1] { (byte)(x & 0xFF) }
            : x <= ushort.MaxValue ? ((ushort)(x & 0xFFFF)).ToBytes(littleEndian)
            : x.ToBytes(littleEndian);
        public static byte[] ToShortestBytes(this uint x)
            => x.ToShortestBytes(BitConverter.IsLittleEndian);
    }
}
