// TelneVo.Devices: opens and closes the chip drivers by "NAME@ADDRESS".
using System;
using System.Collections.Generic;
using System.Linq;
using TelneVo.Cmod;
using TelneVo.Devices.CMOD;
using TelneVo.Library;

namespace TelneVo.Devices
{
    /// <summary>
    /// Opens and closes the drivers of the chips on the command module's I2C bus. A chip is
    /// described as "NAME@ADDRESS", the chip name and its 8-bit I2C address, e.g. "MAX5815@0x20".
    /// Controls that describe the same chip share one driver; it stays open until each of them
    /// has closed it.
    /// </summary>
    public static class Device
    {
        #region Fields

        const char AddressSeparator = '@';

        static readonly object s_Mutex = new object();
        static readonly List<Driver> s_OpenDrivers = new List<Driver>();

        #endregion

        #region Public Static Methods

        /// <summary>
        /// The driver of the described chip: the one already open, or a new one. Names other than
        /// the chip drivers' get the plain register driver. Nothing goes on the bus yet.
        /// </summary>
        public static Driver Open(CmodComm cmodComm, string descriptor)
        {
            string name = GetName(descriptor);
            int address = getAddress(descriptor);

            lock (s_Mutex)
            {
                Driver driver = s_OpenDrivers.FirstOrDefault(_driver => _driver.CmodComm == cmodComm && _driver.Address == address && _driver.MatchName(name));
                if (driver == null)
                {
                    driver = create(name, new CmodI2CPort(cmodComm, address));
                    s_OpenDrivers.Add(driver);
                }
                driver.OpenCount++;
                return driver;
            }
        }

        /// <summary>
        /// Gives back one <see cref="Open"/> of the driver; the last one closes it.
        /// </summary>
        public static void Close(Driver driver)
        {
            if (driver == null)
                return;

            lock (s_Mutex)
            {
                if (driver.OpenCount > 0 && --driver.OpenCount == 0)
                    s_OpenDrivers.Remove(driver);
            }
        }

        /// <summary>
        /// The chip name of a descriptor: "MAX5815@0x20" gives "MAX5815", "MAX5815" itself.
        /// </summary>
        public static string GetName(string descriptor)
        {
            if (descriptor.IsNotMeaningful())
                throw Exceptions.New<ArgumentException>("No device is described.");
            return descriptor.Split(AddressSeparator)[0].Trim();
        }

        #endregion

        #region Private Static Methods

        static int getAddress(string descriptor)
        {
            string[] parts = descriptor.Split(AddressSeparator);
            if (parts.Length != 2 || parts[1].IsNotMeaningful())
                throw Exceptions.New<FormatException>("\"{0}\" gives no I2C address; a device is described as NAME{1}ADDRESS, e.g. MAX5815{1}0x20.", descriptor, AddressSeparator);
            return (int)parts[1].Trim().ConvertUnsigned() & 0xFE;
        }

        static Driver create(string name, CmodI2CPort port)
        {
            switch (name.ToUpperInvariant())
            {
                case "MAX5805":
                    return new MAX5805(port);
                case "MAX5815":
                    return new MAX5815(port);
                case "SX1502":
                    return new SX1502(port);
                case "SX1503":
                    return new SX1503(port);
                default:
                    return new Driver(name, port);
            }
        }

        #endregion
    }
}
