/*
 * Drives a DAC channel whose gain and offset error codes are stored as words in an EEPROM, reached
 * through a driver opened on the CMOD comm link. The constructor sets which UI fields show and can
 * be edited, builds the tooltips, and then opens the EEPROM driver named by the "EEPROM" config
 * entry. Loading and saving share helpers that assert the driver is connected, set the address,
 * then read or write one word. Gain and offset are handled as 16-bit codes by scaling the base
 * conversions by 256.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using TelneVo.Library;
using TelneVo.Devices;
using TelneVo.Extensions.LDCTL;

using Message = TelneVo.Library.GUI.MsgBox;

namespace TelneVo.Extensions.MD14_LDCTL
{
    class MD14_DACControl : DACControl
    {
        #region Member Variables
        /// <summary>
        /// Stays null until a meaningful name is assigned; the load and save helpers assert it
        /// before use.
        /// </summary>
        Driver m_EEPROMDevDriver;
        #endregion

        #region Properties
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EEPROMDevName
        {
            get
            {
                // Returns null when no EEPROM driver is open.
                return
                    (m_EEPROMDevDriver != null) ?
                    m_EEPROMDevDriver.Name : null;
            }
            private set
            {
                // The previous driver is closed first, so reassigning never leaves two open; a
                // name that is not meaningful leaves the field null.
                if (m_EEPROMDevDriver != null)
                {
                    Device.Close(m_EEPROMDevDriver);
                    m_EEPROMDevDriver = null;
                }

                if (value.IsNotMeaningful()) return;

                m_EEPROMDevDriver = Device.Open(CmodComm, value);
            }
        }
        [Browsable(false)]
        public int OfstErrAddr
        {
            get
            {
                // Read from config on every access, so nothing is cached here.
                return TranslateConfig("OFSTERR_ADDR").ConvertSigned();
            }
        }

        [Browsable(false)]
        public int GainErrAddr
        {
            get
            {
                return TranslateConfig("GAINERR_ADDR").ConvertSigned();
            }
        }
        #endregion

        public MD14_DACControl(string name, IEnumerable<KeyValuePair<string, object>> configs)
            :
            base(name, configs)
        {
            GainOffsetUIVisible = true;
            ButtonsVisible = true;
            ToolTipOnLoadButton = "Load gain/offset errors from NVMEM";
            ToolTipOnSaveButton = "Save gain/offset errors to NVMEM";

            CioutVisible = true;
            CioutReadOnly = true;
            CioutHexVisible = false;

            GainVisible = true;
            GainReadOnly = false;
            GainHexBits = 16;

            OfstVisible = true;
            OfstReadOnly = false;
            OfstHexBits = 16;

            StringBuilder tipCioutLabel = new StringBuilder();
            tipCioutLabel.AppendLine("Ciout = Rsns * (Rf / Ri) / LSB");
            tipCioutLabel.AppendLine("");
            tipCioutLabel.AppendLine("Where:");
            tipCioutLabel.AppendLine(MyString.Format("  Rf\t= {0}Ω", Rfeedback_ohm));
            tipCioutLabel.AppendLine(MyString.Format("  Ri\t= {0}Ω", Rinput_ohm));
            tipCioutLabel.AppendLine(MyString.Format("  Rsns\t= {0}Ω", Rsense_ohm));
            // LSB is held in volts and shown in millivolts, e.g. 0.0001 V prints as 0.1mV.
            tipCioutLabel.AppendLine(MyString.Format("  LSB\t= {0}mV", DACDevLSB_V * 1000.0f));
            ToolTipOnCioutLabel = tipCioutLabel.ToString();

            ToolTipOnGainLabel = "Code = Ciout * I[A] / Gain - Offset";
            ToolTipOnOffsetLabel = "Code = Ciout * I[A] / Gain - Offset";

            // The EEPROM driver is opened last, after all UI settings are in place.
            EEPROMDevName = Configs["EEPROM"].ToString();
        }

        /// <summary>
        /// A callback function called when the CMOD comm is conntected.
        /// </summary>
        protected override void HandleCmodCommConnected()
        {
            // Try to load stored error gain and offset
            try
            {
                // Load the error offset and gain
                OfstHex = LoadErrorCode(OfstErrAddr);
                // Both loads share one try, so if the gain read fails after the offset read
                // succeeded, the catch still resets both to 0.
                GainHex = LoadErrorCode(GainErrAddr);
            }
            catch
            {
                OfstHex = 0;
                GainHex = 0;
            }

        }

        /// <summary>
        /// Override some methods to handle 16bit gain and offset
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        protected override double GainCodeToValue(int code)
        {
            // using base version do Low Resolution Gain Error conversion
            return base.GainCodeToValue(code) / 0x100;
        }
        /// <summary>
        /// Multiplies by 0x100 before the base conversion, undoing the division in GainCodeToValue;
        /// e.g. a value of 0.5 reaches the base as 128.
        /// </summary>
        protected override int GainValueToCode(double value)
        {
            // using base version do Low Resolution Gain Error conversion
            return base.GainValueToCode(value * 0x100);
        }

        /// <summary>
        /// As on the gain path, the base offset value is divided by 256, so a base result of 2.0
        /// becomes 0.0078125.
        /// </summary>
        protected override double OfstCodeToValue(int code)
        {
            // using base version do Low Resolution Offset Error conversion
            return base.OfstCodeToValue(code) / 0x100;
        }
        protected override int OfstValueToCode(double value)
        {
            // using base version do Low Resolution Offset Error conversion
            return base.OfstValueToCode(value * 0x100);
        }

        /// <summary>
        /// Unlike the connect handler, read errors here are not caught and reach the caller.
        /// </summary>
        protected override void LoadErrorGainOffset()
        {
            // Load the stored offset and gain error
            OfstHex = LoadErrorCode(OfstErrAddr);
            GainHex = LoadErrorCode(GainErrAddr);
        }
        /// <summary>
        /// Offset is written before gain; if the offset write throws, the gain is not written.
        /// </summary>
        protected override void SaveErrorGainOffset()
        {
            // Save the stored offset and gain error
            SaveErrorCode(OfstErrAddr, OfstHex);
            SaveErrorCode(GainErrAddr, GainHex);
        }

        /// <summary>
        /// The address is set on the driver first, then one word is read and returned as the error
        /// code.
        /// </summary>
        private int LoadErrorCode(int addr)
        {
            // assert EEPROM device ready
            Driver.AssertConnected(m_EEPROMDevDriver, "EEPROM");

            m_EEPROMDevDriver.CommandAddress = addr;
            return m_EEPROMDevDriver.ReadWord();
        }
        private void SaveErrorCode(int addr, int code)
        {
            // assert EEPROM device ready
            Driver.AssertConnected(m_EEPROMDevDriver, "EEPROM");

            m_EEPROMDevDriver.CommandAddress = addr;
            // The cast keeps only the low 16 bits, so -1 is written as 0xFFFF and 0x12345 as
            // 0x2345.
            m_EEPROMDevDriver.WriteWord((ushort)code);
        }
    }
}
