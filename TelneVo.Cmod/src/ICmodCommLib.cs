using System;
using System.Collections.Generic;
using System.Data;

namespace TelneVo.Cmod
{
    /// <summary>
    /// Driver of a command module: the USB adapter, its firmware and the buses it drives to the
    /// target device. <see cref="CmodComm"/> makes every call to the module through it, under its
    /// lock. Addresses on I2C are 8-bit (the 7-bit address shifted left, read flag in bit 0).
    /// </summary>
    public interface ICmodCommLib
    {
        #region adapter and connection

        /// <summary>
        /// Lists the attached adapters of the kind into <see cref="FTDITables"/>.
        /// </summary>
        void Scan(CMOD cmod);

        /// <summary>
        /// Opens the adapter at the port; throws when it cannot be opened.
        /// </summary>
        void Connect(CMOD cmod, uint portIndex);

        void Disconnect();

        bool IsConnected { get; }

        /// <summary>
        /// Adapters found by the last scan: columns Index, Desc, Additional_Info, Additional.
        /// </summary>
        DataTable FTDITables { get; }

        string Banner { get; }
        uint BaudRate { get; }
        string CMODName { get; }
        CMOD CMODType { get; }
        string CPUName { get; }
        string CPUSpeedMHz { get; }
        string DataLinkType { get; }

        /// <summary>
        /// Feature names of the module, each with whether it is supported.
        /// </summary>
        IEnumerable<KeyValuePair<string, bool>> SupportedFeatures { get; }

        #endregion

        #region log

        bool LogEnabled { get; set; }
        event EventHandler LogEnabledChanged;
        event EventHandler<LogUpdatedEventArgs> LogUpdated;

        #endregion

        /// <summary>
        /// Sends a raw command to the module firmware and takes back the number of bytes asked.
        /// </summary>
        bool SendCommand(byte[] commandBuffer, int bytecount_rx, out byte[] respBuffer, string comment);

        #region I2C and SMBus

        /// <summary>
        /// I2C speed configuration byte (1–5, see <see cref="CmodComm.SpeedConfigByte(uint)"/>)
        /// </summary>
        byte I2CSpeed { get; set; }

        bool I2CStop();
        bool I2CWriteStop(byte devAddr8, byte[] wBuf, int len);
        bool I2CWriteReadStop(byte devAddr8, byte[] wBuf, int rLen, out byte[] rBuf);
        bool I2CHostWriteStop(byte devAddr8, byte[] wBuf, int len);
        bool I2CAlertRespons(byte devAddr8, byte[] wBuf, int rLen, out byte[] rBuf);
        bool SMBusQuick(byte devAddr8);

        #endregion

        #region SPI

        byte SPISpeed { get; set; }
        int SPIConfigCPOL { get; set; }
        int SPIConfigCPHA { get; set; }
        bool SPIConfigCSActiveHigh { get; set; }
        SPICSPinID SPIConfigCSPinID { get; set; }
        SPICSShape SPIConfigCSShape { get; set; }
        bool SPITransfer(byte[] wBuf, out byte[] rBuf);

        #endregion

        #region GPIO

        /// <summary>
        /// Reads a pin of the selected bank: 1 high, 0 low, anything else unknown.
        /// </summary>
        int PinRead(int pin);

        /// <summary>
        /// Drives a pin of the selected bank; pin 0 takes the number of the bank to select.
        /// </summary>
        bool PinWrite(int pin, int state);

        #endregion

        #region NVMEM (word addressed)

        bool NVMEMBlockWriteBigEndian(ushort wordAddr, ushort[] words);
        bool NVMEMBlockWriteLittleEndian(ushort wordAddr, ushort[] words);
        bool NVMEMByteDumpBigEndian(ushort wordAddr, ushort numOfWords, out ushort[] words);
        bool NVMEMEraseSector(ushort wordAddr);

        #endregion
    }
}
