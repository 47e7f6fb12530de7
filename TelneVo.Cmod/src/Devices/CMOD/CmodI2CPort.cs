// TelneVo.Devices.CMOD: the command module's I2C bus as the chip drivers reach it.
using System.IO;
using TelneVo.Cmod;
using TelneVo.Library;

namespace TelneVo.Devices.CMOD
{
    /// <summary>
    /// One slave on the I2C bus of the command module, as the device drivers reach it: the
    /// command module connection and the slave's 8-bit address (the 7-bit address shifted left,
    /// as slave addresses are written in data files).
    /// </summary>
    public class CmodI2CPort
    {
        public CmodComm CmodComm { get; private set; }

        public int Address { get; private set; }

        public CmodI2CPort(CmodComm cmodComm, int address)
        {
            CmodComm = cmodComm;
            Address = address & 0xFE;
        }

        /// <summary>
        /// One write transaction: the command or register byte, then its data.
        /// </summary>
        public void Write(params byte[] bytes)
        {
            CmodComm.I2CWriteBytes(Address, bytes);
        }

        /// <summary>
        /// Writes the command or register byte, then reads length bytes in the same transaction.
        /// </summary>
        public byte[] Read(byte command, int length)
        {
            byte[] rbuf = CmodComm.I2CReadBytes(Address, new byte[] { command }, length);
            if (rbuf == null || rbuf.Length < length)
                throw Exceptions.New<IOException>("Can't read from slave 0x{0:X2} on I2C bus.", Address);
            return rbuf;
        }

        /// <summary>
        /// SMBus Read Word: the command byte, then the word, low byte first.
        /// </summary>
        public ushort ReadWord(byte command)
        {
            ushort data;
            if (!CmodComm.SMBusReadWord((byte)Address, new byte[] { command }, out data))
                throw Exceptions.New<IOException>("Can't read word 0x{0:X2} from slave 0x{1:X2} on I2C bus.", command, Address);
            return data;
        }

        /// <summary>
        /// SMBus Write Word: the command byte, then the word, low byte first.
        /// </summary>
        public void WriteWord(byte command, ushort data)
        {
            if (!CmodComm.SMBusWriteWord((byte)Address, new byte[] { command }, data))
                throw Exceptions.New<IOException>("Can't write word 0x{0:X2} to slave 0x{1:X2} on I2C bus.", command, Address);
        }
    }
}
