/*
 * Converts byte sequences between wire byte order and the byte order of a little-endian host.
 * Little-endian input passes through as the same sequence object, and big-endian input is
 * reversed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public class LittleEndianHostBitConverter : IHostBitConverter
    {
        public IEnumerable<Byte> LittleEndianToHostOrder(IEnumerable<Byte> bytes)
        {
            return bytes;
        }

        public IEnumerable<Byte> BigEndianToHostOrder(IEnumerable<Byte> bytes)
        {
            // Reverse is deferred, so the bytes are read only when the result is enumerated.
            return bytes.Reverse();
        }

        public IEnumerable<Byte> HostOrderToLittleEndian(IEnumerable<Byte> bytes)
        {
            return bytes;
        }

        public IEnumerable<Byte> HostOrderToBigEndian(IEnumerable<Byte> bytes)
        {
            return bytes.Reverse();
        }
    }
}
