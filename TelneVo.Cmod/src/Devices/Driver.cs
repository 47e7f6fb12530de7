// TelneVo.Devices: the driver of one chip on the command module's I2C bus.
using System;
using TelneVo.Cmod;
using TelneVo.Devices.CMOD;
using TelneVo.Library;

namespace TelneVo.Devices
{
    /// <summary>
    /// Driver of one chip on the I2C bus of the command module, opened by <see cref="Device.Open"/>.
    /// This base drives a plain SMBus register device (a memory, for instance): a word is read or
    /// written at <see cref="CommandAddress"/>. The chip drivers (MAX5805, MAX5815, SX1502,
    /// SX1503) add their commands through <see cref="IOControl"/>.
    /// </summary>
    public class Driver : INameable
    {
        #region Fields

        /// <summary>
        /// Keeps a command's bus transactions together when a worker and the UI share the driver.
        /// </summary>
        readonly object m_Mutex = new object();

        #endregion

        #region Properties

        /// <summary>
        /// The chip name, e.g. "MAX5815".
        /// </summary>
        public string Name { get; private set; }

        public CmodComm CmodComm { get { return Port.CmodComm; } }

        /// <summary>
        /// 8-bit I2C address.
        /// </summary>
        public int Address { get { return Port.Address; } }

        /// <summary>
        /// The command (register) that <see cref="ReadWord"/> and <see cref="WriteWord"/> access.
        /// </summary>
        public int CommandAddress { get; set; }

        /// <summary>
        /// False once every <see cref="Device.Open"/> of this driver has been closed.
        /// </summary>
        public bool IsOpen { get { return OpenCount > 0; } }

        internal int OpenCount { get; set; }

        protected CmodI2CPort Port { get; private set; }

        #endregion

        #region Constructors

        protected internal Driver(string name, CmodI2CPort port)
        {
            Name = name;
            Port = port;
        }

        #endregion

        #region Public Methods

        public ushort ReadWord()
        {
            lock (m_Mutex)
                return Port.ReadWord((byte)CommandAddress);
        }

        public void WriteWord(ushort data)
        {
            lock (m_Mutex)
                Port.WriteWord((byte)CommandAddress, data);
        }

        /// <summary>
        /// Runs one of the chip's commands (the CMD_ constants of its driver class) with its
        /// arguments; returns what the command reads, or null.
        /// </summary>
        public object IOControl(int command, params int[] args)
        {
            lock (m_Mutex)
                return RunCommand(command, args ?? new int[0]);
        }

        #endregion

        #region Protected Methods

        protected virtual object RunCommand(int command, int[] args)
        {
            throw Exceptions.New<NotSupportedException>("\"{0}\" has no command {1}.", Name, command);
        }

        /// <summary>
        /// The command's argument at index; throws if the caller gave fewer.
        /// </summary>
        protected int Argument(int command, int[] args, int index)
        {
            if (index >= args.Length)
                throw Exceptions.New<ArgumentException>("Command {0} of \"{1}\" takes {2} argument(s).", command, Name, index + 1);
            return args[index];
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Throws unless the driver is open.
        /// </summary>
        /// <param name="driver">the driver, may be null</param>
        /// <param name="kind">what the driver drives, for the message, e.g. "DAC"</param>
        public static void AssertLoaded(Driver driver, string kind)
        {
            assertLoaded(driver, kind, null);
        }

        /// <summary>
        /// Throws unless the driver is open and its command module is connected.
        /// </summary>
        /// <param name="driver">the driver, may be null</param>
        /// <param name="kind">what the driver drives, for the message, e.g. "DAC"</param>
        /// <param name="detail">added to the message of a driver that is not loaded</param>
        public static void AssertConnected(Driver driver, string kind, string detail = null)
        {
            assertLoaded(driver, kind, detail);

            if (driver.CmodComm == null || !driver.CmodComm.IsConnected)
                throw Exceptions.CMODNotConnException;
        }

        #endregion

        #region Private Static Methods

        static void assertLoaded(Driver driver, string kind, string detail)
        {
            if (driver == null || !driver.IsOpen)
                throw Exceptions.New<InvalidOperationException>("No {0} driver is loaded.{1}", kind, detail.IsNotMeaningful() ? "" : " " + detail);
        }

        #endregion
    }
}
