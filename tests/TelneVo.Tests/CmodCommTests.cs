// Tests of the command module connection (TelneVo.Cmod) through CmodComm.Current as the program
// uses it, against the memory-backed module stand-in (answering I2C addresses 0x48 and 0x6C,
// 8-bit 0x90 and 0xD8).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TelneVo.Cmod;
using TelneVo.Library;
using TelneVo.User;
using Xunit;
using static TelneVo.Cmod.CmodComm;

namespace TelneVo.Tests
{
    [Collection("CmodComm")]
    public class CmodCommTests : IDisposable
    {
        /// <summary>
        /// Shared by the whole process; Dispose closes it after each test.
        /// </summary>
        static CmodComm Cmod => CmodComm.Current;

        /// <summary>
        /// Made with each test instance, which saves the file's current text; Dispose restores it.
        /// </summary>
        readonly StandInSettingsFile m_Cfg = new StandInSettingsFile();

        /// <summary>
        /// Scanning throws IOException while connected, as the scan test checks, so an open
        /// connection is closed first; device 0 is then opened.
        /// </summary>
        static void Connect()
        {
            if (Cmod.IsConnected)
                Cmod.ConnClose();
            Cmod.FTDIScan(CMOD.FTDIMPSSE);
            Cmod.ConnOpen(CMOD.FTDIMPSSE, 0);
        }

        /// <summary>
        /// Closing the connection and turning the log off keep one test's state from reaching the
        /// next; the settings file is restored last.
        /// </summary>
        public void Dispose()
        {
            Cmod.ConnClose();
            Cmod.LogEnabled = false;
            m_Cfg.Dispose();
        }

        [Fact]
        public void ScanListsTheAdapter_ConnectOpensIt()
        {
            Cmod.ConnClose();
            Cmod.FTDIScan(CMOD.FTDIMPSSE);
            // The scan fills a table with one row per adapter found; Single fails if none or
            // several are listed.
            var row = Cmod.ConnectedFTDIList.Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("A", row["Desc"]);
            Assert.Equal("67330064", row["Additional"]);
            Assert.StartsWith("COM", (string)row["Additional_Info"]);

            // The serial number from the Additional column opens the same adapter that the other
            // tests open as 0.
            Cmod.ConnOpen(CMOD.FTDIMPSSE, uint.Parse((string)row["Additional"]));
            Assert.True(Cmod.IsConnected);
            Assert.Equal(CMOD.FTDIMPSSE, Cmod.ConnectedCMOD);
            Assert.Throws<IOException>(() => Cmod.FTDIScan(CMOD.FTDIMPSSE));
        }

        [Fact]
        public void ConnectionEvents_InOrder_AndHeldBackUnderTheLock()
        {
            Cmod.ConnClose();
            var seen = new List<string>();
            // The handlers are removed in the finally, so later tests' connects are not recorded
            // into this list.
            EventHandler connected = (s, e) => seen.Add("Connected"), disconnecting = (s, e) => seen.Add("Disconnecting"), disconnected = (s, e) => seen.Add("Disconnected");
            Cmod.Connected += connected; Cmod.Disconnecting += disconnecting; Cmod.Disconnected += disconnected;
            try
            {
                Connect();
                Cmod.ConnClose();
                Assert.Equal(new[] { "Connected", "Disconnecting", "Disconnected" }, seen);

                seen.Clear();
                // While the lock is held no connection event is raised; disposing it raises only
                // Disconnected, the state at that point, not the three events in between.
                using (Cmod.ConnectionEventLock)
                {
                    Connect();
                    Cmod.ConnClose();
                    Assert.Empty(seen);
                }
                Assert.Equal(new[] { "Disconnected" }, seen);
            }
            finally
            {
                Cmod.Connected -= connected; Cmod.Disconnecting -= disconnecting; Cmod.Disconnected -= disconnected;
            }
        }

        [Fact]
        public void I2CWriteThenReadRegisters()
        {
            Connect();
            // The first byte is the register address: 0xAB goes to 0x10 and 0xCD to 0x11, so a
            // one-byte read from 0x11 gives 0xCD.
            Cmod.I2CWriteBytes(0x90, new byte[] { 0x10, 0xAB, 0xCD });
            Assert.Equal(new byte[] { 0xAB, 0xCD }, Cmod.I2CReadBytes(0x90, new byte[] { 0x10 }, 2));
            Assert.Equal(new byte[] { 0xCD }, Cmod.I2CReadBytes(0x90, new byte[] { 0x11 }, 1));
            Assert.True(Cmod.SMBusWriteWord(0xD8, new byte[] { 0x20 }, 0x1234));
            Assert.True(Cmod.SMBusReadWord(0xD8, new byte[] { 0x20 }, out ushort word));
            Assert.Equal(0x1234, word);
        }

        [Theory]
        [InlineData(null, 0x6C)]                                  // the sample's fuel gauge
        [InlineData("I2C = 0x48\nI2C16 = 0x48", 0x90)]
        public void WordRegisters_OnePerAddress_LowByteFirst(string cfg, byte address)
        {
            // null deletes the settings file so the sample data's devices answer, with 0x6C
            // holding word registers; the second setting declares 0x48 for 16-bit registers, so
            // 0x90 answers with words.
            m_Cfg.Write(cfg);
            Connect();
            Assert.True(Cmod.SMBusWriteWord(address, new byte[] { 0x09 }, 0x1234));
            Assert.True(Cmod.SMBusWriteWord(address, new byte[] { 0x0A }, 0x5678));
            // Each address holds a whole word: writing 0x0A leaves the high byte of 0x09 alone, as
            // a byte register would not, and a 4-byte read returns 0x1234 then 0x5678, each low
            // byte first.
            Assert.Equal(new byte[] { 0x34, 0x12, 0x78, 0x56 }, Cmod.I2CReadBytes(address, new byte[] { 0x09 }, 4));
        }

        [Theory]
        [InlineData(0x90, true)]
        [InlineData(0xD8, true)]
        [InlineData(0xA0, false)]
        [InlineData(0x08, false)]   // reserved range: not probed
        public void I2CExists_FindsOnlyAnsweringAddresses(int address, bool exists)
        {
            Connect();
            Assert.Equal(exists, Cmod.I2CExists(address));
        }

        [Fact]
        public void SilentAddress_ReadAndWriteRaise()
        {
            Connect();
            // a failed read checks the module's DS4424 at 0x4A (the sample's UIC answers there)
            Assert.Throws<IOException>(() => Cmod.I2CReadBytes(0xA0, new byte[] { 0x00 }, 1));
            // The exception message names the silent address in hex.
            var e = Assert.Throws<IOException>(() => Cmod.I2CWriteBytes(0xA0, new byte[] { 0x00, 0x01 }));
            Assert.Contains("0xA0", e.Message);
            // with no DS4424 at 0x4A or 0x4C to probe, the read fails all the same
            m_Cfg.Write("I2C = 0x48");
            Connect();
            Assert.Throws<IOException>(() => Cmod.I2CReadBytes(0xA0, new byte[] { 0x00 }, 1));
        }

        [Fact]
        public void I2CWhileDisconnected_RaisesNotConnected()
        {
            Cmod.ConnClose();
            // Each transfer checks the connection before anything else and raises
            // CMODNotConnectedException.
            Assert.Throws<Exceptions.CMODNotConnectedException>(() => Cmod.I2CReadBytes(0x90, new byte[] { 0 }, 1));
            Assert.Throws<Exceptions.CMODNotConnectedException>(() => Cmod.I2CWriteBytes(0x90, new byte[] { 0, 1 }));
            Assert.Throws<Exceptions.CMODNotConnectedException>(() => Cmod.SPIWriteBytes(new byte[] { 1 }));
            // The SPI speed reads as a default without the module; it is no I2C rate.
            Assert.Equal(0, Cmod.SPISpeed);
        }

        [Fact]
        public void PinKeepsDirectionAndState_AndReportsChanges()
        {
            Connect();
            PinInfo pin = Cmod.GPIOGetInfo("K3");
            var changed = new List<PinInfo>();
            EventHandler<CmodCommGPIOStatusChangedEventArgs> onChanged = (s, e) => changed.Add(e.PinInfo);
            Cmod.GPIOStatusChanged += onChanged;
            try
            {
                Assert.Equal(PinDir.In, pin.Dir);
                // Writing an input pin throws unless externalAccess is set; with it, the pin
                // becomes an output and takes the new state.
                Assert.Throws<InvalidOperationException>(() => pin.Write(Cmod, PinState.High));
                pin.Write(Cmod, PinState.Low, externalAccess: true);
                Assert.Equal(PinDir.Output, pin.Dir);
                // Toggle turns Low into High and raises GPIOStatusChanged with this pin's info.
                pin.Toggle(Cmod);
                Assert.Equal(PinState.High, pin.State);
                Assert.Contains(pin, changed);

                // Reading an output pin throws unless the second argument is true, which turns the
                // pin back into an input first.
                Assert.Throws<InvalidOperationException>(() => pin.Read(Cmod));
                Assert.Equal(PinState.Set, pin.Read(Cmod, true));
                Assert.Equal(PinDir.In, pin.Dir);
            }
            finally
            {
                Cmod.GPIOStatusChanged -= onChanged;
            }

            Cmod.ConnClose();
            // Once disconnected, a read that may not throw returns NotSet.
            Assert.Equal(PinState.NotSet, pin.Read(Cmod, throwExceptions: false));
        }

        [Fact]
        public void SWirePulse_RunsTheModuleScriptOnThePin()
        {
            Connect();
            PinInfo pin = Cmod.GPIOGetInfo("K5");
            // The pin starts low and reads High after SWirePulse with these arguments.
            Cmod.SWireInit(pin, 0, high: false);
            Assert.Equal(PinState.Low, pin.Read(Cmod, true));
            Cmod.SWirePulse(pin, 3, 10, 10, falling: true);
            Assert.Equal(PinState.High, pin.Read(Cmod, true));
        }

        [Fact]
        public void SPIWriteThenRead()
        {
            Connect();
            Cmod.SPIWriteBytes(new byte[] { 0x05, 0x12, 0x34 });
            // 0x85 is 0x05 with the top bit set; the first byte of rbuf lines up with that command
            // byte and is skipped, leaving the two bytes written before.
            Cmod.SPITransfer(new byte[] { 0x85, 0xFF, 0xFF }, out byte[] rbuf);
            Assert.Equal(new byte[] { 0x12, 0x34 }, rbuf.Skip(1));
        }

        [Fact]
        public void NVMEMWriteReadErase_ProtectedNeedsEngMode()
        {
            Connect();
            var data = new byte[] { 0x12, 0x34, 0x56, 0x78 };
            // Erasing sets every byte to 0xFF, as the read after the second erase shows, so the
            // write starts from erased memory.
            Cmod.NVMEMErase(0xC000);
            Cmod.NVMEMWrite(0xC000, data);
            Cmod.NVMEMRead(0xC000, 4, out byte[] back);
            Assert.Equal(data, back);
            Cmod.NVMEMErase(0xC000);
            Cmod.NVMEMRead(0xC000, 4, out back);
            Assert.All(back, _b => Assert.Equal(0xFF, _b));

            // 0x8000 is refused with AccessViolationException until ENGMODE is TRUE; the finally
            // sets it back to null so the protection holds for later tests.
            Assert.Throws<AccessViolationException>(() => Cmod.NVMEMErase(0x8000));
            UserConfigs.Current.ExecParams["ENGMODE"] = "TRUE";
            try { Cmod.NVMEMErase(0x8000); }
            finally { UserConfigs.Current.ExecParams["ENGMODE"] = null; }
        }

        [Fact]
        public void Log_ReportsTraffic_HeldWhileQoS()
        {
            // Logging is turned on before connecting and turned off again in Dispose.
            Cmod.LogEnabled = true;
            Connect();
            var lines = new List<string>();
            EventHandler<LogUpdatedEventArgs> onLog = (s, e) => lines.AddRange(e.Log);
            Cmod.LogUpdated += onLog;
            try
            {
                Cmod.I2CWriteBytes(0x90, new byte[] { 0x00, 0x01 });
                Assert.Contains(lines, _l => _l.Contains("I2C WR"));

                lines.Clear();
                // With QoS on, log lines are held back; turning it off delivers them, so the RD
                // line shows up only afterwards.
                Cmod.QoS = true;
                Cmod.I2CReadBytes(0x90, new byte[] { 0x00 }, 1);
                Assert.Empty(lines);
                Cmod.QoS = false;
                Assert.Contains(lines, _l => _l.Contains("I2C RD"));
            }
            finally
            {
                Cmod.LogUpdated -= onLog;
            }
        }
    }

    /// <summary>
    /// The module stand-in's settings file beside the program (the I2C addresses that answer): a
    /// test writes it, and Dispose puts back what was there.
    /// </summary>
    sealed class StandInSettingsFile : IDisposable
    {
        /// <summary>
        /// Lives in the program's base directory; the tests write it before connecting.
        /// </summary>
        static readonly string s_Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CmodFTDILib_CSharp.cfg");

        /// <summary>
        /// Taken when the object is made, and null when there was no file, so Dispose deletes a
        /// file that a test created.
        /// </summary>
        readonly string m_Saved = File.Exists(s_Path) ? File.ReadAllText(s_Path) : null;

        /// <summary>
        /// null deletes the file, so the sample data's slaves answer.
        /// </summary>
        public void Write(string text)
        {
            // File.Delete does nothing when the file is absent, so writing null when no file
            // exists does not throw.
            if (text == null) File.Delete(s_Path); else File.WriteAllText(s_Path, text);
        }

        public void Dispose() => Write(m_Saved);
    }
}
