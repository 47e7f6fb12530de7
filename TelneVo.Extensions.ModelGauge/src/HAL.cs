// The ModelGauge panel's hardware layer over the register model: the fuel-gauge slave, its
// registers and bits, the bit groups the pages list, and the device actions the panel takes.
//
// It reads the panel's ext UI data (table "@<ID>"):
//   SLAVE            the fuel-gauge slave (ExtUIData.DefaultSlave)
//   <GROUP>          rows of bits, "REGISTER.BIT|REGISTER|..." (a register stands for all its
//                    bits), listed by GroupBits(<GROUP>): STATUS, CONFIG, ISYS, SMARTCHG, JEITA,
//                    TIMETO, ALERT
//   <KEY>_BIT        one bit, "REGISTER.BIT", found by ResolveBit: POR_BIT (the power-on-reset
//                    flag ClearPORBit clears), TASKPERIOD_BIT
using System;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;

namespace TelneVo.Extensions.ModelGauge
{
    public static class HAL
    {
        #region Events

        /// <summary>
        /// Raised by Initialize once the slave, registers and bits are resolved.
        /// </summary>
        public static event EventHandler Ready;

        /// <summary>
        /// Raised when ClearPORBit has cleared the device's power-on-reset flag.
        /// </summary>
        public static event EventHandler PORCleared;

        /// <summary>
        /// Raised when a model file has been written to the device and read back.
        /// </summary>
        public static event EventHandler ModelDataLoaded;

        #endregion

        #region Properties

        public static Slave ModelGaugeSlave { get; private set; }

        public static Register[] ModelGaugeRegisters { get; private set; } = new Register[0];

        public static Bit[] ModelGaugeBits { get; private set; } = new Bit[0];

        #endregion

        #region Fields

        private const string PORBitKey = "POR_BIT";

        private static ExtUIData s_ExtUIData;

        #endregion

        #region Methods

        public static void Initialize(ExtUIData extUIData)
        {
            Slave slave = extUIData.DefaultSlave;
            if (slave == null)
                throw Exceptions.New<FormatException>("{0}: SLAVE names no slave of the device.", extUIData.ID);

            s_ExtUIData = extUIData;
            ModelGaugeSlave = slave;
            ModelGaugeRegisters = slave.Registers.ToArray();
            ModelGaugeBits = ModelGaugeRegisters.Bits().ToArray();

            raise(ref Ready);
        }

        /// <summary>
        /// The bit the ext UI data row <paramref name="key"/> names, or null without one.
        /// </summary>
        public static Bit ResolveBit(string key)
        {
            if (s_ExtUIData == null || !s_ExtUIData.ContainsKey(key))
                return null;
            return s_ExtUIData[key].ValueToBit().FirstOrDefault();
        }

        /// <summary>
        /// The bits of the ext UI data rows <paramref name="group"/>, in row order; empty when there
        /// are none.
        /// </summary>
        public static Bit[] GroupBits(string group)
        {
            if (s_ExtUIData == null || !s_ExtUIData.ContainsKey(group))
                return new Bit[0];
            return s_ExtUIData[group].SelectMany(_item => _item.ValueToBitGroup()).Distinct().ToArray();
        }

        /// <summary>
        /// Writes every resettable register of the slave back to its reset value; the others are
        /// marked as not known until read again.
        /// </summary>
        public static void ResetDevice()
        {
            foreach (Register register in ModelGaugeRegisters.Where(_register => _register.Resetable))
                register.ResetDev();
            ModelGaugeRegisters.Where(_register => !_register.Resetable).SetValueDirty(true);
        }

        /// <summary>
        /// Clears the device's power-on-reset flag (ext UI data POR_BIT). With
        /// <paramref name="onlyIfSet"/> the flag is read first and left alone when clear. Returns
        /// true, and raises PORCleared, when the flag was cleared.
        /// </summary>
        public static bool ClearPORBit(bool onlyIfSet)
        {
            Bit porBit = ResolveBit(PORBitKey);
            if (porBit == null)
                return false;

            if (onlyIfSet)
            {
                porBit.ReadDev();
                if (porBit.IntValue == 0)
                    return false;
            }

            porBit.WriteDev(0);
            raise(ref PORCleared);
            return true;
        }

        internal static void NotifyModelDataLoaded()
        {
            raise(ref ModelDataLoaded);
        }

        /// <summary>
        /// The panel's controls listen for their lifetime; those of a panel disposed since (the
        /// data file was loaded again) are dropped before the event is raised.
        /// </summary>
        private static void raise(ref EventHandler handler)
        {
            if (handler == null)
                return;
            foreach (EventHandler listener in handler.GetInvocationList())
            {
                Control control = listener.Target as Control;
                if (control != null && control.IsDisposed)
                    handler -= listener;
            }
            handler.SafeInvoke(null);
        }

        #endregion
    }
}
