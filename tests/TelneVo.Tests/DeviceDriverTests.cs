// Tests of the chip drivers (TelneVo.Devices in TelneVo.Cmod) through CmodComm.Current, against
// the memory-backed module stand-in: its answering I2C addresses 0x48 and 0x6C (8-bit 0x90 and
// 0xD8) keep what the drivers write.
using System;
using System.Collections.Generic;
using System.Linq;
using TelneVo.Cmod;
using TelneVo.Devices;
using TelneVo.Library;
using Xunit;

namespace TelneVo.Tests
{
    /// <summary>
    /// Shares one collection with ExtensionTests, so tests that use the single CmodComm.Current
    /// module never run at the same time.
    /// </summary>
    [Collection("CmodComm")]
    public class DeviceDriverTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;

        readonly List<Driver> m_Opened = new List<Driver>();

        Driver Open(string descriptor)
        {
            if (!Cmod.IsConnected)
            {
                Cmod.FTDIScan(CMOD.FTDIMPSSE);
                Cmod.ConnOpen(CMOD.FTDIMPSSE, 0);
            }
            Driver driver = Device.Open(Cmod, descriptor);
            m_Opened.Add(driver);
            return driver;
        }

        public void Dispose()
        {
            // Drivers are closed before the connection. Logging is switched off so that a test
            // which turned it on does not leave it on for the next one.
            m_Opened.ForEach(Device.Close);
            Cmod.ConnClose();
            Cmod.LogEnabled = false;
        }

        class Holder : IHasDriver
        {
            public Driver Driver { get; set; }
        }

        [Theory]
        [InlineData("MAX5815@0x90", MAX5815.CMD_CODE_LOAD, 2, 0x32)]
        [InlineData("MAX5805@0x90", MAX5805.CMD_CODE_LOAD, 0, 0xA0)]
        public void DACCodeLoad_LandsLeftJustifiedUnderTheCommand(string descriptor, int cmd, int channel, int command)
        {
            Driver dac = Open(descriptor);
            dac.IOControl(cmd, channel, 0xABC);
            // The 12-bit code 0xABC sits left-justified in 16 bits as 0xABC0, and reads back at
            // the command byte as 0xAB, 0xC0.
            Assert.Equal(new byte[] { 0xAB, 0xC0 }, Cmod.I2CReadBytes(0x90, new[] { (byte)command }, 2));
        }

        [Theory]
        [InlineData("MAX5815@0x90", MAX5815.CMD_POWER_UP, "75 00 00|40 0F 00")]
        [InlineData("MAX5815@0x90", MAX5815.CMD_POWER_DN, "40 0F 40")]
        [InlineData("MAX5815@0x90", MAX5815.CMD_SW_RESET, "51 00 00|75 00 00")]
        [InlineData("MAX5805@0x90", MAX5805.CMD_POWER_UP, "25 00 00|40 00 00")]
        [InlineData("MAX5805@0x90", MAX5805.CMD_SW_RESET, "35 00 00|25 00 00")]
        public void DACPowerAndReset_SendTheChipsCommands(string descriptor, int cmd, string writes)
        {
            Driver dac = Open(descriptor);
            var sent = new List<string>();
            // Keeps only the I2C write lines, each cut to the text after ": ". One entry per
            // transfer, in order.
            EventHandler<LogUpdatedEventArgs> onLog = (s, e) => sent.AddRange(e.Log.Where(_l => _l.StartsWith("I2C WR")).Select(_l => _l.Substring(_l.IndexOf(": ") + 2).TrimEnd()));
            Cmod.LogEnabled = true;
            Cmod.LogUpdated += onLog;
            try
            {
                dac.IOControl(cmd);
            }
            finally
            {
                Cmod.LogUpdated -= onLog;
            }
            // "75 00 00|40 0F 00" becomes the two expected writes "0x75 0x00 0x00" and "0x40 0x0F
            // 0x00".
            Assert.Equal(writes.Split('|').Select(_w => string.Join(" ", _w.Split(' ').Select(_b => "0x" + _b))), sent);
        }

        [Theory]
        [InlineData("SX1502@0xD8", 3, 0xFF, 0x01, new byte[] { 0xF7 })]
        [InlineData("SX1503@0xD8", 9, 0xFFFF, 0x02, new byte[] { 0xFD, 0xFF })]
        public void ExpanderWriteThenRead_ReturnsThePins(string descriptor, int pin, int all, int dirRegister, byte[] dir)
        {
            Driver gpio = Open(descriptor);
            int mask = gpio is SX1502 ? SX1502.GetPinMask(pin) : SX1503.GetPinMask(pin);
            // The reset brings every other pin back to reading 1, so the expected value is all
            // ones less the pin. The 24C02 test also writes to 0xD8.
            gpio.IOControl(SX1502.CMD_SW_RESET);

            gpio.IOControl(SX1502.CMD_OUT_DATA, mask, 0);
            Assert.Equal(all & ~mask, (int)gpio.IOControl(SX1502.CMD_RD_DATA));
            // Only the pin's direction bit is cleared. Pin 9 on the SX1503 is bit 1 of the first
            // byte read at 0x02 (0xFD), and the second byte stays 0xFF.
            Assert.Equal(dir, Cmod.I2CReadBytes(0xD8, new[] { (byte)dirRegister }, dir.Length));

            // A value of -1 drives the masked pin high again.
            gpio.IOControl(SX1502.CMD_OUT_DATA, mask, -1);
            Assert.Equal(all, (int)gpio.IOControl(SX1502.CMD_RD_DATA));
        }

        [Fact]
        public void PlainDriver_WordAtCommandAddress_LowByteFirst()
        {
            Driver eeprom = Open("24C02@0xD8");
            eeprom.CommandAddress = 0x30;
            eeprom.WriteWord(0x1234);
            Assert.Equal(0x1234, eeprom.ReadWord());
            // 0x1234 is stored low byte first: 0x34 at 0x30, then 0x12.
            Assert.Equal(new byte[] { 0x34, 0x12 }, Cmod.I2CReadBytes(0xD8, new byte[] { 0x30 }, 2));
        }

        [Fact]
        public void OpenSharesTheChipsDriver_TheLastCloseClosesIt()
        {
            // Name case and spaces around "@" do not matter, so first and second are one driver
            // opened twice.
            Driver first = Open("MAX5815@0x94"), second = Open("max5815 @ 0x94"), other = Open("SX1503@0xD8");
            Assert.Same(first, second);
            Assert.True(first.MatchName("MAX5815"));
            Assert.Equal("MAX5815", Device.GetName("MAX5815@0x90"));
            var holders = new[] { first, other, second }.Select(_d => new Holder { Driver = _d }).ToArray();
            // One holder per driver is kept: the first, in input order.
            Assert.Equal(new[] { holders[0], holders[1] }, holders.DistinctByDriver());

            // Taken off m_Opened so that Dispose does not close it again. After one of two closes
            // the driver must still be loaded.
            m_Opened.Remove(first);
            Device.Close(first);
            Driver.AssertLoaded(first, "DAC");
            m_Opened.Remove(second);
            Device.Close(second);
            Assert.False(first.IsOpen);
            Assert.Throws<InvalidOperationException>(() => Driver.AssertLoaded(first, "DAC"));
        }

        [Fact]
        public void Refusals_NoDriver_NoModule_NoAddress_OutOfRange()
        {
            Driver dac = Open("MAX5815@0x90");
            // Channel 4 is past this chip's channels, and 0x1000 needs 13 bits.
            Assert.Throws<ArgumentOutOfRangeException>(() => dac.IOControl(MAX5815.CMD_CODE_LOAD, 4, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => dac.IOControl(MAX5815.CMD_CODE_LOAD, 0, 0x1000));
            Assert.Throws<ArgumentOutOfRangeException>(() => SX1503.GetPinMask(16));
            // A descriptor without "@address" is refused.
            Assert.Throws<FormatException>(() => Device.Open(Cmod, "MAX5815"));
            Assert.Throws<InvalidOperationException>(() => Driver.AssertConnected(null, "GPIO Expander", null));
            Driver.AssertConnected(dac, "DAC");
            // The driver stays loaded, but with the module gone the connected check throws the
            // module's own exception.
            Cmod.ConnClose();
            Assert.Throws<Exceptions.CMODNotConnectedException>(() => Driver.AssertConnected(dac, "DAC"));
        }
    }
}
