// Tests of the fuel-gauge panel (ModelGauge): its hardware layer, the model INI file and the
// register snapshot, on the memory-backed command module stand-in (the gauge at 8-bit 0xD8, 16-bit
// little-endian registers at even addresses). Run under a display.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions.ModelGauge;
using TelneVo.Library;
using Xunit;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, which these tests need because they
    /// share the single CmodComm.Current connection and the static HAL and ModelData.
    /// </summary>
    [Collection("CmodComm")]
    public class ModelGaugeTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;

        /// <summary>
        /// xUnit makes a new instance for each test, so each test writes its own file, and Dispose
        /// deletes it.
        /// </summary>
        readonly string m_Path = Path.Combine(Path.GetTempPath(), "ModelGaugeTests_" + Guid.NewGuid().ToString("N") + ".ini");

        /// <summary>
        /// Columns and row fields are both split on '|', so each row needs its fields in column
        /// order. A trailing '|' gives an empty last field, such as RepCap's reset value.
        /// </summary>
        static DataTable Table(string name, string columns, params string[] rows)
        {
            var table = new DataTable(name);
            foreach (var column in columns.Split('|')) table.Columns.Add(column);
            foreach (var row in rows) table.Rows.Add(row.Split('|'));
            return table;
        }

        /// <summary>
        /// Loads the gauge and its panel's ext UI data, and readies ModelData and HAL as
        /// ModelGauge.Initialize does.
        /// </summary>
        static void Load()
        {
            ProgramData data = ProgramData.Current;
            // REGDATABITS=16 and LITTLEENDIAN=TRUE set the byte order that Poke and Peek use.
            data.Initialize(Table("HEADER", "KEY|VALUE", "SLAVE|NAME=FG, ADDRESS=0xD8, REGDATABITS=16, LITTLEENDIAN=TRUE, $R_SENSE=0.01, $TASK_PERIOD_RAW=0x1000, " +
                "$TASK_PERIOD=0.2, $TIME_LSB=6, $CAP_LSB=0.001, $SOC_LSB=0.01, $VOLT_LSB=0.0001, $TEMP_LSB=0.01, $CURR_LSB=0.0002"));
            data.Device.AddSlaves(data.Header.SlaveDescriptions.Select(Importing.CreateSlave));
            Slave slave = data.Device.Slave("FG");
            // RepCap is read-only with no reset value, so the INI check refuses to write it and
            // ResetDevice leaves it alone.
            Importing.ImportRegisters(slave, Table("REGS", "ADDRESS|NAME|TYPE|RESET_VALUE",
                "0x00|Status|RW|0x0002", "0x02|RepCap|R|", "0x1A|DesignCap|RW|0x0BB8",
                "0x80|OCV0|RW|0x0000", "0x82|OCV1|RW|0x0000", "0xC0|ModelLock|RW|0x0000"));
            Importing.ImportRegisterDescriptions(slave, Table("BITS", "REGISTER|BITS|NAME|DESCRIPTION",
                "Status|1|POR|Power-on reset", "Status|8|VAlrt|Voltage alert", "RepCap|15:0|RepCap|Remaining capacity",
                "DesignCap|15:0|DesignCap|Design capacity", "OCV0|15:0|OCV0|", "OCV1|15:0|OCV1|", "ModelLock|15:0|ModelLock|"));
            // Status resets to 0x0002, its POR bit (bit 1). MODEL_UNLOCK and MODEL_LOCK are the
            // writes made around the OCV0/OCV1 model table.
            data.ImportExtUIData(new[] { Table("@ModelGauge", "KEY|ITEM|ITEM2", "VERSION|m5|", "SLAVE|FG|",
                "STATUS|Status|", "ALERT|Status.VAlrt|", "POR_BIT|Status.POR|",
                "MODEL_TABLE|OCV0|OCV1", "MODEL_UNLOCK|ModelLock=0x5A5A|", "MODEL_LOCK|ModelLock=0x0000|") });
            // Single() needs exactly one ext UI block whose key ends in "@ModelGauge".
            ExtUIData extUIData = data.SearchExtUIData("@ModelGauge$").Single().Value;
            ModelData.Initialize(extUIData);
            HAL.Initialize(extUIData);
        }

        static void Connect()
        {
            // The tests of the collection share the connection, so it is opened only when it is
            // closed.
            if (!Cmod.IsConnected) { Cmod.FTDIScan(CMOD.FTDIMPSSE); Cmod.ConnOpen(CMOD.FTDIMPSSE, 0); }
        }

        /// <summary>
        /// The register address goes first, then the low byte, then the high byte; 0x1388 goes out
        /// as 0x88, 0x13.
        /// </summary>
        static void Poke(int address, int value) => Cmod.I2CWriteBytes(0xD8, new[] { (byte)address, (byte)value, (byte)(value >> 8) });

        static int Peek(int address)
        {
            byte[] bytes = Cmod.I2CReadBytes(0xD8, new[] { (byte)address }, 2);
            // << binds tighter than |, so bytes { 0x88, 0x13 } give 0x1388.
            return bytes[0] | bytes[1] << 8;
        }

        IniFile Ini(params string[] lines)
        {
            File.WriteAllLines(m_Path, lines);
            return new IniFile(m_Path);
        }

        public void Dispose()
        {
            Cmod.ConnClose();
            File.Delete(m_Path);
        }

        /// <summary>
        /// ModelLock starts at 0x1111, so finding 0x0000 afterwards shows that the load locked the
        /// model again.
        /// </summary>
        [Fact]
        public void IniModel_LoadWritesTheDevice_VerifyFindsAChangedRegister()
        {
            Load();
            Connect();
            Poke(0xC0, 0x1111);
            int written = 0, loaded = 0;
            EventHandler onLoaded = (s, e) => loaded++;
            HAL.ModelDataLoaded += onLoaded;
            // One comment line and two section headers, which are not register writes, so exactly
            // three writes are counted.
            IniFile ini = Ini("; model", "[Config]", "0x1A = 0x1388", "[Model]", "OCV0 = 0x9000", "OCV1 = 0xA800");
            ini.IniRegisterWritten += (s, e) => written++;
            try
            {
                // With the second argument false, the file is written and ModelDataLoaded is
                // raised once.
                ini.WriteAndVerify(null, false);

                Assert.Equal(new[] { 0x1388, 0x9000, 0xA800 }, new[] { Peek(0x1A), Peek(0x80), Peek(0x82) });
                Assert.Equal(0x0000, Peek(0xC0));
                Assert.Equal(3, written);
                Assert.Equal(1, loaded);

                // With the second argument true, the device is compared with the file and no
                // ModelDataLoaded is raised. This first call must pass because nothing has changed
                // yet.
                ini.WriteAndVerify(null, true);
                // This is one count above the file's 0xA800, enough to fail the comparison.
                Poke(0x82, 0xA801);
                var error = Assert.Throws<InvalidDataException>(() => ini.WriteAndVerify(null, true));
                Assert.Contains("FG.OCV1", error.Message);
                Assert.Equal(1, loaded);
            }
            finally
            {
                // HAL is static, so a handler left attached would keep counting in later tests.
                HAL.ModelDataLoaded -= onLoaded;
            }
        }

        /// <summary>
        /// Values must fit the 16-bit registers: 0x10000 is one too many, and -1 is refused as
        /// well.
        /// </summary>
        [Theory]
        [InlineData("Nope = 1", "is not a register")]
        [InlineData("RepCap = 1", "is not writeable")]
        [InlineData("DesignCap = 0x10000", "is not a value")]
        [InlineData("DesignCap = -1", "is not a value")]
        public void IniModel_VerifyFileNamesTheBadLine(string line, string message)
        {
            Load();
            // The first line is valid, so the error must point at the second. No connection is
            // opened for this check.
            var error = Assert.Throws<FormatException>(() => Ini("OCV0 = 1", line).VerifyFile());
            Assert.Contains("line 2", error.Message);
            Assert.Contains(message, error.Message);
        }

        /// <summary>
        /// A line without '=' is refused, and so is a key repeated in another case, because keys
        /// are compared without case.
        /// </summary>
        [Theory]
        [InlineData("DesignCap 5")]
        [InlineData("DesignCap = 5", "designcap = 6")]
        public void IniFile_RefusesAMalformedFile(params string[] lines)
        {
            Assert.Throws<FormatException>(() => Ini(lines));
        }

        [Fact]
        public void Snapshot_HoldsTheRegistersAndModelTables()
        {
            Load();
            Connect();
            // RepCap is 0x0960 when the registers are read and 0x0961 afterwards. The snapshot
            // must show the cached 0x0960, while it reads OCV1's 0x1234 from the device.
            Poke(0x02, 0x0960);
            // The panel's reading fills the registers; the snapshot reads the model tables itself.
            foreach (Register register in HAL.ModelGaugeRegisters.Where(_register => _register.Readable))
                register.ReadDev();
            Poke(0x02, 0x0961);
            Poke(0x82, 0x1234);
            // The type and method are found by name, so renaming either breaks this test only at
            // run time.
            Type type = typeof(HAL).Assembly.GetType("TelneVo.Extensions.ModelGauge.BottomControl");
            using (var bottom = (IDisposable)Activator.CreateInstance(type))
            using (var stream = new MemoryStream())
            {
                // Disposing the writer flushes it. MemoryStream.ToArray still works after the
                // stream is closed.
                using (var writer = new StreamWriter(stream))
                    type.GetMethod("saveRegisterSnapshot", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bottom, new object[] { writer });
                // StreamWriter(Stream) writes UTF-8 without a BOM, so the first line starts with
                // its register name.
                string[] lines = System.Text.Encoding.UTF8.GetString(stream.ToArray()).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                Assert.Contains(lines, _line => _line.StartsWith("RepCap,0xD8,0x02,0x0960,") && _line.EndsWith(",\"Remaining capacity\""));
                // Model table registers are listed as Table[table][entry] and not under their own
                // names: OCV1 is entry 1 of table 0.
                Assert.Contains("Table[0][1],0xD8,0x82,0x1234,,", lines);
                Assert.DoesNotContain(lines, _line => _line.StartsWith("OCV1,"));
            }
        }

        /// <summary>
        /// Status also carries VAlrt (0x0100), so the expected 0x0100 afterwards shows that only
        /// the POR bit was cleared. With onlyIfSet false, clearing is reported even when POR was
        /// already clear.
        /// </summary>
        [Theory]
        [InlineData(0x0002, true, true)]
        [InlineData(0x0000, true, false)]
        [InlineData(0x0000, false, true)]
        public void ClearPORBit_ClearsAndTellsOnlyWhenAsked(int status, bool onlyIfSet, bool cleared)
        {
            Load();
            Connect();
            Poke(0x00, status | 0x0100);
            int told = 0;
            EventHandler onCleared = (s, e) => told++;
            HAL.PORCleared += onCleared;
            try
            {
                Assert.Equal(cleared, HAL.ClearPORBit(onlyIfSet));
                Assert.Equal(0x0100, Peek(0x00));
                Assert.Equal(cleared ? 1 : 0, told);
            }
            finally
            {
                HAL.PORCleared -= onCleared;
            }
        }

        [Fact]
        public void Panel_OpensAgainAfterTheFirstIsDisposed()
        {
            Load();
            // Without the smart-charging pages the data needs no JEITA or charging bits.
            var consts = TelneVo.Setup.AppData.UserConfigs.ProgramConsts;
            // ProgramConsts is global, so the finally block sets the value back to FALSE.
            consts.Override(new[] { new KeyValuePair<string, string>("DISABLE SMART CHARGING", "TRUE") });
            // A first panel is created and disposed, so the second must still pass Prereq and
            // Initialize.
            new ModelGauge().Dispose();
            var panel = new ModelGauge();
            Assert.True(panel.Prereq("ModelGauge"));
            try
            {
                using (var form = new System.Windows.Forms.Form())
                {
                    form.Controls.Add(panel);
                    panel.Initialize();
                    // The title is the panel name followed by the VERSION item.
                    Assert.Equal("ModelGaugem5", panel.WindowsTitle);
                    Assert.DoesNotContain("System Current", panel.SubPageKeys);
                    Assert.DoesNotContain("JEITA", panel.SubPageKeys);
                    Assert.Contains("Status", panel.SubPageKeys);
                }
            }
            finally
            {
                consts.Override(new[] { new KeyValuePair<string, string>("DISABLE SMART CHARGING", "FALSE") });
            }
        }

        [Fact]
        public void Panel_OnConnect_ShowsThePORNotice()
        {
            Load();
            Connect();
            // POR is set while the panel is still closed. The connection is then closed so that
            // the panel's own connect finds it.
            Poke(0x00, 0x0002);
            Cmod.ConnClose();
            var consts = TelneVo.Setup.AppData.UserConfigs.ProgramConsts;
            consts.Override(new[] { new KeyValuePair<string, string>("DISABLE SMART CHARGING", "TRUE") });
            try
            {
                using (var form = new System.Windows.Forms.Form())
                {
                    var panel = new ModelGauge();
                    Assert.True(panel.Prereq("ModelGauge"));
                    form.Controls.Add(panel);
                    panel.Initialize();
                    Connect();
                    // Connecting clears POR and leaves the notice as the only trace.
                    Assert.Equal(0x0000, Peek(0x00));
                    var label = (System.Windows.Forms.Label)typeof(HAL).Assembly.GetType("TelneVo.Extensions.ModelGauge.BottomControl")
                        .GetField("m_LabelConfigured", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel.Controls.Find("m_BottomControl", true).Single());
                    Assert.StartsWith("Power-on reset", label.Text);
                    panel.Deinitialize();
                }
            }
            finally
            {
                consts.Override(new[] { new KeyValuePair<string, string>("DISABLE SMART CHARGING", "FALSE") });
            }
        }

        [Fact]
        public void HAL_ResolvesGroupsAndResetsTheDevice()
        {
            Load();
            // VAlrt (bit 8) comes before POR (bit 1), although the bits are described in the other
            // order.
            Assert.Equal(new[] { "VAlrt", "POR" }, HAL.GroupBits("STATUS").Select(_bit => _bit.Name));
            // A group the ext data lacks gives an empty list, and a missing bit key gives null.
            Assert.Empty(HAL.GroupBits("ISYS"));
            Assert.Null(HAL.ResolveBit("TASKPERIOD_BIT"));

            Connect();
            Poke(0x1A, 0x1388);
            // DesignCap goes back from 0x1388 to its reset 0x0BB8, and Status to 0x0002.
            HAL.ResetDevice();
            Assert.Equal(0x0BB8, Peek(0x1A));
            Assert.Equal(0x0002, Peek(0x00));
            Assert.True(ParseRegisterExpression("FG.RepCap", null).IsValueDirty);
        }
    }
}
