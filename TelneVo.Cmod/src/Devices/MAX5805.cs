// TelneVo.Devices: driver of the MAX5805 DAC.
using System;
using TelneVo.Devices.CMOD;
using TelneVo.Library;

namespace TelneVo.Devices
{
    /// <summary>
    /// MAX5805: single-channel 12-bit voltage-output DAC with internal reference, on I2C. Each
    /// command is one write of three bytes: the command byte, then two data bytes, most
    /// significant first; a code is left-justified in them. The driver runs the DAC from the
    /// internal 2.5V reference.
    /// </summary>
    public class MAX5805 : Driver
    {
        #region Commands of the driver

        /// <summary>
        /// Arguments: channel (0, the only DAC), code. Writes the CODE register and loads the DAC.
        /// </summary>
        public const int CMD_CODE_LOAD = 1;

        /// <summary>
        /// Turns the internal reference on and the DAC to normal operation.
        /// </summary>
        public const int CMD_POWER_UP = 2;

        /// <summary>
        /// Powers the DAC down with its output pulled to ground through 1kΩ.
        /// </summary>
        public const int CMD_POWER_DN = 3;

        /// <summary>
        /// Software reset: CODE, DAC and settings back to their power-on values (output at zero
        /// scale); the driver's reference is then selected again.
        /// </summary>
        public const int CMD_SW_RESET = 4;

        #endregion

        #region Command set of the chip

        const byte REF = 0x20;
        const byte SW_RESET = 0x35;
        const byte POWER = 0x40;
        const byte CODE_LOAD = 0xA0;

        const byte REF_ALWAYS_ON = 0x04;
        const byte REF_2V5 = 0x01;

        const byte POWER_NORMAL = 0x00;
        const byte POWER_DOWN_1K = 0x40;

        #endregion

        #region Properties

        public int ResolutionBits { get { return 12; } }

        /// <summary>
        /// Reference voltage in volts.
        /// </summary>
        public double Vref { get { return 2.5; } }

        #endregion

        internal MAX5805(CmodI2CPort port) : base("MAX5805", port)
        {
        }

        protected override object RunCommand(int command, int[] args)
        {
            switch (command)
            {
                case CMD_CODE_LOAD:
                    int channel = Argument(command, args, 0);
                    int code = Argument(command, args, 1);
                    if (channel != 0)
                        throw Exceptions.New<ArgumentOutOfRangeException>("MAX5805 has no DAC channel {0}.", channel);
                    if (code < 0 || code >= 1 << ResolutionBits)
                        throw Exceptions.New<ArgumentOutOfRangeException>("DAC code {0} is out of the {1}-bit range.", code, ResolutionBits);
                    Port.Write(CODE_LOAD, (byte)(code >> 4), (byte)(code << 4));
                    return null;

                case CMD_POWER_UP:
                    Port.Write(REF | REF_ALWAYS_ON | REF_2V5, 0x00, 0x00);
                    Port.Write(POWER, 0x00, POWER_NORMAL);
                    return null;

                case CMD_POWER_DN:
                    Port.Write(POWER, 0x00, POWER_DOWN_1K);
                    return null;

                case CMD_SW_RESET:
                    Port.Write(SW_RESET, 0x00, 0x00);
                    Port.Write(REF | REF_ALWAYS_ON | REF_2V5, 0x00, 0x00);
                    return null;
            }
            return base.RunCommand(command, args);
        }
    }
}
