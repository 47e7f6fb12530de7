/*
 * Bit-level work on byte sequences treated as multi-byte integers: checksums, masking, shifting,
 * byte-order swaps, resizing and packing into 16- and 32-bit values. The isLittleEndian flag says
 * which end holds the least significant byte. The mask and shift helpers walk from the end they
 * need, reversing before and after, and thread a running value through a private per-byte helper
 * by ref. Overloads without the flag use BitConverter.IsLittleEndian.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    /// <summary>
    /// ByteArrayExtension supports basic bitwise opearations for byte arrays as byte arrays. 
    /// </summary>

    public static class ByteArrayExtension
    {
        /// <summary>
        /// Keeps the low byte of the 32-bit result, so bytes {1, 2} give 0xFC.
        /// </summary>
        public static byte CalcModularSum8(this IEnumerable<byte> bytes)
        {
            return (byte)(bytes.CalcModularSum32() & 0xFF);
        }
        public static int CalcModularSum32(this IEnumerable<byte> bytes)
        {
            // This is the bitwise complement of the plain byte sum: {1, 2} sums to 3, ~3 is -4,
            // and masking with 0xFFFFFFFF and casting back keeps -4 (0xFFFFFFFC).
            return (int)((~bytes.Sum(_byte => (int)_byte)) & 0xFFFFFFFFL); // int value will be implicitly converted to long.
        }

        public static byte[] UpdateBits(this IEnumerable<byte> bytes, IEnumerable<byte> mask, IEnumerable<byte> y)
        {
            return bytes.Select(_byte => (int)_byte).UpdateBits(mask.Select(_byte => (int)_byte), y.Select(_byte => (int)_byte)).CastToBytes();
        }


        public static byte[] GetMasked(this IEnumerable<byte> bytes, int validBits, bool isLittleEndian)
        {
            if (bytes.NullOrEmpty())
                return new byte[0];
            if (validBits < 0)
                throw new ArgumentOutOfRangeException();
            if (validBits == 0)
                return Enumerable.Repeat((byte)0, bytes.Count()).ToArray();
            // validBits is a budget spent from the least significant byte onward: with 12 bits
            // over three bytes, the bytes are masked with 8, 4 and 0 bits. Big-endian input is
            // reversed so the budget starts at its last byte, then reversed back.
            if (isLittleEndian)
                return bytes.Select(_byte => getMasked(_byte, ref validBits)).ToArray();
            else
                return bytes.Reverse().Select(_byte => getMasked(_byte, ref validBits)).Reverse().ToArray();
        }

        static byte getMasked(byte source, ref int validBits)
        {
            // At most 8 bits are taken from the remaining budget and deducted, so later bytes see
            // only what is left.
            int _validBits = Math.Min(validBits, 8);
            validBits -= _validBits;
            return (byte)(source.GetMasked(_validBits));
        }

        public static byte[] LShift(this IEnumerable<byte> bytes, int count, bool isLittleEndian)
        {
            if (bytes.NullOrEmpty()) // 빈 리스트 그대로 반환. 
                return new byte[0];
            if (count < 0)
                throw new ArgumentOutOfRangeException();
            if (count == 0) // 0비트 자리수 이동 : 변화 없음. 
                return bytes.ToArray();
            // carry holds bits pushed out of the previous, less significant byte; bits pushed out
            // of the most significant byte are dropped, because the output keeps the input length.
            int carry = 0;
            if (isLittleEndian)
                return bytes.Select(_byte => lshift(_byte, count, ref carry)).ToArray(); // [0][1][2]... => [0][1][carry][0][1][carry][0]....
            else
                return bytes.Reverse().Select(_byte => lshift(_byte, count, ref carry)).Reverse().ToArray();
        }
        static byte lshift(byte source, int count, ref int carry)
        {
            // With count 1 and little-endian {0x80, 0x01}, the first byte becomes 0x100, stores
            // 0x00 and carries 1; the second becomes 0x02 plus the carry, 0x03.
            int temp = source << count; // Shift.
            temp |= carry.GetMasked(count); // Add carry.
            carry = temp >> 8;
            return (byte)(temp & 0xFF);
        }

        public static byte[] RShift(this IEnumerable<byte> bytes, int count, bool isLittleEndian)
        {
            if (bytes.NullOrEmpty()) // 원본이 빈 리스트면 그대로 반환. 
                return new byte[0];
            if (count < 0)
                throw new ArgumentOutOfRangeException();
            if (count == 0) // 0비트 자리수 이동 : 변화 없음. 반환. 
                return bytes.ToArray();
            // Right shifts start at the most significant byte, the opposite end from LShift, so
            // carry moves toward the low end; bits falling off the least significant byte are
            // lost.
            int carry = 0;
            if (isLittleEndian)
                return bytes.Reverse().Select(_byte => rshift(_byte, count, ref carry)).Reverse().ToArray();
            else
                return bytes.Select(_byte => rshift(_byte, count, ref carry)).ToArray();
        }
        static byte rshift(byte source, int count, ref int carry)
        {
            // The previous byte's dropped low bits sit above this byte, so the shift brings them
            // into its top: big-endian {0x01, 0x00} shifted by 1 gives 0x00 with carry 1, then
            // 0x100 >> 1 = 0x80.
            int temp = (carry << 8) | (int)source;
            carry = temp.GetMasked(count);
            temp >>= count;
            return (byte)(temp & 0xFF);
        }


        public static byte[] Endian(this IEnumerable<byte> bytes,
            bool isInputLittleEndian, bool isOutputLittleEndian)
        {
            if (isInputLittleEndian != isOutputLittleEndian)
                return bytes.Reverse().ToArray();
            return bytes.ToArray();
        }

        public static byte[] Endian(this IEnumerable<byte> bytes, bool isOutputLittleEndian)
        {
            return bytes.Endian(BitConverter.IsLittleEndian, isOutputLittleEndian);
        }

        public static byte[] SystemEndian(this IEnumerable<byte> bytes, bool isInputLittleEndian)
        {
            return bytes.Endian(isInputLittleEndian, BitConverter.IsLittleEndian);
        }

        public static byte[] Resize(this IEnumerable<byte> bytes, int length, bool isLittleEndian)
            // Returns a new array.
        {
            if (length <= 0)
                throw new ArgumentOutOfRangeException();

            if (bytes.NullOrEmpty())
                return Enumerable.Repeat((byte)0, length).ToArray();

            if (bytes.Count() == length)
                return bytes.ToArray();

            // Little-endian keeps the front bytes and big-endian the back ones: {1, 2, 3} cut to 2
            // gives {1, 2} or {2, 3}, and {1, 2} grown to 4 gives {1, 2, 0, 0} or {0, 0, 1, 2}.
            if (bytes.Count() > length)
                return (isLittleEndian) ? bytes.Take(length).ToArray() : bytes.Skip(bytes.Count() - length).ToArray(); // Crop. 

            IEnumerable<byte> zeros = Enumerable.Repeat((byte)0, length - bytes.Count());
            return isLittleEndian ? bytes.Concat(zeros).ToArray() : zeros.Concat(bytes).ToArray();
        }
        public static byte[] Resize(this IEnumerable<byte> bytes, int length)
        {
            return bytes.Resize(length, BitConverter.IsLittleEndian);
        }
        public static byte[] Resize(this IEnumerable<byte> bytes, int offset, int length, bool isLittleEndian)
        {
            // First drops offset low-order bytes (the front for little-endian, the back for
            // big-endian), then resizes; offset must be below the count.
            if (bytes.Count() <= offset)
                throw new ArgumentOutOfRangeException();
            return (isLittleEndian ? bytes.Skip(offset) : bytes.Take(bytes.Count() - offset)).
                Resize(length, isLittleEndian);
        }
            public static byte[] Resize(this IEnumerable<byte> bytes, int offset, int length)
        {
            return bytes.Resize(offset, length, BitConverter.IsLittleEndian);
        }


        public static UInt16 ToUInt16(this IEnumerable<byte> bytes, bool isLittleEndian)
        {
            if (bytes.NullOrEmpty())
                return 0;
            // A single byte is returned as is; past two bytes, only the first two are read.
            if (bytes.SafeCount() == 1)
                return bytes.First();
            if (isLittleEndian)
                return (ushort)((bytes.ElementAt(1) << 8) | bytes.ElementAt(0));
            else
                return (ushort)((bytes.ElementAt(0) << 8) | bytes.ElementAt(1));
        }

        public static UInt32 ToUInt32(this IEnumerable<byte> bytes, bool isLittleEndian)
        {
            if (bytes.NullOrEmpty())
                return 0;
            if (bytes.SafeCount() <= 2)
                return bytes.ToUInt16(isLittleEndian);
            // With three little-endian bytes, ElementAtOrDefault(3) gives 0, so the top byte is
            // zero; three big-endian bytes are read as 24 bits, so {0x12, 0x34, 0x56} gives
            // 0x123456.
            if (isLittleEndian)
                return ((uint)bytes.ElementAtOrDefault(3) << 24) | ((uint)bytes.ElementAt(2) << 16) | ((uint)bytes.ElementAt(1) << 8) | bytes.ElementAt(0);
            else if (bytes.SafeCount() >= 4)
                return ((uint)bytes.ElementAt(0) << 24) | ((uint)bytes.ElementAt(1) << 16) | ((uint)bytes.ElementAt(2) << 8) | (bytes.ElementAt(3));
            else
                return ((uint)bytes.ElementAt(0) << 16) | ((uint)bytes.ElementAt(1) << 8) | (bytes.ElementAt(2));
        }

        public static IEnumerable<UInt16> ToUInt16Array(this IEnumerable<byte> bytes,
            bool isLittleEndian, int count)
        {
            // As an iterator, this check runs only when enumeration starts, not at the call; each
            // step re-skips from the start, and steps past the end read 0 or a single byte.
            if (!count.IsMultipleOf(2))
                throw Exceptions.New<ArgumentException>();
            for (int i = 0; i < count; i += 2)
            {
                yield return bytes.Skip(i).ToUInt16(isLittleEndian);
            }
        }
        public static IEnumerable<UInt16> ToUInt16Array(this IEnumerable<byte> bytes,
            bool isLittleEndian)
        {
            return bytes.ToUInt16Array(isLittleEndian, bytes.Count());
        }

        public static IEnumerable<UInt32> ToUInt32Array(this IEnumerable<byte> bytes,
            bool isLittleEndian, int count)
        {
            if (!count.IsMultipleOf(4))
                throw Exceptions.New<ArgumentException>();
            for (int i = 0; i < count; i += 4)
            {
                yield return bytes.Skip(i).ToUInt32(isLittleEndian);
            }
        }
        public static IEnumerable<UInt32> ToUInt32Array(this IEnumerable<byte> bytes,
            bool isLittleEndian)
        {
            return bytes.ToUInt32Array(isLittleEndian, bytes.Count());
        }
    }
}
