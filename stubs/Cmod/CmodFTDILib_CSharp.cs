// Stand-in for the command module hardware: the FTDI USB adapter (FT2232H in MPSSE mode) with
// the module firmware behind it, and the target device on its buses. These machines have
// neither, so this keeps the board in memory and does the work itself:
// - a scan finds one adapter (channel "A", COM1, device id 0x04036010);
// - I2C: each answering 7-bit address has 256 byte registers that keep what is written; a write
//   sets the register pointer with its first byte and stores the rest from there on, a read
//   continues from the pointer. Only the addresses named in CmodFTDILib_CSharp.cfg beside the
//   program answer (a line "I2C = 0x48, 0x6C"); without the file the sample data's slaves answer.
//   The addresses of its line "I2C16" (without it the sample's fuel gauge, 0x36) have 16-bit
//   registers instead, a word per register address, low byte first as the program's 16-bit
//   transfers send it;
// - SPI: 128 byte registers; the first byte sent names the register (bit 7 set: read), the
//   bytes after it are written there or clock the registers out;
// - GPIO: two banks of pins that keep their direction and level (a read makes a pin an input,
//   which holds its last level; a pin never driven reads high);
// - NVMEM: 65536 words of flash in pages of 128 words; erase sets a page to 0xFFFF, a write
//   only clears bits;
// - the firmware's pulse script (record 0xA7, run 0xA9) drives the pin it names;
// - the firmware's low-level I2C commands (0xA0 start, 0xA1 write a byte, 0xA2 read a byte,
//   0xA3 stop, 0xA4 nine clocks) reach the same devices a byte at a time;
// - with logging on, every access is reported through LogUpdated, a line each.
// The board (devices, pins, flash) outlives a connection, as the hardware does.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using TelneVo.Library;

namespace TelneVo.Cmod
{
    public class CmodFTDILib_CSharp : ICmodCommLib
    {
        #region the board

        // the sample data's slaves: TOP 0x90, CHARGER 0xD8, UIC 0x4A, CHGR 0xD2 and the fuel gauge 0x6C
        static readonly int[] SETTINGS_I2C_DEFAULTS = { 0x48, 0x6C, 0x25, 0x69, 0x36 };
        // the sample data's fuel gauge
        static readonly int[] SETTINGS_I2C16_DEFAULTS = { 0x36 };
        const string SETTINGS_FILE_NAME = "CmodFTDILib_CSharp.cfg";
        const string ADAPTER_PORT_NAME = "A";
        const string ADAPTER_COM_PORT = "COM1";
        const uint ADAPTER_DEV_ID = 0x04036010;
        const int NVMEM_WORDS = 65536;
        const int NVMEM_PAGE_WORDS = 128;
        const int GPIO_BANKS = 2;
        const int GPIO_PINS = 16;

        /// <summary>
        /// The registers as bytes, Width (1 or 2) to a register address; an access takes the byte
        /// at the pointer and moves it on.
        /// </summary>
        class I2CDevice
        {
            public readonly int Width;
            byte[] m_Bytes;
            int m_At;

            public I2CDevice(int width)
            {
                Width = width;
                m_Bytes = new byte[256 * width];
            }

            public byte Pointer { set { m_At = value * Width; } }

            public byte Take()
            {
                byte b = m_Bytes[m_At];
                m_At = (m_At + 1) % m_Bytes.Length;
                return b;
            }

            public void Put(byte b)
            {
                m_Bytes[m_At] = b;
                m_At = (m_At + 1) % m_Bytes.Length;
            }
        }

        static readonly Dictionary<int, I2CDevice> s_I2CDevices = new Dictionary<int, I2CDevice>();
        static readonly byte[] s_SPIRegisters = new byte[128];
        static readonly int[,] s_PinLevels = new int[GPIO_BANKS, GPIO_PINS];
        static readonly bool[,] s_PinOutputs = new bool[GPIO_BANKS, GPIO_PINS];
        static readonly byte[] s_NVMEM = Enumerable.Repeat((byte)0xFF, NVMEM_WORDS * 2).ToArray();

        static CmodFTDILib_CSharp()
        {
            for (int bank = 0; bank < GPIO_BANKS; bank++)
                for (int pin = 0; pin < GPIO_PINS; pin++)
                    s_PinLevels[bank, pin] = 1;
        }

        /// <summary>
        /// 7-bit addresses: every number on the settings file's line of the key, else the defaults.
        /// </summary>
        static int[] readI2CAddresses(string key, int[] defaults)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SETTINGS_FILE_NAME);
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] kv = line.Split('=');
                    if (kv.Length == 2 && kv[0].Trim().InsensitivelyEquals(key))
                        return kv[1].Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(_s => (int)_s.ConvertUnsigned() & 0x7F).ToArray();
                }
            }
            return defaults;
        }

        #endregion

        #region adapter and connection

        uint m_SelectedBank;
        List<byte[]> m_PulseScript = new List<byte[]>();

        public CmodFTDILib_CSharp()
        {
            FTDITables = new DataTable("FTDI");
            foreach (string column in new[] { "Index", "Desc", "Additional_Info", "Additional" })
                FTDITables.Columns.Add(column, typeof(string));
        }

        static bool isAdapterOfKind(CMOD cmod)
        {
            return cmod == CMOD.AUTODETECT || cmod == CMOD.FTDIMPSSE;
        }

        public void Scan(CMOD cmod)
        {
            FTDITables.Rows.Clear();
            if (isAdapterOfKind(cmod))
                FTDITables.Rows.Add("0", ADAPTER_PORT_NAME, ADAPTER_COM_PORT, ADAPTER_DEV_ID.ToString());
            log("SCAN {0}: {1} adapter(s)", cmod, FTDITables.Rows.Count);
        }

        /// <summary>
        /// The adapter is named by its list index (0) or by the id in its Additional column.
        /// </summary>
        public void Connect(CMOD cmod, uint portIndex)
        {
            if (!isAdapterOfKind(cmod) || (portIndex != 0 && portIndex != ADAPTER_DEV_ID))
                throw Exceptions.New<IOException>("No {0} command module at port {1}.", cmod, portIndex);

            m_AnsweringAddresses = readI2CAddresses("I2C", SETTINGS_I2C_DEFAULTS);
            int[] wordAddresses = readI2CAddresses("I2C16", SETTINGS_I2C16_DEFAULTS);
            foreach (int address in m_AnsweringAddresses)
            {
                int width = wordAddresses.Contains(address) ? 2 : 1;
                if (!s_I2CDevices.ContainsKey(address) || s_I2CDevices[address].Width != width)
                    s_I2CDevices[address] = new I2CDevice(width);
            }
            m_SelectedBank = 0;
            IsConnected = true;
            log("CONNECT {0} port {1}", cmod, portIndex);
        }

        int[] m_AnsweringAddresses = new int[0];

        public void Disconnect()
        {
            IsConnected = false;
            log("DISCONNECT");
        }

        public bool IsConnected { get; private set; }

        public DataTable FTDITables { get; private set; }

        public string Banner { get { return IsConnected ? "CMOD stand-in (memory) on FT2232H" : ""; } }
        public uint BaudRate { get { return IsConnected ? 12000000u : 0; } }
        public string CMODName { get { return IsConnected ? "FT2232H" : ""; } }
        public CMOD CMODType { get { return IsConnected ? CMOD.FTDIMPSSE : CMOD.UNKNOWN; } }
        public string CPUName { get { return IsConnected ? "MAXQ2000" : ""; } }
        public string CPUSpeedMHz { get { return IsConnected ? "20" : ""; } }
        public string DataLinkType { get { return IsConnected ? "USB" : ""; } }

        public IEnumerable<KeyValuePair<string, bool>> SupportedFeatures
        {
            get
            {
                return new[] { "I2C", "SMBus", "SPI", "GPIO", "NVMEM", "Pulse Script" }
                    .Select(_name => new KeyValuePair<string, bool>(_name, IsConnected));
            }
        }

        #endregion

        #region log

        bool m_LogEnabled;
        public event EventHandler LogEnabledChanged;
        public event EventHandler<LogUpdatedEventArgs> LogUpdated;

        public bool LogEnabled
        {
            get { return m_LogEnabled; }
            set
            {
                if (m_LogEnabled == value)
                    return;
                m_LogEnabled = value;
                LogEnabledChanged.SafeInvoke(this);
            }
        }

        void log(string format, params object[] args)
        {
            if (m_LogEnabled)
                LogUpdated.SafeInvoke(this, new LogUpdatedEventArgs(new[] { string.Format(format, args) + "\r\n" }));
        }

        #endregion

        #region firmware commands

        const byte CMD_SCRIPT_RECORD = 0xA7;
        const byte CMD_SCRIPT_RUN = 0xA9;
        const byte CMD_ACK = 0x10;
        const byte CMD_I2C_START = 0xA0;
        const byte CMD_I2C_WRITE = 0xA1;
        const byte CMD_I2C_READ = 0xA2;
        const byte CMD_I2C_STOP = 0xA3;
        const byte CMD_I2C_CLOCK9 = 0xA4;

        // Low-level I2C: after a start the next byte written is the address; the device it names
        // (null: nobody answered) takes the register pointer, then data.
        bool m_LowLevelAddressNext;
        bool m_LowLevelPointerNext;
        I2CDevice m_LowLevelDevice;

        /// <summary>
        /// Pulse script: records of {0xA7, offset, 0xF0 | pin, level} are stored, each answered
        /// with {offset, 0xA7 + ACK}; {0xA9, 0, count, 0} runs the script count times on the
        /// selected bank and answers {0xA9, 0, count, 0xA9 + ACK}. Other commands are refused.
        /// </summary>
        public bool SendCommand(byte[] commandBuffer, int bytecount_rx, out byte[] respBuffer, string comment)
        {
            respBuffer = new byte[0];
            if (!IsConnected || commandBuffer.NullOrEmpty())
                return false;

            var resp = new List<byte>();
            if (commandBuffer[0] == CMD_SCRIPT_RECORD && commandBuffer.Length % 4 == 0)
            {
                for (int i = 0; i < commandBuffer.Length; i += 4)
                {
                    if (commandBuffer[i] != CMD_SCRIPT_RECORD)
                        return false;
                    int step = commandBuffer[i + 1] / 2;
                    if (step == 0)
                        m_PulseScript.Clear();
                    if (step != m_PulseScript.Count)
                        return false;
                    m_PulseScript.Add(new[] { commandBuffer[i + 2], commandBuffer[i + 3] });
                    resp.Add(commandBuffer[i + 1]);
                    resp.Add((byte)(CMD_SCRIPT_RECORD + CMD_ACK));
                }
            }
            else if (commandBuffer[0] == CMD_SCRIPT_RUN && commandBuffer.Length == 4)
            {
                for (int n = 0; n < commandBuffer[2]; n++)
                    foreach (var step in m_PulseScript)
                        driveSelectedBankPin(step[0] & 0x0F, step[1] & 0x01);
                resp.AddRange(commandBuffer.Take(3));
                resp.Add((byte)(CMD_SCRIPT_RUN + CMD_ACK));
            }
            else if (commandBuffer[0] >= CMD_I2C_START && commandBuffer[0] <= CMD_I2C_CLOCK9 && commandBuffer.Length == 2)
            {
                resp.AddRange(lowLevelI2C(commandBuffer[0], commandBuffer[1]));
            }
            else
            {
                log("CMD {0} refused", SyntaxTool.ByteArrayToString(commandBuffer));
                return false;
            }

            log("CMD {0} {1}: {2}", comment, SyntaxTool.ByteArrayToString(commandBuffer), SyntaxTool.ByteArrayToString(resp));
            respBuffer = resp.Take(Math.Max(bytecount_rx, 0)).ToArray();
            return true;
        }

        /// <summary>
        /// The answer ends with the command plus ACK, or the command alone when no device
        /// acknowledged; a read puts the byte (0xFF from an empty bus) before it.
        /// </summary>
        byte[] lowLevelI2C(byte cmd, byte arg)
        {
            bool ack = true;
            var resp = new List<byte>();
            switch (cmd)
            {
                case CMD_I2C_START:
                    m_LowLevelAddressNext = true;
                    break;
                case CMD_I2C_WRITE:
                    if (m_LowLevelAddressNext)
                    {
                        m_LowLevelDevice = i2cDevice(arg);
                        m_LowLevelAddressNext = false;
                        m_LowLevelPointerNext = (arg & 0x01) == 0;
                    }
                    else if (m_LowLevelDevice != null && m_LowLevelPointerNext)
                    {
                        m_LowLevelDevice.Pointer = arg;
                        m_LowLevelPointerNext = false;
                    }
                    else if (m_LowLevelDevice != null)
                        m_LowLevelDevice.Put(arg);
                    ack = m_LowLevelDevice != null;
                    break;
                case CMD_I2C_READ:
                    ack = m_LowLevelDevice != null;
                    resp.Add(ack ? m_LowLevelDevice.Take() : (byte)0xFF);
                    break;
                default:   // stop, nine clocks: the bus is released
                    m_LowLevelAddressNext = false;
                    m_LowLevelDevice = null;
                    break;
            }
            resp.Add((byte)(ack ? cmd + CMD_ACK : cmd));
            return resp.ToArray();
        }

        #endregion

        #region I2C and SMBus

        public byte I2CSpeed { get; set; } = CmodComm.SpeedConfigByte(CmodComm.I2C_SPEED_STANDARD_HZ);

        /// <summary>
        /// The device at the 8-bit address, or null when that address does not answer.
        /// </summary>
        I2CDevice i2cDevice(byte devAddr8)
        {
            int address = devAddr8 >> 1;
            if (!IsConnected || !m_AnsweringAddresses.Contains(address))
            {
                log("I2C 0x{0:X2} NACK", devAddr8 & 0xFE);
                return null;
            }
            return s_I2CDevices[address];
        }

        public bool I2CStop()
        {
            return IsConnected;
        }

        /// <summary>
        /// Writes the first len bytes of wBuf (all of them for 0 or less): the register pointer,
        /// then data stored from it on.
        /// </summary>
        public bool I2CWriteStop(byte devAddr8, byte[] wBuf, int len)
        {
            I2CDevice device = i2cDevice(devAddr8);
            if (device == null)
                return false;

            byte[] bytes = (wBuf ?? new byte[0]).Take(len > 0 ? len : int.MaxValue).ToArray();
            if (bytes.Length > 0)
                device.Pointer = bytes[0];
            foreach (byte b in bytes.Skip(1))
                device.Put(b);

            log("I2C WR 0x{0:X2}: {1}", devAddr8 & 0xFE, SyntaxTool.ByteArrayToString(bytes));
            return true;
        }

        /// <summary>
        /// A write of wBuf (if any), then a read of rLen bytes from the pointer on; a read takes
        /// at least one byte.
        /// </summary>
        public bool I2CWriteReadStop(byte devAddr8, byte[] wBuf, int rLen, out byte[] rBuf)
        {
            rBuf = new byte[0];
            if (!wBuf.NullOrEmpty() && !I2CWriteStop(devAddr8, wBuf, 0))
                return false;

            I2CDevice device = i2cDevice(devAddr8);
            if (device == null)
                return false;

            rBuf = Enumerable.Range(0, Math.Max(rLen, 1)).Select(_i => device.Take()).ToArray();
            log("I2C RD 0x{0:X2}: {1}", devAddr8 & 0xFE, SyntaxTool.ByteArrayToString(rBuf));
            return true;
        }

        public bool I2CHostWriteStop(byte devAddr8, byte[] wBuf, int len)
        {
            return I2CWriteStop(devAddr8, wBuf, len);
        }

        /// <summary>
        /// No device on this board raises SMBALERT, so nobody answers the alert response address.
        /// </summary>
        public bool I2CAlertRespons(byte devAddr8, byte[] wBuf, int rLen, out byte[] rBuf)
        {
            rBuf = new byte[0];
            log("I2C ARA 0x{0:X2} NACK", devAddr8 & 0xFE);
            return false;
        }

        public bool SMBusQuick(byte devAddr8)
        {
            return i2cDevice(devAddr8) != null;
        }

        #endregion

        #region SPI

        public byte SPISpeed { get; set; } = CmodComm.SpeedConfigByte(1, 1);
        public int SPIConfigCPOL { get; set; }
        public int SPIConfigCPHA { get; set; }
        public bool SPIConfigCSActiveHigh { get; set; }
        public SPICSPinID SPIConfigCSPinID { get; set; }
        public SPICSShape SPIConfigCSShape { get; set; }

        /// <summary>
        /// One byte comes back for each byte sent: 0xFF while the command byte and written data
        /// go out, the register contents on a read.
        /// </summary>
        public bool SPITransfer(byte[] wBuf, out byte[] rBuf)
        {
            rBuf = new byte[0];
            if (!IsConnected)
                return false;

            rBuf = Enumerable.Repeat((byte)0xFF, wBuf.Length).ToArray();
            if (wBuf.Length > 0)
            {
                bool read = (wBuf[0] & 0x80) != 0;
                int reg = wBuf[0] & 0x7F;
                for (int i = 1; i < wBuf.Length; i++, reg = (reg + 1) & 0x7F)
                {
                    if (read)
                        rBuf[i] = s_SPIRegisters[reg];
                    else
                        s_SPIRegisters[reg] = wBuf[i];
                }
            }

            log("SPI {0}: {1}", SyntaxTool.ByteArrayToString(wBuf), SyntaxTool.ByteArrayToString(rBuf));
            return true;
        }

        #endregion

        #region GPIO

        bool isPin(int pin)
        {
            return IsConnected && pin > 0 && pin < GPIO_PINS;
        }

        void driveSelectedBankPin(int pin, int level)
        {
            s_PinOutputs[m_SelectedBank, pin] = true;
            s_PinLevels[m_SelectedBank, pin] = level;
        }

        public int PinRead(int pin)
        {
            if (!isPin(pin))
                return -1;

            s_PinOutputs[m_SelectedBank, pin] = false;
            log("PIN {0}.{1} IN: {2}", m_SelectedBank, pin, s_PinLevels[m_SelectedBank, pin]);
            return s_PinLevels[m_SelectedBank, pin];
        }

        public bool PinWrite(int pin, int state)
        {
            if (IsConnected && pin == 0 && state >= 0 && state < GPIO_BANKS)
            {
                m_SelectedBank = (uint)state;
                log("PIN BANK {0}", state);
                return true;
            }
            if (!isPin(pin) || (state != 0 && state != 1))
                return false;

            driveSelectedBankPin(pin, state);
            log("PIN {0}.{1} OUT: {2}", m_SelectedBank, pin, state);
            return true;
        }

        #endregion

        #region NVMEM

        bool isNVMEMRange(int wordAddr, int numOfWords)
        {
            return IsConnected && wordAddr + numOfWords <= NVMEM_WORDS;
        }

        /// <summary>
        /// Programming flash only clears bits; an erase sets them again.
        /// </summary>
        bool programNVMEM(ushort wordAddr, ushort[] words, bool bigEndian)
        {
            if (!isNVMEMRange(wordAddr, words.Length))
                return false;

            for (int i = 0; i < words.Length; i++)
            {
                int at = (wordAddr + i) * 2;
                byte hi = (byte)(words[i] >> 8), lo = (byte)words[i];
                s_NVMEM[at] &= bigEndian ? hi : lo;
                s_NVMEM[at + 1] &= bigEndian ? lo : hi;
            }
            log("NVMEM WR 0x{0:X4}: {1} word(s)", wordAddr, words.Length);
            return true;
        }

        public bool NVMEMBlockWriteBigEndian(ushort wordAddr, ushort[] words)
        {
            return programNVMEM(wordAddr, words, true);
        }

        public bool NVMEMBlockWriteLittleEndian(ushort wordAddr, ushort[] words)
        {
            return programNVMEM(wordAddr, words, false);
        }

        /// <summary>
        /// The bytes come back in memory order, two to a word in host order.
        /// </summary>
        public bool NVMEMByteDumpBigEndian(ushort wordAddr, ushort numOfWords, out ushort[] words)
        {
            words = new ushort[0];
            if (!isNVMEMRange(wordAddr, numOfWords))
                return false;

            words = Enumerable.Range(wordAddr, numOfWords).Select(_w => BitConverter.ToUInt16(s_NVMEM, _w * 2)).ToArray();
            log("NVMEM RD 0x{0:X4}: {1} word(s)", wordAddr, numOfWords);
            return true;
        }

        /// <summary>
        /// Erases the page that holds the word address.
        /// </summary>
        public bool NVMEMEraseSector(ushort wordAddr)
        {
            if (!IsConnected)
                return false;

            int page = wordAddr / NVMEM_PAGE_WORDS * NVMEM_PAGE_WORDS;
            for (int i = page * 2; i < (page + NVMEM_PAGE_WORDS) * 2; i++)
                s_NVMEM[i] = 0xFF;
            log("NVMEM ERASE 0x{0:X4}", page);
            return true;
        }

        #endregion
    }
}
