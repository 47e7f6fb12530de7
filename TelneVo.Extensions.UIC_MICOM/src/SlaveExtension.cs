// Slave helpers the UIC panels use: a register data value written as hex, as wide as the slave's
// register data (e.g. an opcode "0x35").
using TelneVo.Library;

namespace TelneVo.Data
{
    public static class SlaveExtension
    {
        public static string GetRegisterDataHexString(this ProgramData.Slave slave, int value)
        {
            return "0x" + value.HexString(slave.RegisterDataBitWidth);
        }
    }
}
