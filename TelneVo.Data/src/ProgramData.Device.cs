// The device: the slaves of the evaluation kit, looked up by name, ID or bus address.
using System;
using System.Collections.Generic;
using System.Linq;

using TelneVo.Library;

namespace TelneVo.Data
{
    public partial class ProgramData
    {
        public class DeviceData
        {
            public IEnumerable<Slave> Slaves { get { return m_Slaves; } }

            public IEnumerable<Slave> I2CSlaves { get { return m_Slaves.Where(_slave => _slave.Bus == BusType.I2C); } }

            public bool IsEmpty { get { return m_Slaves.SelectMany(_slave => _slave.Registers).NullOrEmpty(); } }

            public void AddSlaves(IEnumerable<Slave> slaves)
            {
                if (slaves.NullOrEmpty()) return;
                m_Slaves.AddRange(slaves);
            }

            /// <summary>
            /// The slave named or identified by <paramref name="name"/>, or null.
            /// </summary>
            public Slave Slave(string name)
            {
                return m_Slaves.FirstOrDefault(_slave => _slave.MatchName(name));
            }

            /// <summary>
            /// The slave at bus address <paramref name="address"/> (8-bit form), or null.
            /// </summary>
            public Slave Slave(int address)
            {
                return m_Slaves.FirstOrDefault(_slave => _slave.Address == address);
            }

            /// <summary>
            /// Looks a slave up by name or ID, else by its address written as a number.
            /// </summary>
            public Slave LookupSlave(string nameOrAddress)
            {
                Slave slave = Slave(nameOrAddress);
                uint address;
                if (slave == null && nameOrAddress.TryConvertUnsigned(out address)) slave = Slave((int)address);
                return slave;
            }

            List<Slave> m_Slaves = new List<Slave>();
        }
    }
}
