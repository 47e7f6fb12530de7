using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using TelneVo.Library;
using TelneVo.User;

namespace TelneVo.Cmod
{
    /// <summary>
    /// Cmod-Comm
    /// Description:
    /// Mimic of serial port class to communicate with Cmod-Comm software
    /// </summary>
    public class CmodComm
    {
        #region implements singleton

        /// <summary>
        /// One static lock guards CmodCommLib and every call into it. Monitor locks are re-entrant,
        /// so a method holding it may call another that takes it again (readCmodPinState calls
        /// selectCmodPinBank).
        /// </summary>
        static readonly object s_Mutex = new object();

        /// <summary>
        /// Current instance of CmodComm
        /// </summary>
        public static CmodComm Current
        {
            get;
            private set;
        }

        static CmodComm()
        {
            Current = new CmodComm();
        }

        /// <summary>
        /// the instance could never be initialized by the outside.
        /// </summary>
        private CmodComm()
        {
            // MinValue marks that no ConnOpen has succeeded yet.
            ConnectionTimeStamp = DateTime.MinValue;

            // The hint is not used; the first supported configuration is chosen, so HWInfo is set
            // even before any connection.
            IdentifyConnectedHWInfo(null);

            // When suspension ends, the event held back while suspended is raised.
            m_ConnectionEventSuspendResumeControl.Resumed += (_sender,_e) =>
            {
                notifyHandleConnectionStatusChanged(null);
            };
        }

        #endregion

        #region management of CmodCommLib


        /// <summary>
        /// <c>CmodCommLib</c> will be kept null till any CMOD is confirmed connected. 
        /// </summary>
        ICmodCommLib CmodCommLib
        {
            get;
            set;
        }

        /// <summary>
        /// to check whether legacy CmodCommLib is loaded at run-time.
        /// </summary>
        public bool IsLegacyCmodComm
        {
            get
            {
                return false;
            }
        }
            

        #endregion

        #region FTDI issues

                
        /// <summary>
        /// scanning an available FTDI device with specificed CMOD.
        /// </summary>
        /// <param name="cmod">CMOD expected to connect</param>
        public void FTDIScan(CMOD cmod)
        {
            // Checked before taking the lock, so scanning is refused once connected.
            if (IsConnected)
                throw Exceptions.New<IOException>("Command module is already connected.");

            lock (s_Mutex)
            {
                // Created on demand and reused by TemporaryOpen and ConnOpen until ConnClose
                // clears it.
                if (CmodCommLib == null)
                    CmodCommLib = new CmodFTDILib_CSharp();

                CmodCommLib.Scan(cmod);
            }
        }

        #endregion

        #region connection

        /// <summary>
        /// time of last successful connection
        /// </summary>
        public DateTime ConnectionTimeStamp
        {
            get;
            private set;
        }

        public bool IsConnected
        {
            get
            {
                // False both with no library and with a library that is not connected, as after
                // FTDIScan or a failed Connect.
                lock (s_Mutex)
                    return CmodCommLib != null && CmodCommLib.IsConnected;
            }
        }

        /// <summary>
        /// Get bus type of CMOD connected
        /// </summary>
        /// <returns>string expressed bus type</returns>
        public string ConnectedDataLinkType
        {
            // Like the other Connected* getters, this returns a neutral value instead of throwing
            // when no library exists.
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? "" : CmodCommLib.DataLinkType;
            }
        }

        public CMOD ConnectedCMOD
        {
            get
            {
                lock (s_Mutex)
                {
                    if (CmodCommLib == null)
                        return CMOD.UNKNOWN;
                    return CmodCommLib.CMODType;
                }
            }
        }

        public string ConnectedCMODType
        {
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? "" : CmodCommLib.CMODName;
            }
        }

        /// <summary>
        /// Target type that CMOD supports.
        /// </summary>
        /// <returns>String to indicate the target type</returns>
        public string ConnectedCMODCPUName
        {
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? "" : CmodCommLib.CPUName;
            }
        }

        /// <summary>
        /// Return the current CPU speed of connected target.
        /// </summary>
        public string ConnectedCMODCPUSpeedMHz
        {
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? "" : CmodCommLib.CPUSpeedMHz;
            }
        }

        /// <summary>
        /// get current CMOD connetced communication frequency
        /// </summary>
        /// <returns>current baud rate (unit in Hz)</returns>
        public uint ConnectedCMODBaudRate
        {
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? 0 : CmodCommLib.BaudRate;
            }
        }

        /// <summary>
        /// Get the connected CMOD comm firmware version
        /// which indentifies the CPU type, version, etc.
        /// </summary>
        public string ConnectedCMODBanner
        {
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? "" : CmodCommLib.Banner;
            }
        }


        /// <summary>
        /// Get FTDI table from connected CMOD
        /// </summary>
        /// <returns>DataTable which stores FTDI device info</returns>
        public DataTable ConnectedFTDIList
        {
            get
            {
                // Unlike the string getters, this yields null rather than an empty table.
                lock (s_Mutex)
                    return CmodCommLib == null ? null : CmodCommLib.FTDITables;
            }
        }

        public IEnumerable<KeyValuePair<string, bool>> ConnectedCMODFeatures
        {
            get
            {
                // An empty array lets callers enumerate without a null check.
                lock (s_Mutex)
                    return CmodCommLib == null ? new KeyValuePair<string, bool>[] { } : CmodCommLib.SupportedFeatures;
            }
        }

        #endregion

        #region notification of connection status changed

        public event EventHandler Connected;

        public event EventHandler Disconnected;

        public event EventHandler Disconnecting;

        Tap m_ConnectionEventSuspendResumeControl = new Tap();

        /// <summary>
        /// Each read takes a fresh flag from the suspend/resume tap; while the tap reports
        /// suspended, connection events are held back.
        /// </summary>
        public DisposableFlag ConnectionEventLock
        {
            get
            {
                return m_ConnectionEventSuspendResumeControl.GetOneTimeFlag();
            }
        }

        /// <summary>
        /// There is a single slot: a later deferred event overwrites an earlier one. Disconnecting
        /// followed by Disconnected while suspended leaves only Disconnected to be raised on
        /// resume.
        /// </summary>
        EventHandler m_PendingConnectionEvent;

        /// <summary>
        /// After this, resuming has no deferred event to raise unless a new one is held back.
        /// </summary>
        public void DiscardPendingConnectionEvent()
        {
            m_PendingConnectionEvent = null;
        }

        void notifyHandleConnectionStatusChanged(EventHandler eventHandler)
        {
            // The delegate is captured as it is now. Delegates are immutable, so handlers added
            // after this call and before resume are not part of what gets raised.
            if (m_ConnectionEventSuspendResumeControl.IsSuspended)
            {
                m_PendingConnectionEvent = eventHandler;
                return;
            }

            // A null handler comes from the Resumed callback and means "raise whatever was
            // deferred".
            if (eventHandler == null)
                eventHandler = m_PendingConnectionEvent;
            // Cleared before invoking, so a handler that re-enters this method does not replay the
            // same event.
            m_PendingConnectionEvent = null;

            ThreadTool.SafeInvoke(eventHandler, this);
        }

        #endregion

        #region quality of service

        public event EventHandler QoSChanged;

        int m_QoS;

        public bool QoS
        {
            get
            {
                return m_QoS != 0;
            }
            // The counter nests: true increments, false decrements, and only the 0→1 and 1→0 steps
            // go on to raise QoSChanged. For example, true, true, false leaves the count at 1 with
            // QoS still on and no event. Calls must be balanced; the getter treats any nonzero
            // count, negative included, as on.
            set
            {
                if (value)
                {
                    if (m_QoS++ != 0)
                        return;
                }
                else
                {
                    if (--m_QoS != 0)
                        return;
                }

                // Log delivery follows QoS: lines arriving while it is on are queued in
                // m_PendingLogs and released when it goes off.
                if (QoS)
                    LogSuspended = true;
                else
                    LogSuspended = false;

                ThreadTool.SafeInvoke(QoSChanged, this);
            }
        }

        #endregion

        #region connect/disconnect to CMOD

        /// <summary>
        /// Open a connection to the CMOD without notifying listeners.
        /// </summary>
        /// <param name="cmod">CMOD to connect</param>
        /// <param name="portIndex">index of the port</param>
        public void TemporaryOpen(CMOD cmod, uint portIndex)
        {
            lock (s_Mutex)
            {
                if (CmodCommLib == null)
                    CmodCommLib = new CmodFTDILib_CSharp();

                // Unlike ConnOpen, no log hooks, no timestamp, no SWire/SPI setup and no Connected
                // event.
                CmodCommLib.Connect(cmod, portIndex);
            }

            IdentifyConnectedHWInfo(ConnectedCMODCPUName);
            ConnectI2CIF();
        }

        /// <summary>
        /// Close a connection opened by <c>TemporaryOpen</c>.
        /// </summary>
        public void TemporaryClose()
        {
            notifyHandleConnectionStatusChanged(Disconnecting);
            // CmodCommLib must be non-null here. The instance is kept afterwards, so the
            // Connected* getters keep querying it instead of returning defaults.
            CmodCommLib.Disconnect();
            HWInfo = null;
            notifyHandleConnectionStatusChanged(Disconnected);
        }

        /// <summary>
        /// Open a connection to the CMOD.
        /// </summary>
        /// <param name="cmod">CMOD to connect</param>
        /// <param name="portIndex">index of the port</param>
        public void ConnOpen(CMOD cmod, uint portIndex)
        {
            lock (s_Mutex)
            {
                if (CmodCommLib == null)
                    CmodCommLib = new CmodFTDILib_CSharp();

                // Log hooks are attached before Connect, so traffic produced while connecting is
                // already forwarded.
                cmodCommLibLogStart();
                CmodCommLib.Connect(cmod, portIndex);
            }

            // Set only after Connect returns; a throwing Connect leaves the previous timestamp.
            ConnectionTimeStamp = DateTime.Now;
            IdentifyConnectedHWInfo(ConnectedCMODCPUName);
            connectGPIOIF();
            connectSWireIF();
            ConnectI2CIF();
            ConnectSPIIF();
            // Raised last, so listeners find HWInfo and the interfaces already set up.
            notifyHandleConnectionStatusChanged(Connected);
        }

        /// <summary>
        /// Close the connection to the CMOD.
        /// </summary>
        public void ConnClose()
        {
            // Raised before anything is torn down, so listeners can still use the connection.
            notifyHandleConnectionStatusChanged(Disconnecting);
            disconnectSWireIF();
            disconnectGPIOIF();
            // With HWInfo null, GPIOInfos is empty and the NVMEM* size properties throw
            // NullReferenceException.
            HWInfo = null;

            lock (s_Mutex)
            {
                // Without a library, this returns before Disconnected is raised, so listeners see
                // Disconnecting alone.
                if (CmodCommLib == null)
                    return;

                CmodCommLib.Disconnect();
                // Log hooks are removed after Disconnect, so traffic produced while disconnecting
                // is still forwarded.
                cmodCommLibLogStop();
                // A later ConnOpen or FTDIScan creates a fresh library.
                CmodCommLib = null;
            }

            notifyHandleConnectionStatusChanged(Disconnected);
        }

        /// <summary>
        /// Eight entries, matching the 3-bit frequency field (ids 0–7).
        /// </summary>
        public static readonly double[] SpeedFrequencies = new double[] {
            10000000,
            1000000,
            100000,
            10000,
            1000,
            100,
            10,
            1 };

        /// <summary>
        /// Ten entries, so only multiplier ids 0–9 have a value here, although the 4-bit field
        /// allows 0–15.
        /// </summary>
        public static readonly double[] SpeedMultipliers = new double[] {
            10,
            8,
            6.25,
            5,
            4,
            3.2, 
            2.5,
            2,
            1.6, 
            1.25 };

        /// <summary>
        /// Indexed by clockspeed_id: id 2 is 400000, the same as FindByte(2) → 400 kHz.
        /// </summary>
        public static readonly double[] I2C_ClcokSpeed = new double[] {
            100000,
            200000,
            400000,
            800000,
            1000000 };

        /// <summary>
        /// Memory in these descriptions is addressed and sized in words, not bytes.
        /// </summary>
        abstract class CmodCommHWInfo
        {
            public abstract bool IsLittleEndian { get; }
            public abstract int CodeWordBits { get; }
            public virtual int MemoryAddressBitWidth { get { return CodeWordBits; } }
            /// <summary>
            /// 16 bits give 2 bytes; a 12-bit word would also round up to 2.
            /// </summary>
            public virtual int MemoryWordByteLength { get { return CodeWordBits.DivRoundUp(8); } }
            public abstract uint GPIOBankCount { get; }
            public abstract IEnumerable<PinInfo> PinInfos { get; }
            public abstract int MemoryTotalWordLength { get; }
            public string GetMemoryAddressHexString(int address) { return "0x" + address.HexString(MemoryAddressBitWidth); }
            public abstract IEnumerable<MemoryParition> MemoryParitions { get; }
            public abstract int MemoryPageWordLength { get; }
        }

        class MAXQ2000_RBX : CmodCommHWInfo
        {
            public override bool IsLittleEndian { get { return false; } }
            public override int CodeWordBits { get { return 16; } }
            public override uint GPIOBankCount { get { return 1; } }
            /// <summary>
            /// Bank 0 holds 12 pins (ids 1–12, the last four aliased to SPI) and bank 1 holds 8
            /// pins (ids 1–8).
            /// </summary>
            public override IEnumerable<PinInfo> PinInfos { get { return m_PinInfos; } }
            public override int MemoryTotalWordLength { get { return 65536; } }
            /// <summary>
            /// The four partitions tile the whole 65536-word space with no gap: 0x8000 + 0x2000 +
            /// 0x2000 + 0x4000 = 0x10000. Only Data is unprotected.
            /// </summary>
            public override IEnumerable<MemoryParition> MemoryParitions { get { return m_MemoryParitions; } }
            public override int MemoryPageWordLength { get { return 128; } }

            // spec: MAXQ2000 user's manual, Revision 1, Section: 6. Digital GPIO Ports. Page 100.
            PinInfo[] m_PinInfos = new PinInfo[] {
                new PinInfo("P0.0/K1"   , 0, 1 ),
                new PinInfo("P0.1/K2"   , 0, 2 ),
                new PinInfo("P0.2/K3"   , 0, 3 ),
                new PinInfo("P0.3/K4"   , 0, 4 ),
                new PinInfo("P0.4/K5"   , 0, 5 ),
                new PinInfo("P0.5/K6"   , 0, 6 ),
                new PinInfo("P0.6/K7"   , 0, 7 ),
                new PinInfo("P0.7/K8"   , 0, 8 ),
                new PinInfo("P5.4/K9"   , 0, 9  , "SPI CS"),
                new PinInfo("P5.6/K10"  , 0, 10 , "SPI SCLK"),
                new PinInfo("P5.7/K11"  , 0, 11 , "SPI MISO"),
                new PinInfo("P5.5/K12"  , 0, 12 , "SPI MOSI"),
                new PinInfo("P1.0/K1PRIME"   , 1, 1 ),
                new PinInfo("P1.1/K2PRIME"   , 1, 2 ),
                new PinInfo("P1.2/K3PRIME"   , 1, 3 ),
                new PinInfo("P1.3/K4PRIME"   , 1, 4 ),
                new PinInfo("P1.4/K5PRIME"   , 1, 5 ),
                new PinInfo("P1.5/K6PRIME"   , 1, 6 ),
                new PinInfo("P1.6/K7PRIME"   , 1, 7 ),
                new PinInfo("P1.7/K8PRIME"   , 1, 8 )};

            // spec: MAXQ2000 user's manual, Revision 1, Section: 5.3 Executing Code in Flash/EEPROM Code Space. Page 72.
            MemoryParition[] m_MemoryParitions = new MemoryParition[] {
                new RWMemoryParition(0x0000, 0x8000, "Program"  , true),
                new RWMemoryParition(0x8000, 0x2000, "Utility"  , true),
                new RWMemoryParition(0xA000, 0x2000, "Reserved" , true),
                new RWMemoryParition(0xC000, 0x4000, "Data"     , false),
            };
        }

        public class MemoryParition
        {
            public int Address { get; private set; }
            public int Length { get; private set; }
            public string Name { get; private set; }
            public bool Protected { get; private set; }
            public bool Readable { get; private set; }
            public bool Writeable { get; private set; }
            public MemoryParition(int address, int length, string name, bool protect, bool readable, bool writeable)
            {
                Address = address;
                Length = length;
                Name = name;
                Protected = protect;
                Readable = readable;
                Writeable = writeable;
            }
            /// <summary>
            /// Inclusive-end overlap test. Partition 0x8000 of length 0x2000 ends at 0x9FFF. A
            /// range 0x9FF0 of length 0x20 ends at 0xA00F and overlaps. A range starting at 0xA000
            /// does not.
            /// </summary>
            public bool Intersect(int address, int length)
            {
                if (Address > address + length - 1)
                    return false;
                if (address > Address + Length - 1)
                    return false;
                return true;
            }
        }

        public class RWMemoryParition : MemoryParition
        {
            public RWMemoryParition(int address, int length, string name, bool protect) : base(address, length, name, protect, true, true) { }
        }
        public class ROMemoryParition : MemoryParition
        {
            public ROMemoryParition(int address, int length, string name, bool protect) : base(address, length, name, protect, true, false) { }
        }
        public class WOMemoryParition : MemoryParition
        {
            public WOMemoryParition(int address, int length, string name, bool protect) : base(address, length, name, protect, false, true) { }
        }

        static CmodCommHWInfo[] m_SupportingHWInfo = new CmodCommHWInfo[] { 
            new MAXQ2000_RBX()
        };

        CmodCommHWInfo HWInfo
        {
            get;
            set;
        }

        /// <summary>
        /// The only entry of m_SupportingHWInfo is always selected; First() relies on the array
        /// being non-empty.
        /// </summary>
        void IdentifyConnectedHWInfo(string hint)
        {
            // so far, there is only one supported hardware configuration.
            HWInfo = m_SupportingHWInfo.First();
        }

        /// <summary>
        /// Returns an empty set when HWInfo is null, and the callers treat an empty set as
        /// "allowed". The range check runs only when HWInfo exists. For example, address 0xFFF0
        /// with length 0x20 ends at 0x10010, which is past 65536 words, so it throws
        /// IndexOutOfRangeException.
        /// </summary>
        IEnumerable<MemoryParition> WhereInMemoryPartitions(int address, int length)
        {
            if (HWInfo == null || HWInfo.MemoryParitions.NullOrEmpty())
                return Enumerable.Empty<MemoryParition>();

            if (address < 0 || length <= 0 ||
                address + length > HWInfo.MemoryTotalWordLength)
            {
                string s;
                if (length == 1)
                    s = "Address {0} is outside of memory.".FormatBy(HWInfo.GetMemoryAddressHexString(address));
                else
                    s = "Range {0} ~ {1} is outside of memory.".FormatBy(HWInfo.GetMemoryAddressHexString(address), HWInfo.GetMemoryAddressHexString(address + length - 1));
                throw Exceptions.New<IndexOutOfRangeException>(s);
            }

            // The Where is lazy, so each NullOrEmpty/Any/All in the callers re-runs Intersect over
            // the partitions.
            return HWInfo.MemoryParitions.Where(_memPart => _memPart.Intersect(address, length));
        }

		#endregion

        #region I2C

        /// <summary>
        /// I2C in standard mode (100Khz)
        /// </summary>
        public const uint I2C_SPEED_STANDARD_HZ = 100000;

        /// <summary>
        /// I2C in fast mode (400Khz)
        /// </summary>
        public const uint I2C_SPEED_FAST_HZ = 400000;

        /// <summary>
        /// I2C in 100Khz
        /// </summary>
        public const uint I2C_SPEED_100_KHZ = 100000;

        /// <summary>
        /// I2C in 200Khz
        /// </summary>
        public const uint I2C_SPEED_200_KHZ = 200000;

        /// <summary>
        /// I2C in 400Khz
        /// </summary>
        public const uint I2C_SPEED_400_KHZ = 400000;

        /// <summary>
        /// I2C in 800Khz
        /// </summary>
        public const uint I2C_SPEED_800_KHZ = 800000;

        /// <summary>
        /// I2C in 1Mhz
        /// </summary>
        public const uint I2C_SPEED_1_MHZ = 1000000;

        const uint I2C_SPEED_DEFAULT_HZ = I2C_SPEED_STANDARD_HZ;

        /// <summary>
        /// Valid I2C config bytes are 1–5; each equals its clockspeed_id plus one.
        /// </summary>
        const byte SPEED_CONFIG_1MHZ = 5;
        const byte SPEED_CONFIG_800KHZ = 4;
        const byte SPEED_CONFIG_400KHZ = 3;
        const byte SPEED_CONFIG_200KHZ = 2;
        const byte SPEED_CONFIG_100KHZ = 1;

        /// <summary>
        /// To decouple the responsibility and task Cmod-Comm
        /// developer want to split the speed configuration
        /// into two parts which are multiplier and frequency
        /// </summary>
        /// <param name="speed">speed to write in MAXQ2000.</param>
        /// <param name="multiplier_id">NOT for I2C. index of speed item on combobox, indicates which multiplier used on SPI communication</param>
        /// <param name="frequency_id">index of speed item on comboxox, indicates which frequency used on SPI communication</param>
        public static void SpeedConfigByteSplit(byte speed, out int multiplier_id, out int frequency_id)
        {
            // speed = (frequency << 4) | multiplier;
            multiplier_id = speed & 0x0F;   		// take the lower four bits out of 8-bits
            // Bit 7 is ignored: 0xF4 and 0x74 both give frequency 7 and multiplier 4.
            frequency_id = (speed & 0x70) >> 4;     // take the 5th, 6th, 7th bits out of 8-bits

            // i.e. frequency_id = "111", multiplier_id = "0100" => speed = 0111 0100
        }

        /// <summary>
        /// similar as above but with different organization.
        /// Cmod-comm api uses index of speed on COMBOX as a direct paramter
        /// i.e.
        ///          multi freq
        /// "010-1 : 0011 0000" => 48MHZ/8
        /// </summary>
        /// <param name="multiplier_id"></param>
        /// <param name="frequency_id"></param>
        public static byte SpeedConfigByte(int multiplier_id, int frequency_id)
        {
            // Out-of-range ids are masked, not rejected. Frequency 9 (1001b) keeps only 001b, and
            // multiplier 3 with frequency 1 gives 0x13.
            return (byte)(
                ((frequency_id & 0x07) << 4) | 
                ((multiplier_id & 0x0f))
                );
        }

	    /// <summary>
        /// Find index of I2C meta array for the given byte-written speed.
        /// </summary>
        /// <param name="confg_hz">given byte written speed.</param>
        /// <param name="clockspeed_id">index of speed item on combobox, indicates which i2c speed used on I2C communication</param>
        public static void FindSpeedIndex(byte confg_hz, out int clockspeed_id)
        {
            // Bytes outside 1–5 give index 0, the same as 100 kHz, without an error.
            clockspeed_id = 0;
            switch (confg_hz)
            {
                case SPEED_CONFIG_1MHZ:
                   clockspeed_id = 4;
                   break;
                case SPEED_CONFIG_800KHZ:
                   clockspeed_id = 3;
                   break;
                case SPEED_CONFIG_400KHZ:
                   clockspeed_id = 2;
                   break;
                case SPEED_CONFIG_200KHZ:
                   clockspeed_id = 1;
                   break;
                case SPEED_CONFIG_100KHZ:
                   clockspeed_id = 0;
                   break;
            }
        }

        /// <summary>
        /// This is the invert function of FindSpeedIndex
        /// </summary>
        /// <param name="clockspeed_id"></param>
        public static byte FindByte(int clockspeed_id)
        {
            switch (clockspeed_id) 
            {
                case 4: return SPEED_CONFIG_1MHZ;       // 1MHZ
                case 3: return SPEED_CONFIG_800KHZ;     // 800KHZ
                case 2: return SPEED_CONFIG_400KHZ;     // 400KHZ
                case 1: return SPEED_CONFIG_200KHZ;     // 200KHZ
                case 0: return SPEED_CONFIG_100KHZ;     // 100KHZ
                default: throw Exceptions.New<ArgumentOutOfRangeException>();
            }
        }

        /// <summary>
        /// Find byte configuration for given speed.
        /// </summary>
        /// <param name="hz">rate of speed</param>
        /// <returns>configuration speed to write in MAXQ2000</returns>
        public static byte SpeedConfigByte(uint hz)
        {
            // Only the five I2C rates are accepted; any other value throws
            // ArgumentOutOfRangeException.
            switch (hz)
            {
                case I2C_SPEED_800_KHZ:                 // 800Khz
                    return SPEED_CONFIG_800KHZ;
                case I2C_SPEED_400_KHZ:                 // 400Khz
                    return SPEED_CONFIG_400KHZ;
                case I2C_SPEED_200_KHZ:                 // 200Khz
                    return SPEED_CONFIG_200KHZ;
                case I2C_SPEED_100_KHZ:                 // 100Khz
                    return SPEED_CONFIG_100KHZ;
                case I2C_SPEED_1_MHZ:                   // 1Mhz
                    return SPEED_CONFIG_1MHZ;
                default:
                    throw Exceptions.New<ArgumentOutOfRangeException>();
            }
        }

        /// <summary>
        /// Convert I2C speed byte into hz
        /// </summary>
        /// <param name="i2c_speed">I2C Speed Byte</param>
        /// <returns>Hz</returns>
        public static uint ByteToSpeed(byte i2c_speed)
        {
            switch (i2c_speed)
            {
                case SPEED_CONFIG_1MHZ:
                    return I2C_SPEED_1_MHZ;
                case SPEED_CONFIG_800KHZ:
                    return I2C_SPEED_800_KHZ;
                case SPEED_CONFIG_400KHZ:
                    return I2C_SPEED_400_KHZ;
                case SPEED_CONFIG_200KHZ:
                    return I2C_SPEED_200_KHZ;
                case SPEED_CONFIG_100KHZ:
                    return I2C_SPEED_100_KHZ;
                default:
                    throw Exceptions.New<ArgumentOutOfRangeException>();
            }
        }

        /// <summary>
        /// With no library, this returns false with an empty response. bytecount_rx is the number
        /// of response bytes expected.
        /// </summary>
        public bool LowLevelCommand(byte[] commandBuffer, int bytecount_rx, out byte[] respBuffer, string comment = "")
        {
            lock (s_Mutex)
            {
                if (CmodCommLib == null)
                {
                    respBuffer = new byte[0];
                    return false;
                }
                return CmodCommLib.SendCommand(commandBuffer, bytecount_rx, out respBuffer, comment);
            }
        }

        #endregion

        #region IOW GPIO with CMOD

        /// <summary>
        /// fires after <c>PinState</c> value of <see cref="PinInfo"/> on connected CMOD is changed by accesses done through the connection with the info.
        /// </summary>
        public event EventHandler<CmodCommGPIOStatusChangedEventArgs> GPIOStatusChanged;

        /// <summary>
        /// <c>PinInfo</c> info instances to indicate pins on the connected CMOD.
        /// </summary>
        public IEnumerable<PinInfo> GPIOInfos
        {
            get
            {
                // Empty after ConnClose, because HWInfo is then null.
                if (HWInfo != null)
                    return HWInfo.PinInfos;
                else
                    return Enumerable.Empty<PinInfo>();
            }
        }

        /// <summary>
        /// Grab a GPIO pin info object with the given hint.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>The pin info object matching <paramref name="name"/>.</returns>
        public PinInfo GPIOGetInfo(string name)
        {
            // SingleOrDefault returns null when no pin matches and throws
            // InvalidOperationException when more than one does.
            return GPIOInfos.SingleOrDefault(_gpioInfo => _gpioInfo.MatchName(name));
        }
        
        void connectGPIOIF()
        {
            // Reset first so the reads below re-select their bank instead of trusting a stale
            // cache. Every pin is read with changeDir, which records it as input.
            m_SelectedGPIOBank = uint.MaxValue;

            foreach (PinInfo pinInfo in GPIOInfos)
            {
                pinInfo.PropertyChanged += GPIOInfo_PropertyChanged;
                pinInfo.Read(this, true);
            }
        }

        void disconnectGPIOIF()
        {
            foreach (PinInfo pinInfo in GPIOInfos)
                pinInfo.PropertyChanged -= GPIOInfo_PropertyChanged;
        }

        /// <summary>
        /// uint.MaxValue means no bank is known to be selected, which forces a select on the next
        /// pin access. Only connectGPIOIF resets it.
        /// </summary>
        uint m_SelectedGPIOBank = uint.MaxValue;

        /// <summary>
        /// The bank is selected by writing the bank number to pin 0. The cached value skips the
        /// command when the bank is unchanged and is updated only after a successful select.
        /// CmodCommLib must be non-null.
        /// </summary>
        void selectCmodPinBank(uint bank)
        {
            lock (s_Mutex)
            {
                if (m_SelectedGPIOBank == bank)
                    return;

                // expected to return true
                if (!CmodCommLib.PinWrite(0, (int)bank))
                    throw Exceptions.New<IOException>("Cannot select GPIO bank {0}.", bank);

                m_SelectedGPIOBank = bank;
            }
        }
        
        private PinState readCmodPinState(uint bank, uint pin)
        {
            lock (s_Mutex)
            {
                selectCmodPinBank(bank);

                // 1 maps to High, 0 to Low, and any other result to NotSet.
                switch(CmodCommLib.PinRead((int)pin))
                {
                    case 1: return PinState.High;
                    case 0: return PinState.Low;
                    default: return PinState.NotSet;
                }
            }
        }

        /// <summary>
        /// Set specific GPIO pin output state
        /// </summary>
        /// <param name="bank">a bank of GPIO</param>
        /// <param name="pin">a pin number of GPIO</param>
        /// <param name="pinState">the specific state (LOW or HIGH)</param>
        private void writeCmodPinState(uint bank, uint pin, PinState pinState)
        {
            lock (s_Mutex)
            {
                int s;
                switch (pinState)
                {
                    case PinState.Low:
                        s = 0;
                        break;

                    case PinState.High:
                        s = 1;
                        break;

                    // NotSet sends nothing, not even a bank select.
                    default:
                        return;
                }

                selectCmodPinBank(bank);

                // I/O setting procedure
                // prior output action, it requires further judgement to see
                // whether the pin is already in output mode or not.
                CmodCommLib.PinWrite((int)pin, s);
            }
        }

        void GPIOInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ThreadTool.SafeInvoke(GPIOStatusChanged, this, new CmodCommGPIOStatusChangedEventArgs((PinInfo)sender));
        }

        /// <summary>
        /// GPIO pin direction
        /// </summary>
        public enum PinDir
        {
            /// <summary>
            /// input
            /// </summary>
            In = 0,

            /// <summary>
            /// output
            /// </summary>
            Out = 1,

            // the names the pin panels use
            Input = In,
            Output = Out,
        }
        
        /// <summary>
        /// GPIO pin state
        /// </summary>
        public enum PinState
        {
            /// <summary>
            /// unknown
            /// </summary>
            NotSet = -1,
            /// <summary>
            /// low/false
            /// </summary>
            Low = 0,
            /// <summary>
            /// high/true
            /// </summary>
            High = 1,

            // the names the pin panels use
            Set = High,
            Clear = Low,
        };

        public class PinInfo : ObservableContainer, INameable
        {
            public const char NameSeparator = '/';
            public string Name { get; private set; }
            public uint Bank { get; private set; }
            public uint Pin { get; private set; }
            public string Alias
            {
                get { return (string)GetObservable<string>("Alias"); }
                set { SetObservable("Alias", value); }
            }
            public PinDir Dir
            {
                get { return (PinDir)GetObservable<PinDir>("Dir"); }
                internal set { SetObservable("Dir", value); }
            }
            public PinState State
            {
                get { return (PinState)GetObservable<PinState>("State"); }
                internal set { SetObservable("State", value); }
            }

            /// <summary>
            /// Direction starts as In and State as NotSet until the first Read or Write.
            /// </summary>
            internal PinInfo(string name, uint bank, uint id, string alias = null) : base(null, null, true) { Name = name; Bank = bank; Pin = id; AddKey<string>("Alias", alias); AddKey<PinDir>("Dir", PinDir.In); AddKey<PinState>("State", PinState.NotSet); }

            /// <summary>
            /// Matches the whole name or any '/'-separated part, ignoring case. "k12" matches
            /// "P5.5/K12", "K1" does not match "P1.0/K1PRIME", and "P5" matches nothing.
            /// </summary>
            public bool MatchName(string hint)
            {
                if (hint.IsNotMeaningful())
                    return false;

                if (Name.InsensitivelyEquals(hint))
                    return true;

                return Name.Split(NameSeparator).InsensitivelyContains(hint);
            }

            /// <summary>
            /// Records the direction only; nothing is sent to the CMOD.
            /// </summary>
            public void SetDir(CmodComm cmodComm, PinDir dir)
            {
                Dir = dir;
            }

            /// <summary>
            /// Let CMOD read value from the GPIO specificed by index in a Information object.
            /// The ditection is set to IN as the lower layer procedures.
            /// Furthermore, store the pin value into Information object.
            /// </summary>
            /// <param name="cmodComm"></param>
            /// <param name="changeDir"></param>
            /// <param name="refreshUI">a pin view asks: the direction follows the access, and listeners are told even when nothing changed</param>
            /// <param name="throwExceptions">false: a failed read is logged and gives NotSet</param>
            /// <param name="externalAccess">a panel drives the pin: the direction follows the access</param>
            /// <returns>pin state : High / Low</returns>
            public PinState Read(CmodComm cmodComm, bool changeDir = false, bool refreshUI = false, bool throwExceptions = true, bool externalAccess = false)
            {
                if (!throwExceptions)
                {
                    try { return Read(cmodComm, changeDir, refreshUI, true, externalAccess); }
                    catch (Exception x) { LogCenter.ErrorLine(Name, "pin read failed: " + x.Message); return PinState.NotSet; }
                }

                changeDir |= refreshUI | externalAccess;
                using (BoolCounterExtension.GetOneTimeFlag(PropertyChangedEventTap))
                {
                    if (refreshUI)
                        NotifyPropertyChanged();

                    // Reading a pin recorded as output throws unless changeDir is set. Only the
                    // recorded Dir changes; the read is the only command sent.
                    if (Dir != PinDir.In && !changeDir)
                        throw Exceptions.New<InvalidOperationException>();

                    Dir = PinDir.In;
                    State = cmodComm.readCmodPinState(Bank, Pin);
                    return State;
                }
            }

            /// <summary>
            /// Set CMOD to send a logical level to the specified GPIO pin
            /// The ditection is set to OUT as the lower layer procedures.
            /// </summary>
            /// <param name="cmodComm"></param>
            /// <param name="state"></param>
            /// <param name="changeDir"></param>
            /// <param name="refreshUI">a pin view asks: the direction follows the access, and listeners are told even when nothing changed</param>
            /// <param name="externalAccess">a panel drives the pin: the direction follows the access</param>
            public void Write(CmodComm cmodComm, PinState state, bool changeDir = false, bool refreshUI = false, bool externalAccess = false)
            {
                changeDir |= refreshUI | externalAccess;
                using (BoolCounterExtension.GetOneTimeFlag(PropertyChangedEventTap))
                {
                    if (refreshUI)
                        NotifyPropertyChanged();

                    if (Dir != PinDir.Out && !changeDir)
                        throw Exceptions.New<InvalidOperationException>();

                    // The hardware write comes before Dir and State are updated, so a failed bank
                    // select leaves the recorded state unchanged. With NotSet nothing is sent, yet
                    // Dir becomes Out and State NotSet.
                    cmodComm.writeCmodPinState(Bank, Pin, state);
                    Dir = PinDir.Out;
                    State = state;
                }
            }

            /// <summary>
            /// Works from the recorded State without re-reading the pin, so a pin never read or
            /// written throws.
            /// </summary>
            public void Toggle(CmodComm cmodComm, bool changeDir = false)
            {
                if (State == PinState.NotSet)
                    throw Exceptions.New<InvalidOperationException>();

                Write(cmodComm, State == PinState.Low ? PinState.High : PinState.Low, changeDir);
            }
        }

        #endregion

        #region I2C

        public class I2CMsg
        {
            public object Tag { get; set; }
            /// <summary>
            /// Direction comes only from RdLen: a message with RdLen 0 or less is a write.
            /// </summary>
            public bool Rd { get { return RdLen > 0; } }        // rd=0: wr / rd=1; rd
            public bool Wr { get { return !Rd; } }              // wr=0: rd / wr=1: wr
            public int Addr8
            {
                get;
                private set;
            }
            public int RdLen
            {
                get;
                private set;
            }

            byte[] m_Buf;
            public byte[] Buf
            {
                get
                {
                    return m_Buf;
                }
                // A write buffer is stored as given, without a copy. A read buffer must hold at
                // least RdLen bytes: with RdLen 2 and a 3-byte response, the first 2 are kept;
                // with 1 byte, ArgumentException is thrown.
                internal set
                {
                    if (value == null)
                    {
                        m_Buf = null;
                        return;
                    }

                    if (Wr)
                    {
                        m_Buf = value;
                        return;
                    }

                    if (value.Length == RdLen)
                    {
                        m_Buf = value;
                        return;
                    }

                    if (value.Length > RdLen)
                    {
                        m_Buf = value.Take(RdLen).ToArray();
                        return;
                    }

                    throw Exceptions.New<ArgumentException>();
                }
            }

            /// <summary>
            /// Never null: the side that does not apply, or a null Buf, gives an empty array.
            /// </summary>
            public byte[] WrBuf { get { return Wr ? Buf ?? new byte[0] : new byte[0]; } }
            public byte[] RdBuf { get { return Rd ? Buf ?? new byte[0] : new byte[0]; } }

            /// <summary>
            /// Private, so messages are made only through RdMsg and WrMsg.
            /// </summary>
            I2CMsg() { }

            public override string ToString()
            {
                var l = new List<string>();
                l.Add("SLAVE 0x" + Addr8.HexString(8));
                if (Rd)
                {
                    l.Insert(0, "RD");
                    l.Add("LEN " + RdLen);
                }
                else // Wr
                {
                    l.Insert(0, "WR");
                    l.Add("LEN " + WrBuf.Length);
                    l.Add(WrBuf.ByteArrayToString());
                }
                return l.JoinWithSpace();
            }

            /// <summary>
            /// A len of 0 or less yields a write message with a null buffer.
            /// </summary>
            public static I2CMsg RdMsg(int addr8, int len)
            {
                return new I2CMsg { Addr8 = addr8, RdLen = len, Buf = null };
            }
            /// <summary>
            /// ToArray copies the data, so later changes to the source do not reach the message.
            /// </summary>
            public static I2CMsg WrMsg(int addr8, IEnumerable<byte> data)
            {
                return new I2CMsg { Addr8 = addr8, RdLen = 0, Buf = data.ToArray() };
            }
        }

        private void ConnectI2CIF()
        {
        }

        /// <summary>
        /// I2C register setting
        /// </summary>
        public byte I2CSpeed
        {
            // Without a library, the getter returns the code for 100 kHz (1) instead of throwing,
            // but the setter throws.
            get
            {
                lock (s_Mutex)
                {
                    if (CmodCommLib != null)
                        return CmodCommLib.I2CSpeed;

                    return SpeedConfigByte(I2C_SPEED_DEFAULT_HZ);
                }
            }
            set
            {
                lock (s_Mutex)
                {
                    if (CmodCommLib == null)
                        throw Exceptions.CMODNotConnException;

                    CmodCommLib.I2CSpeed = value;
                }
            }
        }

        /// <summary>
        /// Kept on this side so the setting survives ConnClose and is copied onto a new library in
        /// cmodCommLibLogStart.
        /// </summary>
        bool m_LogEnabled;
        public event EventHandler LogEnabledChanged;

        public event EventHandler LogSuspendedChanged;
        public bool LogSuspended 
        { 
            get { return m_LogSuspendedCounter.BoolValue; } 
            set { m_LogSuspendedCounter.BoolValue = value; } 
        }

        public event EventHandler<LogUpdatedEventArgs> LogUpdated;
        public bool LogEnabled 
        {
            get { return m_LogEnabled; }
            set
            {
                m_LogEnabled = value;
                lock (s_Mutex)
                {
                    if (CmodCommLib != null)
                        CmodCommLib.LogEnabled = m_LogEnabled;
                }
            }
        }

        BoolCounter m_LogSuspendedCounter = new BoolCounter();
        Queue<string> m_PendingLogs = new Queue<string>();
        void cmodCommLibLogStart()
        {
            m_PendingLogs.Clear();

            // Subscribed before Reset, so a status change caused by Reset reaches
            // handleLogSuspendedChanged.
            m_LogSuspendedCounter.StatusChanged += (_sender, _e) => handleLogSuspendedChanged();
            m_LogSuspendedCounter.Reset();
            
            CmodCommLib.LogEnabled = LogEnabled;
            CmodCommLib.LogEnabledChanged += onCmodCommLibLogEnabledChanged;
            CmodCommLib.LogUpdated += onCmodCommLibLogUpdated;
        }
        /// <summary>
        /// The lib's LogEnabledChanged is detached before LogEnabled is forced false, so that
        /// change is not relayed and m_LogEnabled keeps the caller's choice for the next
        /// connection. ClearStatusChangedListener undoes the += made in cmodCommLibLogStart;
        /// without it, every ConnOpen would stack another handler.
        /// </summary>
        void cmodCommLibLogStop()
        {
            CmodCommLib.LogUpdated -= onCmodCommLibLogUpdated;
            CmodCommLib.LogEnabledChanged -= onCmodCommLibLogEnabledChanged;
            CmodCommLib.LogEnabled = false;

            m_LogSuspendedCounter.Reset();
            m_LogSuspendedCounter.ClearStatusChangedListener();
        }
        /// <summary>
        /// Queued lines are released as one batch when suspension ends, then dropped from the
        /// queue.
        /// </summary>
        void handleLogSuspendedChanged()
        {
            ThreadTool.SafeInvoke(LogSuspendedChanged, this);

            if (!LogSuspended && m_PendingLogs.Count > 0)
            {
                ThreadTool.SafeInvoke(LogUpdated, this, new LogUpdatedEventArgs(m_PendingLogs.ToArray()));
                m_PendingLogs.Clear();
            }
        }
        /// <summary>
        /// Whenever the library toggles logging, lines queued so far are discarded.
        /// </summary>
        void onCmodCommLibLogEnabledChanged(object sender, EventArgs e)
        {
            m_PendingLogs.Clear();
            ThreadTool.SafeInvoke(LogEnabledChanged, this);
        }
        /// <summary>
        /// Lines are dropped outright when logging is off. They are queued, not delivered, while
        /// logging is suspended.
        /// </summary>
        void onCmodCommLibLogUpdated(object sender, LogUpdatedEventArgs e)
        {
            if (!LogEnabled)
                return;

            if (LogSuspended)
                m_PendingLogs.EnqueueRange(e.Log);
            else
                ThreadTool.SafeInvoke(LogUpdated, this, e);
        }

        /// <summary>
        /// Used for message sequences that I2CTransfer cannot fold into one transaction. Each
        /// message goes out as its own stop-terminated transaction, in order. A failed message or
        /// an exception makes this return false; an exception is logged, not rethrown.
        /// </summary>
        bool i2c_xfer(IEnumerable<I2CMsg> msgs)
        {
            try
            {
                // Count() and ElementAt() re-walk the sequence on every pass, so pass an array or
                // list rather than a lazy query.
                for (int i = 0; i < msgs.Count(); i++)
                {
                    var msg = msgs.ElementAt(i);
                    if (msg.Rd)
                    {
                        // Addr8 is the 8-bit form with R/W in bit 0. 7-bit address 0x50 gives
                        // 0xA0, and setting the read bit gives 0xA1.
                        byte devAddr8 = (byte)(msg.Addr8 | 0x01); // set read bit
                        byte[] wBuf = new byte[] { };
                        int rLen = msg.RdLen;
                        byte[] rBuf = new byte[rLen];
                        if (!CmodCommLib.I2CWriteReadStop(devAddr8, wBuf, rLen, out rBuf))
                            return false;
                        msg.Buf = rBuf;
                    }
                    else
                    {
                        // Clearing bit 0 turns 0xA1 back into 0xA0.
                        byte devAddr8 = (byte)(msg.Addr8 & ~0x01); // clear read bit
                        byte[] wBuf = msg.Buf;
                        int rLen = msg.RdLen;
                        byte[] rBuf = new byte[] { };
                        if (!CmodCommLib.I2CWriteStop(devAddr8, wBuf, rLen))
                            return false;
                    }
                }

                return true;
            }
            catch (Exception x)
            {
                LogCenter.ErrorLine(MethodBase.GetCurrentMethod().Name, "exception grabbed: " + x.Message);
                return false;
            }
            finally
            {
                // Runs after success and after a caught exception alike, so the bus gets a stop
                // either way. An exception from I2CStop itself propagates.
                CmodCommLib.I2CStop();
            }
        }

        /// <summary>
        /// The lock is held across the whole sequence so no other thread's traffic can interleave.
        /// One read, one write, or a write followed by a read of the same Addr8 go out as a single
        /// library call. Anything else goes to i2c_xfer.
        /// </summary>
        public bool I2CTransfer(IEnumerable<I2CMsg> msgs)
        {
            lock (s_Mutex)
            {
                LogCenter.VerboseLine(MethodBase.GetCurrentMethod().Name, msgs);

                // A null or empty sequence succeeds without touching the bus, even when nothing is
                // connected.
                if (msgs.NullOrEmpty())
                    return true;

                if (msgs.Count() == 1)
                {
                    var msg = msgs.Single();
                    if (msg.Rd)
                    {
                        byte[] wBuf = new byte[] { };
                        int rLen = msg.RdLen;
                        byte[] rBuf;
                        // Addr8 is passed unchanged here; bit 0 is not forced as in i2c_xfer.
                        if (!CmodCommLib.I2CWriteReadStop((byte)msg.Addr8, wBuf, rLen, out rBuf))
                            return false;

                        // The Buf setter throws ArgumentException if the library returned fewer
                        // than RdLen bytes.
                        if (msg.Rd)
                            msg.Buf = rBuf;
                    }
                    else
                    {
                        byte[] wBuf = msgs.Single().Buf;
                        int rLen = 0;
                        if (!CmodCommLib.I2CWriteStop((byte)msg.Addr8, wBuf, rLen))
                            return false;
                    }

                    return true;
                }
                else if (msgs.Count() == 2)
                {
                    var msg0 = msgs.ElementAt(0);
                    var msg1 = msgs.ElementAt(1);
                    // This is the register-read pattern. For example, WR 0xA0 [0x10] followed by
                    // RD 0xA0 of length 2 becomes one transaction that writes 0x10 and reads 2
                    // bytes. If the addresses differ, the messages fall through to i2c_xfer.
                    if (msg0.Wr && msg1.Rd && msg0.Addr8 == msg1.Addr8)
                    {
                        byte[] wBuf = msg0.Buf;
                        int rLen = msg1.RdLen;
                        byte[] rBuf;
                        if (!CmodCommLib.I2CWriteReadStop((byte)msg0.Addr8, wBuf, rLen, out rBuf))
                            return false;

                        msg1.Buf = rBuf;
                        return true;
                    }
                }

                return i2c_xfer(msgs);
            }
        }

        public bool I2CWriteReadStop(byte devAddr8, byte[] wBuf, int rLen, out byte[] rBuf)
        {
            lock (s_Mutex)
            {
                if (CmodCommLib == null)
                {
                    rBuf = null;
                    return false;
                }

                return CmodCommLib.I2CWriteReadStop(devAddr8, wBuf, rLen, out rBuf);
            }
        }


        /// <summary>
        /// Check if a device of a specific slave address exists on a specific i2c bus
        /// </summary>
        /// <param name="address">slave address</param>
        public bool I2CExists(int address)
        {
            // Quick Write Command
            byte nib = (byte)((address >> 4) & 0x0f);
            // 8-bit addresses with upper nibble 0x0 or 0xF (0x00–0x0F and 0xF0–0xFF) report absent
            // without probing; these are the 7-bit ranges 0x00–0x07 and 0x78–0x7F. For example,
            // 0x08 gives false and 0x90 is probed.
            if (nib == 0x0F || nib == 0x00)
                return false;

            return SMBusQuick((byte)address);
        }

        /// <summary>
        /// I2C read bytes from a slave device
        /// </summary>
        /// <param name="slave">slave addr</param>
        /// <param name="len">data len</param>
        /// <returns>read bytes</returns>
        public byte[] I2CReadBytes(int slave, int len)
        {
            return I2CReadBytes(slave, new byte[] { }, len);
        }
        public byte[] I2CReadBytes(int slave, byte[] wbuf, int len)
        {
            if (!IsConnected)
                throw Exceptions.CMODNotConnException;

            // A length of 0 or less turns the call into a plain write; with an empty wbuf nothing
            // is sent.
            if (len <= 0)
            {
                I2CWriteBytes(slave, wbuf);
                return new byte[] { };
            }

            // With a prefix, the write plus read pair is folded by I2CTransfer into one
            // write-read-stop.
            var msgs =
                wbuf.NullOrEmpty() ?
                new[] {
                I2CMsg.RdMsg(slave, len)} 
                : new[] {
                I2CMsg.WrMsg(slave, wbuf),
                I2CMsg.RdMsg(slave, len)};

            // On failure, the fixed writes and probes below run with their exceptions swallowed.
            // Then whichever of 0x4A or 0x4C answers is read once more; any value but 0x58, or no
            // answer from either, ends in IOException naming the requested slave. The probe reads
            // do not take this path again; a failed one throws.
            if (!I2CTransfer(msgs))
            {
                // For DS4424
                try
                {
                    I2CWriteBytes(0xCA, new byte[] { 0xF1, 0xEE });      
                    I2CWriteBytes(0xc4, new byte[] { 0x32, 0x0c });      
                    I2CWriteBytes(0xE4, new byte[] { 0x13, 0x25 });      
                    if (this.I2CExists(0x4A))
                    {
                        this.i2cReadOnce(0x4A, new byte[1], 1);
                    }
                    else if (this.I2CExists(0x4c))
                    {
                        this.i2cReadOnce(0x4c, new byte[1], 1);
                    }
                }
                catch
                {
                }
                finally
                {
                    //DS4424 0x58
                    if (this.I2CExists(0x4A))
                    {
                        if (this.i2cReadOnce(0x4A, new byte[1], 1)[0] == 0x58)
                        {
                            Console.WriteLine("Slave Address is Aavilable : 0x58");
                        }
                        else
                        {
                            Console.WriteLine("Slave Address is not Aavilable : 0x58");
                            throw Exceptions.New<IOException>("Can't read data from CMOD or slave 0x{0:X2} on I2C bus.", (slave & 0xFE));
                        }
                    }
                    else if (this.I2CExists(0x4c))
                    {
                        if (this.i2cReadOnce(0x4c, new byte[1], 1)[0] == 0x58)
                        {
                            Console.WriteLine("Slave Address is Aavilable : 0x58");
                        }
                        else
                        {
                            Console.WriteLine("Slave Address is not Aavilable : 0x58");
                            throw Exceptions.New<IOException>("Can't read data from CMOD or slave 0x{0:X2} on I2C bus.", (slave & 0xFE));
                        }
                    }
                    else
                    {
                        throw Exceptions.New<IOException>("Can't read data from CMOD or slave 0x{0:X2} on I2C bus.", (slave & 0xFE));
                    }
                    
                }
            }

            // The result is the buffer of the last message, which is the read.
            return msgs.Last().Buf;
        }

        /// <summary>
        /// One write-read-stop without the recovery path above; throws IOException on failure.
        /// </summary>
        private byte[] i2cReadOnce(int slave, byte[] wbuf, int len)
        {
            byte[] rbuf;
            if (!I2CWriteReadStop((byte)slave, wbuf, len, out rbuf))
                throw Exceptions.New<IOException>("Can't read data from CMOD or slave 0x{0:X2} on I2C bus.", (slave & 0xFE));
            return rbuf;
        }

        /// <summary>
        /// I2C write bytes on a specific slave device and select bit
        /// </summary>
        public void I2CWriteBytes(int slave, byte[] wbuf)
        {
            // Unlike the SMBus methods, which return false, this throws when nothing is connected.
            if (!IsConnected)
                throw Exceptions.CMODNotConnException;

            // An empty buffer is a successful no-op with no bus traffic.
            if (wbuf.NullOrEmpty())
                return;

            if (!I2CTransfer(new[]{
                I2CMsg.WrMsg(slave, wbuf)}))
                throw Exceptions.New<IOException>("Can't write data from CMOD or slave 0x{0:X2} on I2C bus.", (slave & 0xFE));
        }

        #region SMBus
        private void ConnectSMBusIF()
        {
        }
        /// <summary>
        /// The address is passed as given, with no 8-bit conversion.
        /// </summary>
        public bool SMBusQuick(byte address)
        {
            if (CmodCommLib == null)
                return false;

            lock (s_Mutex)
                return CmodCommLib.SMBusQuick(address);
        }
        
        /// <summary>
        /// Sends byte to Host
        /// Typically used to set the read address of a subsequent Receive Byte protocol
        /// </summary>
        /// <param name="address"></param>
        /// <param name="cmd">This 8-bit pattern is typically a command to the slave device.</param>
        public bool SMBusSendByte(byte address, byte[] cmd)
        {
            if (CmodCommLib == null)
                return false;

            lock (s_Mutex)
                return CmodCommLib.I2CWriteStop(address, cmd, 1);
        }
        
        /// <summary>
        /// Allows slave devices with fixed output to be used as input when a command
        /// protocol isn’t necessary.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="rdata">returned data</param>
        public bool SMBusReceiveByte(byte address, out byte rdata)
        {
            if (CmodCommLib == null)
            {
                rdata = 0;
                return false;
            }

            lock (s_Mutex)
            {
                byte[] b;
                // No command byte is sent; the byte comes straight from the slave.
                if (!CmodCommLib.I2CWriteReadStop(address, null, 1, out b))
                {
                    rdata = 0;
                    return false;
                }
                rdata = b[0];
                return true;
            }
        }
        
        /// <summary>
        /// Includes a command
        /// </summary>
        /// <param name="address"></param>
        /// <param name="cmd"></param>
        /// <param name="data"></param>
        public bool SMBusWriteByte(byte address, byte[] cmd, byte data)
        {
            if (CmodCommLib == null)
                return false;

            lock (s_Mutex)
            {
                // The write buffer is cmd followed by data. The count 2 below matches its length
                // only for a one-byte cmd.
                byte[] wbuf = cmd.Concat(new byte[] { data }).ToArray();
                return CmodCommLib.I2CWriteStop(address, wbuf, 2);
            }
        }

        public bool SMBusReadByte(byte address, byte[] cmd, out byte rdata)
        {
            if (CmodCommLib == null)
            {
                rdata = 0;
                return false;
            }

            lock (s_Mutex)
            {
                byte[] b;
                // The command is written and one byte read back in a single transaction; b must
                // hold at least one byte.
                if (!CmodCommLib.I2CWriteReadStop(address, cmd, 1, out b))
                {
                    rdata = 0;
                    return false;
                }

                rdata = b[0];
                return true;
            }
        }
        
        /// <summary>
        /// Includes a command
        /// </summary>
        /// <param name="address"></param>
        /// <param name="cmd"></param>
        /// <param name="data"></param>
        public bool SMBusWriteWord(byte address, byte[] cmd, ushort data)
        {
            if (CmodCommLib == null)
                return false;

            lock (s_Mutex)
            {
                // The low byte goes first: 0x1234 is sent as 0x34, 0x12. The count 3 assumes a
                // one-byte cmd.
                byte[] wbuf = cmd.Concat(new byte[] { data.LowerByte(), data.UpperByte() }).ToArray();
                return CmodCommLib.I2CWriteStop(address, wbuf, 3);
            }
        }

        public bool SMBusReadWord(byte address, byte[] cmd, out ushort rdata)
        {
            if (CmodCommLib == null)
            {
                rdata = 0;
                return false;
            }

            lock (s_Mutex)
            {
                byte[] b;
                if (!CmodCommLib.I2CWriteReadStop(address, cmd, 2, out b))
                {
                    rdata = 0;
                    return false;
                }

                // b must hold two bytes.
                rdata = b.ToUInt16(true);
                return true;
            }
        }

        /// <summary>
        /// replaces the standard STOP condition for the SMBus Alert Response Address
        /// The Alert Response Address allows the host to quickly identify devices which need attention
        /// </summary>
        /// <param name="address">returns the address of the slave device.</param>
        public bool SMBusAlertResponse(out byte address)
        {
            if (CmodCommLib == null)
            {
                address = 0;
                return false;
            }

            lock (s_Mutex)
            {
                // 0x18 is the 8-bit form of the SMBus Alert Response Address, 7-bit 0x0C. The byte
                // returned is the alerting device's address as sent on the bus.
                byte a = 0x18;
                byte[] b;
                if (!CmodCommLib.I2CAlertRespons(a, new byte[1], 1, out b))
                {
                    address = 0;
                    return false;
                }
                address = b[0];
                return true;
            }
        }
        
        public bool SMBusHostWrite(byte address, ushort data)
        {
            if (CmodCommLib == null)
                return false;

            lock (s_Mutex)
            {
                // 3. If a slave creates a Host Notify message, what actions should the host initiate?
                // The host should assume the Alert has been generated by a device at the TxSlaveAddress. 
                // The host will read data2 from the DataLow and DataHigh registers at address 08h and 09h of the device at TxSlaveAddress.
                // http://www.smbus.org/specs/smbus20faq.pdf
                byte ca = 0x10; // reserved for K_HOST_NOTIFY

                // "Determines the contents of the MSBus data register within the SMBus Host Interface"
                byte[] wbuf = new byte[] { 
                    address, /* the address of the device that initiated the SMBus Alert */
                    data.LowerByte(), /* DataLow */
                    data.UpperByte() /* DataHigh */
                }; 
                return CmodCommLib.I2CHostWriteStop(ca, wbuf, wbuf.Count());
            }
        }

        public bool SMBusProcessCall(byte address, byte[] cmd, ushort data, out ushort rdata)
        {
            rdata = 0;

            if (CmodCommLib == null)
                return false;

            lock (s_Mutex)
            {
                // 1. Write HDATAL (DataLow), HDATAL (DataHigh)
                // 2. Write HCMD (command, offset in DUT)
                // where Lower Byte of Data is the the Command with which a slave is accessed,
                // and the higher byte is the Data to be written.
                byte[] wbuf = cmd.Concat(new byte[] { data.LowerByte(), data.UpperByte() }).ToArray();
                // Two separate transactions: cmd plus the data word, then a 2-byte read with no
                // command. For example, cmd [0x05] and data 0x1234 send 05 34 12.
                if (!CmodCommLib.I2CHostWriteStop(address, wbuf, wbuf.Length))
                    return false;

                byte[] rbuf;
                if (!CmodCommLib.I2CWriteReadStop(address, null, 2, out rbuf))
                {
                    rdata = 0;
                    return false;
                }

                rdata = rbuf.ToUInt16(true);
                return true;
            }
        }

        public bool SMBusWriteBlock(byte address, byte[] cmd, byte count, byte[] databuf)
        {
            if (CmodCommLib == null)
                return false;

            lock (s_Mutex)
            {
                // The count is clipped to the data supplied. With count 10 and 4 bytes, a count
                // byte of 4 and four data bytes are sent after cmd.
                int wcount = Math.Min(count, databuf.Length);
                byte[] wbuf = cmd.Concat(new byte[] { (byte)wcount }).Concat(databuf.Take(wcount)).ToArray();

                if (!CmodCommLib.I2CWriteStop(address, wbuf, wbuf.Count()))
                    return false;

                return true;
            }
        }

        public bool SMBusReadBlock(byte address, byte[] cmd, out byte count, out byte[] databuf, uint bufsize)
        {
            if (CmodCommLib == null)
            {
                count = 0;
                databuf = new byte[] { };
                return false;
            }

            lock (s_Mutex)
            {
                byte[] rbuf;
                if (!CmodCommLib.I2CWriteReadStop(address, cmd, (int)bufsize, out rbuf))
                {
                    count = 0;
                    databuf = new byte[] { };
                    return false;
                }

                // The first byte read is the slave's count; the rest is returned as read, not
                // trimmed to that count. bufsize includes the count byte, so 5 gives the count
                // plus 4 data bytes.
                count = rbuf[0];
                databuf = rbuf.Skip(1).ToArray();
                return true;
            }
        }

        #endregion

        #endregion


        #region SPI

        public const uint SPI_SPEED_100KHZ = 100000;
        public const uint SPI_SPEED_400KHZ = 400000;
        public const uint SPI_SPEED_1MHZ = 1000000;
        public const uint SPI_SPEED_2MHZ = 2000000;
        public const uint SPI_SPEED_4MHZ = 4000000;
        public const uint SPI_SPEED_8MHZ = 8000000;

        const uint SPI_SPEED_DEFAULT_HZ = SPI_SPEED_8MHZ;

        private void ConnectSPIIF()
        {
        }

        /// <summary>
        /// SPI configuration register <c>CPOL</c>
        /// </summary>
        public int SPIConfigCPOL
        {
            // Like the other SPI getters, this returns a default without a library, while the
            // setter throws.
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? 0 : CmodCommLib.SPIConfigCPOL;
            }
            set
            {
                lock (s_Mutex)
                {
                    if (CmodCommLib == null)
                        throw Exceptions.CMODNotConnException;

                    CmodCommLib.SPIConfigCPOL = value;
                }
            }
        }

        /// <summary>
        /// SPI configuration register <c>CPHA</c>
        /// </summary>
        public int SPIConfigCPHA
        {
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? 0 : CmodCommLib.SPIConfigCPHA;
            }
            set
            {
                lock (s_Mutex)
                {
                    if (CmodCommLib == null)
                        throw Exceptions.CMODNotConnException;

                    CmodCommLib.SPIConfigCPHA = value;
                }
            }
        }

        /// <summary>
        /// CS Signal Polarity
        /// </summary>
        public bool SPIConfigCSActiveHigh
        {
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? false : CmodCommLib.SPIConfigCSActiveHigh;
            }
            set
            {
                lock (s_Mutex)
                {
                    if (CmodCommLib == null)
                        throw Exceptions.CMODNotConnException;

                    CmodCommLib.SPIConfigCSActiveHigh = value;
                }
            }
        }

        /// <summary>
        /// CS Signal Duration
        /// </summary>
        public SPICSShape SPIConfigCSShape
        {
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? SPICSShape.Frame : CmodCommLib.SPIConfigCSShape;
            }
            set
            {
                lock (s_Mutex)
                {
                    if (CmodCommLib == null)
                        throw Exceptions.CMODNotConnException;

                    CmodCommLib.SPIConfigCSShape = value;
                }
            }
        }

        /// <summary>
        /// CS Signal Pin
        /// </summary>
        public SPICSPinID SPIConfigCSPinID
        {
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? default(SPICSPinID) : CmodCommLib.SPIConfigCSPinID;
            }
            set
            {
                lock (s_Mutex)
                {
                    if (CmodCommLib == null)
                        throw Exceptions.CMODNotConnException;

                    CmodCommLib.SPIConfigCSPinID = value;
                }
            }
        }

        /// <summary>
        /// Speed Setting
        /// </summary>
        public byte SPISpeed
        {
            get
            {
                lock (s_Mutex)
                    return CmodCommLib == null ? default(byte) : CmodCommLib.SPISpeed;
            }
            set
            {
                lock (s_Mutex)
                {
                    if (CmodCommLib == null)
                        throw Exceptions.CMODNotConnException;

                    CmodCommLib.SPISpeed = value;
                }
            }
        }

        /// <summary>
        /// Repalce <c>spiTransfer</c>
        /// </summary>
        /// <param name="wbuf"></param>
        /// <param name="rbuf"></param>
        public void SPITransfer(IEnumerable<byte> wbuf, out byte[] rbuf)
        {
            lock (s_Mutex)
            {
                if (!IsConnected)
                    throw Exceptions.CMODNotConnException;

                // Checked inside the lock, so the connection cannot close between the check and
                // the transfer.
                if (!CmodCommLib.SPITransfer(wbuf.ToArray(), out rbuf))
                    throw Exceptions.New<IOException>("Cannot transfer data byte to CMOD SPI bus.");
            }
        }

        public byte[] SPIReadBytes()
        {
            byte[] rbuf;
            // No bytes are written; whatever the library returns is passed back.
            SPITransfer(new byte[] { }, out rbuf);
            return rbuf;
        }

        public void SPIWriteBytes(IEnumerable<byte> wbuf)
        {
            // An empty buffer sends nothing.
            if (wbuf.NullOrEmpty())
                return;

            byte[] rbuf;
            SPITransfer(wbuf, out rbuf);
        }

        #endregion

        #region NVMEM

        /// <summary>
        /// NVM's address bit width
        /// </summary>
        public int NVMEMAddressBitWidth { get { return HWInfo.MemoryAddressBitWidth; } }

        /// <summary>
        /// NVM word size in byte
        /// </summary>
        public int NVMEMWordByteLength { get { return HWInfo.MemoryWordByteLength; } }

        /// <summary>
        /// Total length of NVM in word
        /// </summary>
        public int NVMEMTotalWordLength { get { return HWInfo.MemoryTotalWordLength; } }

        /// <summary>
        /// Total length of NVM in byte
        /// </summary>
        public int NVMEMTotalByteLength { get { return NVMEMTotalWordLength * NVMEMWordByteLength; } }

        /// <summary>
        /// A page length of NVM in word
        /// </summary>
        public int NVMEMPageWordLength { get { return HWInfo.MemoryPageWordLength; } }

        /// <summary>
        /// A page length of NVM in bye
        /// </summary>
        public int NVMEMPageByteLength { get { return NVMEMPageWordLength * NVMEMWordByteLength; } }

        /// <summary>
        /// With the MAXQ2000 figures, the NVMEM properties above give 2-byte words, 65536 × 2 =
        /// 131072 bytes in total and 128 × 2 = 256 bytes per page. They all dereference HWInfo and
        /// throw while it is null.
        /// </summary>
        private void connectNVMEMIF()
        {
        }

        /// <summary>
        /// For example, address 0x8000 with length 4 joins the hex strings for 0x8000 and 0x8003
        /// with '~'.
        /// </summary>
        string getMemAddrHexString(int address, int length)
        {
            if (length == 1)
                return HWInfo.GetMemoryAddressHexString(address);

            var a = HWInfo.GetMemoryAddressHexString(address);
            var b = HWInfo.GetMemoryAddressHexString(address + length - 1);
            return "{0}~{1}".FormatBy(a, b);
        }

        /// <summary>
        /// Engineering mode skips every protection check. Otherwise any overlap with a Protected
        /// partition is refused. With the MAXQ2000 table, only Data (0xC000 and up) is open. For
        /// example, 0x9FF0 with length 0x20 touches Utility and Reserved and is refused.
        /// </summary>
        void throwExceptionIfProtectedMem(IEnumerable<MemoryParition> memparts)
        {
            if (UserConfigs.Current.ExecParams.EngMode)
                return;

            if (memparts.NullOrEmpty())
                return;

            if (!memparts.Any(_memPart => _memPart.Protected))
                return;

            throw Exceptions.New<AccessViolationException>("The memory region does not allow user to access.");
        }
        void throwExceptionIfNotReadableMem(int address, int length)
        {
            // The order is fixed: range check (IndexOutOfRangeException), then protection
            // (AccessViolationException), then the per-partition Readable flag.
            var parts = WhereInMemoryPartitions(address, length);
            throwExceptionIfProtectedMem(parts);
            if (parts.NullOrEmpty())
                return;

            if (parts.All(_memPart => _memPart.Readable))
                return;

            throw Exceptions.New<AccessViolationException>("Memory @ {0} not readable.", getMemAddrHexString(address,length));
        }

        void throwExceptionIfNotWriteableMem(int address, int length)
        {
            var parts = WhereInMemoryPartitions(address, length);
            throwExceptionIfProtectedMem(parts);
            if (parts.NullOrEmpty())
                return;

            if (parts.All(_memPart => _memPart.Writeable))
                return;

            throw Exceptions.New<AccessViolationException>("Memory @ {0} not writeable.", getMemAddrHexString(address,length));
        }

        void throwExceptionIfNotEraseableMem(int address, int length)
        {
            var parts = WhereInMemoryPartitions(address, length);
            throwExceptionIfProtectedMem(parts);
            if (parts.NullOrEmpty())
                return;

            // Erasing is gated on the Writeable flag; there is no separate erasable attribute.
            if (parts.All(_memPart => _memPart.Writeable))
                return;

            throw Exceptions.New<AccessViolationException>("Memory @ {0} not eraseable.", getMemAddrHexString(address,length));
        }

        /// <summary>
        /// Bytes are rounded up to whole words: 5 bytes read 3 words, and the 6 bytes obtained are
        /// trimmed to 5.
        /// </summary>
        byte[]  readNVMEM_LittleEndianHost(int wordAddr, int numOfBytes)
        {
            if (numOfBytes <= 0)
                return new byte[] { };

            int numOfWords = numOfBytes.DivRoundUp(HWInfo.MemoryWordByteLength);

            // raise an exception if not readable...
            throwExceptionIfNotReadableMem(wordAddr, numOfWords);

            ushort[] b;
            lock (s_Mutex)
                if (!CmodCommLib.NVMEMByteDumpBigEndian((ushort)wordAddr, (ushort)numOfWords, out b))
                    throw Exceptions.New<IOException>("Can't read data from NVMEM @ {0}.".FormatBy(getMemAddrHexString(wordAddr,numOfWords)));

            // This host is little-endian (NVMEMRead checks), so BitConverter splits word 0x1234
            // into 0x34, 0x12.
            if (!HWInfo.IsLittleEndian)
                // regardless of endian of both sides, data are still reversely aranged.
                return b.SelectMany(_x => BitConverter.GetBytes(_x)).Take(numOfBytes).ToArray();
            else
                // not a case.
                return b.SelectMany(_x => BitConverter.GetBytes(_x).Reverse()).Take(numOfBytes).ToArray();
        }

        /// <summary>
        /// Read bytes from NVM
        /// </summary>
        /// <param name="wordAddr">a word address</param>
        /// <param name="numOfBytes">number of bytes to read</param>
        /// <param name="data">an array to store read data</param>
        public void NVMEMRead(int wordAddr, int numOfBytes, out byte[] data)
        {
            if (!IsConnected)
                throw Exceptions.CMODNotConnException;

            // check if NVM memory controller is of little endian
            if (BitConverter.IsLittleEndian)
                data = readNVMEM_LittleEndianHost(wordAddr, numOfBytes);
            else
                // suppose that all of PC used are little endian
                throw Exceptions.New<NotSupportedException>();
        }

        void writeNVMEM_LittleEndianHost(int wordAddr, byte[] data)
        {
            if (data.NullOrEmpty())
                return;

            // The constraint is HW-dependent, taking care.
            if (!data.Length.IsMultipleOf(HWInfo.MemoryWordByteLength))
                throw Exceptions.New<ArgumentException>("Length of data is odd.");

            // CMOD works with word addressing.
            int numOfWords = data.Length.DivRoundUp(HWInfo.MemoryWordByteLength);

            // raise an exception if not writeable...
            throwExceptionIfNotWriteableMem(wordAddr, numOfWords);

            // ready for CMOD which is a little endian device
            var wbuf = Enumerable.Range(0, numOfWords).Select(_i => BitConverter.ToUInt16(data, _i * 2).SwapEndian()).ToArray();

            // __block_write, allowed but not recommended by the specification
            // should not go beyond a page boundary before massive erasing 

            lock (s_Mutex)
            {
                var ok =
                    HWInfo.IsLittleEndian ?
                    CmodCommLib.NVMEMBlockWriteLittleEndian((ushort)wordAddr, wbuf) :
                    CmodCommLib.NVMEMBlockWriteBigEndian((ushort)wordAddr, wbuf);

                if (!ok)
                    throw Exceptions.New<IOException>("Can't write data to NVMEM @ {0}.".FormatBy(getMemAddrHexString(wordAddr,data.Length)));
            }
        }

        /// <summary>
        /// Write bytes to NVM 
        /// </summary>
        /// <param name="wordAddr">a word address to store</param>
        /// <param name="data">setting data to NVM</param>
        public void NVMEMWrite(int wordAddr, byte[] data)
        {
            if (!IsConnected)
                throw Exceptions.CMODNotConnException;

            // check if NVM memory controller is of little endian
            if (BitConverter.IsLittleEndian)
                writeNVMEM_LittleEndianHost(wordAddr, data);
            else
                // suppose that all of PC used are little endian
                throw Exceptions.New<NotSupportedException>();
        }

        /// <summary>
        /// Erase a page memory corresponding to given index
        /// </summary>
        /// <param name="wordAddr">word address of the page</param>
        public void NVMEMErase(int wordAddr)
        {
            if (!IsConnected)
                throw Exceptions.CMODNotConnException;

            // Protection is checked over one whole page counted from wordAddr. For example, 0xBF80
            // covers 0xBF80–0xBFFF in Reserved and is refused outside engineering mode, while
            // 0xC000 is allowed.
            throwExceptionIfNotWriteableMem(wordAddr,HWInfo.MemoryPageWordLength);

            lock (s_Mutex)
                if (!CmodCommLib.NVMEMEraseSector((ushort)wordAddr))
                    throw Exceptions.New<IOException>("Can't erase a word NVMEM @ {0}.".FormatBy(getMemAddrHexString(wordAddr,HWInfo.MemoryPageWordLength)));
        }

        /// <summary>
        /// A more generic helper function, performing NVMEMErase in consecutive mode.
        /// </summary>
        /// <param name="wordAddr">word address to start erasing</param>
        /// <param name="numOfPages">number of pages to erase.</param>
        public void NVMEMErase(int wordAddr, int numOfPages)
        {
            // Steps one page of words at a time: NVMEMErase(0xC000, 2) erases at 0xC000 and
            // 0xC080. numOfPages of 0 or less does nothing.
            for (int i = 0; i < numOfPages; i++)
                NVMEMErase(wordAddr + i * HWInfo.MemoryPageWordLength);
        }

        /// <summary>
        /// The order is erase, then write, then read back. Any difference between the read-back
        /// bytes and data, including a length difference, throws IOException.
        /// </summary>
        void eraseAndWriteNVMEMPage(int page, byte[] data, bool verify=true)
        {
            int memaddr = page * HWInfo.MemoryPageWordLength;

            NVMEMErase(memaddr);
            NVMEMWrite(memaddr, data);

            if (!verify)
                return;

            byte[] rdata; 
            NVMEMRead(memaddr, NVMEMPageByteLength, out rdata);
            if (rdata.SequenceEqual(data))
                return;

            throw Exceptions.New<IOException>();
        }

        /// <summary>
        /// Read-modify-write buffer for one page: the current content with data spliced in at
        /// offset, cut to the page length.
        /// </summary>
        byte[] eraseAndWriteNVMEMPageBuf(int page, IEnumerable<byte> data, int offset)
        {
            int memaddr = page * HWInfo.MemoryPageWordLength;

            byte[] b;
            NVMEMRead(memaddr, NVMEMPageByteLength, out b);

            var left = b.Take(offset);
            var right = b.Skip((offset + data.Count()).LimitMax(b.Length));
            
            return left.Concat(data).Concat(right).Take(NVMEMPageByteLength).ToArray();
        }

        /// <summary>
        /// Erasing and rewrite meuory bytes with given array
        /// </summary>
        /// <param name="wordAddr">starting address of the meory to erase</param>
        /// <param name="data">data to write</param>
        public void NVMEMEraseAndWrite(int wordAddr, byte[] data)
        {
            if (data.NullOrEmpty())
                return;

            // For example, wordAddr 0xC070 with 64 bytes (32 words) gives firstPage 0xC070 / 128 =
            // 384 and lastPage (0xC070 + 31) / 128 = 385, so two pages are rewritten.
            int firstPage = wordAddr.DivRoundDown(HWInfo.MemoryPageWordLength);
            int lastPage = (wordAddr + data.Length.DivRoundUp(HWInfo.MemoryWordByteLength) - 1).DivRoundDown(HWInfo.MemoryPageWordLength);
            int consumed = 0;

            // Each page is read, spliced, erased, rewritten and verified in turn. Content outside
            // the spliced span comes from the read and is kept.
            for (int page = firstPage; page <= lastPage; page++)
            {
                int pageaddr = page * HWInfo.MemoryPageWordLength;
                int reloffset = (wordAddr - pageaddr) * HWInfo.MemoryWordByteLength + consumed;

                byte[] pagedata, rdata;
                NVMEMRead(pageaddr, NVMEMPageByteLength, out pagedata);
                data.Skip(consumed).Take(NVMEMPageByteLength - reloffset).ToArray().CopyTo(pagedata, reloffset);
                consumed += (data.Length - consumed).LimitMax(NVMEMPageByteLength - reloffset);

                NVMEMErase(pageaddr);
                NVMEMWrite(pageaddr, pagedata);
                NVMEMRead(pageaddr, NVMEMPageByteLength, out rdata);
                if (!rdata.SequenceEqual(pagedata))
                    throw Exceptions.New<IOException>();
            }
        }

        #endregion

        #region SWire

        /// <summary>
        /// Used to initialize single wires. The function will initially set the pulse state specified by the high argument and wait sustainUsec for a
        /// period of time.
        /// </summary>
        /// <param name="pinInfo">A pin info to indentify a single wire.</param>
        /// <param name="usec">The amount of time to idle the initialization.</param>
        /// <param name="high"> true : high; false : low </param>
        public void SWireInit(PinInfo pinInfo, double usec, bool high = true)
        {
            // changeDir is set, so the pin becomes an output whatever its recorded Dir. The delay
            // runs on the host after the write returns.
            pinInfo.Write(this, high ? PinState.High : PinState.Low, true);
            Delay.Microseconds(usec);
        }

        /// <summary>
        /// Used to shutdown single wires. The function will initially clear the pulse state specified by the low argument and wait sustainUsec for a period of time.
        /// </summary>
        /// <param name="pinInfo">A pin info to indentify a single wire.</param>
        /// <param name="usec"> The amount of time to idle the initialization.</param>
        /// <param name="low">if true, this function will clear the pulse state; other it is false, this function will set the pulse state.</param>
        public void SWireShutdown(PinInfo pinInfo, double usec, bool low = true)
        {
            pinInfo.Write(this, low ? PinState.Low : PinState.High, true);
            Delay.Microseconds(usec);
        }

        /// <summary>
        /// Used to reset single wires. The function will set the pin state while sustaining the operation with a usec delay.
        /// </summary>
        /// <param name="pinInfo">A pin info to indentify a single wire.</param>
        /// <param name="usec">The amount of time to idle the operation.</param>
        /// <param name="high">if TRUE, this function will set the pin high; if FALSE it will set the pin low.</param>
        public void SWireReset(PinInfo pinInfo, double usec, bool high = true)
        {
            pinInfo.Write(this, high ? PinState.High : PinState.Low, true);
            Delay.Microseconds(usec);
        }

        /// <summary>
        /// Used to generate a discrete number of pulses into a single wire.
        /// </summary>
        /// <param name="pinInfo">A pin info to indentify a single wire.</param>
        /// <param name="count"> The amount of pulses to generate.</param>
        /// <param name="low_usec"> The duration of the low state of a pulse.</param>
        /// <param name="high_usec"> The duration of the high state of a pulse.</param>
        /// <param name="falling">To generate pulse in falling-edge or rising-edge.</param>
        public void SWirePulse(PinInfo pinInfo, byte count, double low_usec, double high_usec, bool falling = true)
        {
            string __FUNCTION_NAME__ = MethodBase.GetCurrentMethod().Name;

            // count is a byte, so only 0 stops here.
            if (count <= 0)
                return;

            // For a falling pulse, the low phase comes first. For example, low 20 µs and high 30
            // µs give 2 low steps then 3 high steps. Failures are only logged; nothing is thrown
            // or returned.
            var usec1 = falling ? low_usec : high_usec;
            var state1 = falling ? false : true;
            var script1 = generatePulseScript(pinInfo, usec1, state1);

            var usec2 = falling ? high_usec : low_usec;
            var state2 = falling ? true : false;
            var script2 = generatePulseScript(pinInfo, usec2, state2);

            if (!recordPulseScript(script1, script2))
            {
                LogCenter.ErrorLine(__FUNCTION_NAME__, "failed to record a script for the SWire with {0}", pinInfo.Name);
                return;
            }

            if (!executePulseScript(count))
            {
                LogCenter.ErrorLine(__FUNCTION_NAME__, "failed to execute a script for the SWire with {0}", pinInfo.Name);
                return;
            }

            LogCenter.VerboseLine(__FUNCTION_NAME__, "generated {0} pulse for the SWire with {1}", count, pinInfo.Name);
        }

        /// <summary>
        /// One two-byte step is produced for each started 10 µs: 25 µs gives steps at n = 0, 10 and
        /// 20, three in all, and 0 µs gives none. The first byte carries the pin in its low nibble,
        /// so pin 5 high is {0xF5, 0x01}. The iterator is lazy and is re-run on every enumeration.
        /// </summary>
        private IEnumerable<byte[]> generatePulseScript(PinInfo pinInfo, double usec, bool high)
        {
            // GPIO bit index
            byte b = (byte)(0xF0 | pinInfo.Pin);

            // LOW (stop), HIGH (start) setting
            byte h = (byte)(high ? 1 : 0);
            // multiple of time resolution
            for (double n = 0; n < usec; n += 10)
                yield return new[] { b, h };
        }

        private bool recordPulseScript(IEnumerable<byte[]> assertion, IEnumerable<byte[]> deassertion)
        {
            string __FUNCTION_NAME__ = MethodBase.GetCurrentMethod().Name;

            // command to execute "script"
            // 167 : to record a script with a "script"
            // 169 : to run a script
            // command-byte format: 10100111
            // 167 = (1010 <<4) + (0111)
            // write to "Pulse Script Record Register" -> all other bits 01111  

            List<byte> script = new List<byte>();

            byte[] resp;
            // Up to three attempts; the script is rebuilt from scratch with addr restarting at 0
            // each time.
            for (int loops_of_retry = 0; loops_of_retry < 3; loops_of_retry++)
            {
                script.Clear();
                byte addr = 0x00; // address counter

                // assertion
                foreach (var x in assertion.Concat(deassertion))
                {
                    // Each step is framed as 167, addr, then the step's bytes, 4 bytes per step.
                    // addr is a byte, so the 129th two-byte step wraps it back to 0.
                    script.AddRange(new byte[]{ 167, addr}.Concat(x));
                    addr += (byte)(x.Length);
                }

                // Two response bytes are expected for each 4-byte record.
                if (!LowLevelCommand(script.ToArray(), script.Count / 2, out resp, "CmodScriptRecord"))
                {
                    LogCenter.ErrorLine(__FUNCTION_NAME__, "[{0}] failed to record a script for the SWire communication", loops_of_retry);
                    continue;
                }

                // Only odd-index response bytes are checked; every one must equal 183.
                if (!resp.ElementsAtOddIndices().All(_resp => _resp == 183)) // 167 + 0x10 (0x10: ACK)
                {
                    LogCenter.ErrorLine(__FUNCTION_NAME__, "[{0}] received NACK on recording a script for the SWire communication: {1}", loops_of_retry, resp.ByteArrayToString());
                    continue;
                }

                LogCenter.VerboseLine(__FUNCTION_NAME__, "[{0}] successfully recorded a script for the SWire communication", loops_of_retry);
                return true;
            }

            return false;
        }

        private bool executePulseScript(byte count)
        {
            string __FUNCTION_NAME__ = MethodBase.GetCurrentMethod().Name;

            // The script is 169, 0, count, 0. Byte 3 of the reply must be 179 (169 + 0x10), so the
            // reply needs at least 4 bytes.
            byte[] script = new byte[] { 169, 0, count, 0 };  

            byte[] resp;
            for (int loops_of_retry = 0; loops_of_retry < 3; loops_of_retry++)
            {
                if (!LowLevelCommand(script.ToArray(), 4, out resp, "CmodScriptExec"))
                {
                    LogCenter.ErrorLine(__FUNCTION_NAME__, "[{0}] failed to execute a script for the SWire communication", loops_of_retry);
                    continue;
                }

                if (resp[3] != 169 + 0x10 /* 0x10: ACK */)
                {
                    LogCenter.ErrorLine(__FUNCTION_NAME__, "[{0}] received NACK on executing a script for the SWire communication: {1}", loops_of_retry, resp.ByteArrayToString());
                    continue;
                }

                LogCenter.VerboseLine(__FUNCTION_NAME__, "[{0}] successfully executed a script for the SWire communication", loops_of_retry);
                return true;
            }

            return false;
        }

        private void connectSWireIF()
        {
        }

        private void disconnectSWireIF()
        {
        }

        #endregion

    }
}
