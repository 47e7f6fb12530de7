// A slave device on the command module's I2C or SPI bus, with its registers and variables.
using System;
using System.Collections.Generic;
using System.Linq;

using TelneVo.Cmod;
using TelneVo.Library;

namespace TelneVo.Data
{
    public partial class ProgramData
    {
        public class Slave : IHideable
        {
            public string Name { get; private set; }
            public string ID { get; private set; }
            public string FullID { get { return ID; } }

            /// <summary>
            /// Bus address, 8-bit form (the 7-bit address shifted left).
            /// </summary>
            public int Address { get; private set; }
            public BusType Bus { get; private set; }
            public int RegisterAddressBitWidth { get; private set; }
            public int RegisterDataBitWidth { get; private set; }
            public bool IsLittleEndian { get; private set; }
            public bool IsPublic { get; private set; }
            public bool Secret { get; private set; }

            /// <summary>
            /// Set by Detect: the slave answered on the bus.
            /// </summary>
            public bool Probed { get; private set; }

            /// <summary>
            /// Variables of this slave ("$NAME=VALUE" in its description); values may be expressions.
            /// </summary>
            public StringKeyValuePairCollection<object> EnvVars { get; private set; }

            public IEnumerable<Register> Registers { get { return m_Registers; } }

            /// <summary>
            /// The register at <paramref name="address"/>, or null.
            /// </summary>
            public Register this[int address] { get { return m_Registers.FirstOrDefault(_register => _register.Address == address); } }

            /// <summary>
            /// The register named <paramref name="name"/> (case ignored), or null.
            /// </summary>
            public Register this[string name] { get { return m_Registers.FirstOrDefault(_register => _register.Name.InsensitivelyEquals(name)); } }

            internal TransferPhy Phy { get; private set; }
            internal int BurstSize { get; private set; }
            internal bool SequentialMultiIO { get; private set; }

            public string GetAddressHexString() { return "0x" + Address.HexString(8); }

            public bool MatchName(string name)
            {
                return name.IsMeaningful() && (Name.InsensitivelyEquals(name.Trim()) || ID.InsensitivelyEquals(name.Trim()));
            }

            public override string ToString() { return ID; }

            /// <summary>
            /// The message format of this slave's single (<paramref name="burst"/> false) or burst
            /// register reads on <paramref name="bus"/>; empty when the slave is not on that bus.
            /// </summary>
            public string ReadMessageFormat(BusType bus, bool burst)
            {
                if (bus != Bus) return "";
                return burst ? m_BurstRdFormat : m_RdFormat;
            }

            public string WriteMessageFormat(BusType bus, bool burst)
            {
                if (bus != Bus) return "";
                return burst ? m_BurstWrFormat : m_WrFormat;
            }

            /// <summary>
            /// Register data bytes as the slave sends them, to a number.
            /// </summary>
            public int DevToInt32(IEnumerable<byte> bytes)
            {
                IEnumerable<byte> ordered = IsLittleEndian ? bytes.Reverse() : bytes;
                return ordered.Aggregate(0, (_acc, _byte) => (_acc << 8) | _byte);
            }

            /// <summary>
            /// A register value as the slave takes it: RegisterDataBitWidth bits, in the slave's byte order.
            /// </summary>
            public byte[] Int32ToDev(int value)
            {
                int count = RegisterDataBitWidth.DivRoundUp(8);
                byte[] bytes = Enumerable.Range(0, count).Select(_i => (byte)(value >> (8 * (count - 1 - _i)))).ToArray();
                return IsLittleEndian ? bytes.Reverse().ToArray() : bytes;
            }

            /// <summary>
            /// A register address as sent on the bus, most significant byte first.
            /// </summary>
            public byte[] AddressToDev(int address)
            {
                int count = RegisterAddressBitWidth.DivRoundUp(8);
                return Enumerable.Range(0, count).Select(_i => (byte)(address >> (8 * (count - 1 - _i)))).ToArray();
            }

            /// <summary>
            /// Looks for the slave on the bus: an I2C slave must answer its address; an SPI slave
            /// needs a connected module.
            /// </summary>
            public bool Detect(CmodComm cmodcomm)
            {
                Probed = cmodcomm.IsConnected && (Bus != BusType.I2C || cmodcomm.I2CExists(Address));
                return Probed;
            }

            public double TranslateEnvVarToDouble(string name)
            {
                return Convert.ToDouble(translateEnvVar(name));
            }

            public int TranslateEnvVarToInt32(string name)
            {
                return Convert.ToInt32(translateEnvVar(name));
            }

            object translateEnvVar(string name)
            {
                if (!EnvVars.ContainsKey(name)) throw Exceptions.New<KeyNotFoundException>("{0} has no variable {1}.", ID, name);
                string expr = Convert.ToString(EnvVars[name], System.Globalization.CultureInfo.InvariantCulture);
                InlineFunction.Substitute(ref expr, EnvVars);
                return InlineFunction.Translate(expr);
            }

            internal void AddRegister(Register register) { m_Registers.Add(register); }
            internal void RemoveRegister(Register register) { m_Registers.Remove(register); }

            internal Slave(IDictionary<string, string> description)
            {
                Func<string, string, string> get = (_key, _default) => description.ContainsKey(_key) && description[_key].IsMeaningful() ? description[_key] : _default;

                Name = get("NAME", null);
                if (Name.IsNotMeaningful()) throw Exceptions.New<FormatException>("A slave description has no NAME.");
                ID = get("ID", Name);
                Address = (int)get("ADDRESS", "0").ConvertUnsigned();
                BusType bus;
                if (!Enum.TryParse(get("BUS", "I2C"), true, out bus)) throw Exceptions.New<FormatException>("Slave {0}: unknown bus \"{1}\".", Name, get("BUS", ""));
                Bus = bus;
                RegisterAddressBitWidth = get("REGADDRBITS", "8").ConvertSigned();
                RegisterDataBitWidth = get("REGDATABITS", "8").ConvertSigned();
                IsLittleEndian = get("LITTLEENDIAN", "FALSE").StringToBool();
                IsPublic = get("PUBLIC", "TRUE").StringToBool();
                Secret = !get("VISIBLE", "TRUE").StringToBool();
                BurstSize = get("BURSTSIZE", "32").ConvertSigned();
                SequentialMultiIO = get("SEQUENTIAL", "TRUE").StringToBool();

                string defaultFormat = Bus == BusType.I2C ? "A D" : "";
                m_RdFormat = get("RDFORMAT", defaultFormat);
                m_WrFormat = get("WRFORMAT", defaultFormat);
                m_BurstRdFormat = get("BURSTRDFORMAT", defaultFormat);
                m_BurstWrFormat = get("BURSTWRFORMAT", defaultFormat);

                Phy = Bus == BusType.SPI ? (TransferPhy)new SPITransfer() : new I2CTransfer();

                EnvVars = new StringKeyValuePairCollection<object>("ENV", null,
                    description.Where(_pair => _pair.Key.StartsWith("$")).Select(_pair => new KeyValuePair<string, object>(_pair.Key.Substring(1), _pair.Value)));
            }

            List<Register> m_Registers = new List<Register>();
            string m_RdFormat, m_WrFormat, m_BurstRdFormat, m_BurstWrFormat;
        }
    }
}
