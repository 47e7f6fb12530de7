// TelneVo.Devices: driver of the SX1503 GPIO expander.
using System;
using TelneVo.Devices.CMOD;
using TelneVo.Library;

namespace TelneVo.Devices
{
    /// <summary>
    /// SX1503: 16-bit GPIO expander on I2C. Each function has a register pair, bank B (IO15-8)
    /// first, then bank A (IO7-0): RegData, RegDir (1: input), pull-up and pull-down, interrupt
    /// mask and edge sense. A write sets the register address and stores from it on; a read
    /// continues from it.
    /// </summary>
    public class SX1503 : Driver
    {
        #region Commands of the driver

        /// <summary>
        /// Arguments: pin mask, data. Drives the masked pins to their bits of data (-1 sets them
        /// all) and makes them outputs; other pins keep their level and direction.
        /// </summary>
        public const int CMD_OUT_DATA = 1;

        /// <summary>
        /// Returns (int) RegDataB:RegDataA: the levels of all pins, IO0 in bit 0.
        /// </summary>
        public const int CMD_RD_DATA = 2;

        /// <summary>
        /// Soft reset: every pin back to an input without pulls, interrupts masked, as at power-on.
        /// </summary>
        public const int CMD_SW_RESET = 3;

        #endregion

        #region Registers of the chip (bank B; bank A follows)

        const byte REG_DATA = 0x00;
        const byte REG_DIR = 0x02;
        const byte REG_PULL_UP = 0x04;
        const byte REG_INTERRUPT_MASK = 0x08;

        const int PINS = 16;

        #endregion

        internal SX1503(CmodI2CPort port) : base("SX1503", port)
        {
        }

        /// <summary>
        /// The bit of a pin (0 to 15) in the registers.
        /// </summary>
        public static int GetPinMask(int pin)
        {
            if (pin < 0 || pin >= PINS)
                throw Exceptions.New<ArgumentOutOfRangeException>("SX1503 has no pin {0}.", pin);
            return 1 << pin;
        }

        protected override object RunCommand(int command, int[] args)
        {
            switch (command)
            {
                case CMD_OUT_DATA:
                    int mask = Argument(command, args, 0) & 0xFFFF;
                    int data = Argument(command, args, 1);
                    int level = readPair(REG_DATA);
                    int dir = readPair(REG_DIR);
                    // The level first, so a pin turning output drives its new level at once.
                    writePair(REG_DATA, (level & ~mask) | (data & mask));
                    writePair(REG_DIR, dir & ~mask);
                    return null;

                case CMD_RD_DATA:
                    return readPair(REG_DATA);

                case CMD_SW_RESET:
                    writePair(REG_DIR, 0xFFFF);
                    writePair(REG_DATA, 0xFFFF);
                    // RegPullUpB/A, RegPullDownB/A
                    Port.Write(REG_PULL_UP, 0x00, 0x00, 0x00, 0x00);
                    // RegInterruptMaskB/A, RegSenseHighB/A, RegSenseLowB/A
                    Port.Write(REG_INTERRUPT_MASK, 0xFF, 0xFF, 0x00, 0x00, 0x00, 0x00);
                    return null;
            }
            return base.RunCommand(command, args);
        }

        int readPair(byte registerB)
        {
            byte[] bytes = Port.Read(registerB, 2);
            return (bytes[0] << 8) | bytes[1];
        }

        void writePair(byte registerB, int value)
        {
            Port.Write(registerB, (byte)(value >> 8), (byte)value);
        }
    }
}
