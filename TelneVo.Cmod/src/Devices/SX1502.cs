// TelneVo.Devices: driver of the SX1502 GPIO expander.
using System;
using TelneVo.Devices.CMOD;
using TelneVo.Library;

namespace TelneVo.Devices
{
    /// <summary>
    /// SX1502: 8-bit GPIO expander on I2C. One byte register per function, a bit per pin (IO0 is
    /// bit 0): RegData, RegDir (1: input), pull-up and pull-down, interrupt mask and edge sense.
    /// A write sets the register address and stores from it on; a read continues from it.
    /// </summary>
    public class SX1502 : Driver
    {
        #region Commands of the driver

        /// <summary>
        /// Arguments: pin mask, data. Drives the masked pins to their bits of data (-1 sets them
        /// all) and makes them outputs; other pins keep their level and direction.
        /// </summary>
        public const int CMD_OUT_DATA = 1;

        /// <summary>
        /// Returns (int) RegData: the levels of all pins.
        /// </summary>
        public const int CMD_RD_DATA = 2;

        /// <summary>
        /// Soft reset: every pin back to an input without pulls, interrupts masked, as at power-on.
        /// </summary>
        public const int CMD_SW_RESET = 3;

        #endregion

        #region Registers of the chip

        const byte REG_DATA = 0x00;
        const byte REG_DIR = 0x01;
        const byte REG_PULL_UP = 0x02;
        const byte REG_INTERRUPT_MASK = 0x05;

        const int PINS = 8;

        #endregion

        internal SX1502(CmodI2CPort port) : base("SX1502", port)
        {
        }

        /// <summary>
        /// The bit of a pin (0 to 7) in the registers.
        /// </summary>
        public static int GetPinMask(int pin)
        {
            if (pin < 0 || pin >= PINS)
                throw Exceptions.New<ArgumentOutOfRangeException>("SX1502 has no pin {0}.", pin);
            return 1 << pin;
        }

        protected override object RunCommand(int command, int[] args)
        {
            switch (command)
            {
                case CMD_OUT_DATA:
                    int mask = Argument(command, args, 0) & 0xFF;
                    int data = Argument(command, args, 1);
                    int level = Port.Read(REG_DATA, 1)[0];
                    int dir = Port.Read(REG_DIR, 1)[0];
                    // The level first, so a pin turning output drives its new level at once.
                    Port.Write(REG_DATA, (byte)((level & ~mask) | (data & mask)));
                    Port.Write(REG_DIR, (byte)(dir & ~mask));
                    return null;

                case CMD_RD_DATA:
                    return (int)Port.Read(REG_DATA, 1)[0];

                case CMD_SW_RESET:
                    Port.Write(REG_DIR, 0xFF);
                    Port.Write(REG_DATA, 0xFF);
                    // RegPullUp, RegPullDown
                    Port.Write(REG_PULL_UP, 0x00, 0x00);
                    // RegInterruptMask, RegSenseHigh, RegSenseLow
                    Port.Write(REG_INTERRUPT_MASK, 0xFF, 0x00, 0x00);
                    return null;
            }
            return base.RunCommand(command, args);
        }
    }
}
