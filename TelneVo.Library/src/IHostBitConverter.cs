/*
 * Declares conversions between the host's byte order and explicit little-endian or big-endian
 * order, each taking and returning a byte sequence.
 */
using System.Collections.Generic;

namespace TelneVo.Library
{
    public interface IHostBitConverter
    {
        IEnumerable<byte> LittleEndianToHostOrder(IEnumerable<byte> bytes);
        IEnumerable<byte> BigEndianToHostOrder(IEnumerable<byte> bytes);
        IEnumerable<byte> HostOrderToLittleEndian(IEnumerable<byte> bytes);
        IEnumerable<byte> HostOrderToBigEndian(IEnumerable<byte> bytes);
    }
}
