// Tests of the register model (TelneVo.Data) as the program loads and uses it, on the
// memory-backed command module stand-in through CmodComm.Current (I2C slave 0x48, 8-bit 0x90).
using System;
using System.Data;
using System.Linq;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Library;
using Xunit;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Tests
{
    /// <summary>
    /// Shares CmodComm.Current with the other collection members.
    /// </summary>
    [Collection("CmodComm")]
    public class DataModelTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;

        static DataTable Table(string name, string columns, params string[] rows)
        {
            var table = new DataTable(name);
            foreach (var column in columns.Split('|')) table.Columns.Add(column);
            foreach (var row in rows) table.Rows.Add(row.Split('|'));
            return table;
        }

        /// <summary>
        /// Loads a device as MainForm does: header, slaves from it, registers, bit descriptions.
        /// </summary>
        static Slave Load()
        {
            ProgramData data = ProgramData.Current;
            // $LSB becomes a slave variable used by MODE's formula; DEVID names the register that
            // identifies the device.
            data.Initialize(Table("HEADER", "KEY|VALUE", "PRODUCT|MAX1", "SLAVE|NAME=CHG, ADDRESS=0x90, $LSB=0.5", "DEVID|CHG.ID"));
            data.Device.AddSlaves(data.Header.SlaveDescriptions.Select(Importing.CreateSlave));
            Slave slave = data.Device.Slave("CHG");
            Importing.ImportRegisters(slave, Table("REGS", "ADDRESS|NAME|TYPE|RESET_VALUE",
                "0x10|CTRL|RW|0x00", "0x11|ID|R|0x21", "0x12|STATUS|R|"));
            Importing.ImportRegisterDescriptions(slave, Table("BITS", "REGISTER|BITS|NAME|VALUES",
                "CTRL|7:4|MODE|FORMULA=$x*$LSB, UNIT=V", "CTRL|3:2|EN|0=Off, 1=On, DEFAULT=Reserved", "0x12|0|READY|"));
            return slave;
        }

        static void Connect()
        {
            // Unlike the other classes, an open connection is reused here instead of closed.
            if (!Cmod.IsConnected) { Cmod.FTDIScan(CMOD.FTDIMPSSE); Cmod.ConnOpen(CMOD.FTDIMPSSE, 0); }
        }

        public void Dispose() { Cmod.ConnClose(); }

        [Fact]
        public void SlaveBuiltFromTables()
        {
            Slave slave = Load();
            Assert.Equal(new[] { "CTRL", "ID", "STATUS" }, slave.Registers.Select(_r => _r.Name));
            Register ctrl = slave.Registers.First();
            Assert.Equal(new[] { "MODE", "EN" }, ctrl.Bits.Select(_b => _b.Name));
            Assert.Equal("[7:4]", ctrl.Bits.First().GetBitIndexString());
            // With no slave given, the slave must be named in the expression; naming an unknown
            // slave raises FormatException.
            Register id = ParseRegisterExpression("CHG.ID", null);
            Assert.True(id.HasDelegableBit);
            Assert.Same(id, ProgramData.Current.DevIDReference);
            // Built from PRODUCT, the DEVID register's name and its reset value 0x21.
            Assert.Equal("MAX1 ID 0x21", ProgramData.Current.DesignedFor);
            Assert.True(id.ReadOnly());
        }

        [Fact]
        public void RegisterWrittenAndReadBack()
        {
            Slave slave = Load();
            Connect();
            Register ctrl = ParseRegisterExpression("CTRL", slave);
            ctrl.WriteDev(0x5A);
            Assert.Equal(0x5A, Cmod.I2CReadBytes(0x90, new byte[] { 0x10 }, 1)[0]);
            Assert.False(ctrl.IsValueOvr);

            Cmod.I2CWriteBytes(0x90, new byte[] { 0x10, 0xC3 });
            ctrl.ReadDev();
            Assert.Equal(0xC3, ctrl.IntValue);
            Assert.True(ctrl.Online);
            Assert.False(ctrl.IsValueDirty);
        }

        [Fact]
        public void BitWriteChangesOnlyItsField()
        {
            Slave slave = Load();
            Connect();
            // 0xF3 has EN (bits 3:2) at 00; writing 1 sets them to 01, giving 0xF7 and leaving the
            // other bits as they were.
            Cmod.I2CWriteBytes(0x90, new byte[] { 0x10, 0xF3 });
            Bit en = ParseBitExpression("CHG.CTRL.EN", null);
            int changes = 0;
            en.ValueChanged += (s, e) => changes++;

            en.WriteDev(1);

            Assert.Equal(0xF7, Cmod.I2CReadBytes(0x90, new byte[] { 0x10 }, 1)[0]);
            Assert.Equal(0xF7, en.Register.IntValue);
            Assert.Equal(1, en.IntValue);
            Assert.True(changes > 0);
        }

        [Theory]
        [InlineData("EN", 1, "On")]
        [InlineData("EN", 3, "Reserved")]
        [InlineData("MODE", 5, "2.5 V")]
        public void ValueDescriptorGivesTheMeaning(string bitName, int value, string text)
        {
            Slave slave = Load();
            Bit bit = ParseBitExpression("CTRL." + bitName, slave);
            bit.ValueDescriptor.AddSubstitutions(slave.EnvVars);
            bit.IntValue = value;
            Assert.Equal(text, bit.DecodedBitValueToHumanValueString(true));
        }

        [Fact]
        public void ConditionAndBadExpressions()
        {
            Slave slave = Load();
            ParseBitExpression("CTRL.EN", slave).IntValue = 1;
            Assert.True(InlineIf.TestIf("CHG.CTRL.EN == 1 && CHG.CTRL.MODE < 0x2", null, null));
            Assert.Equal(new[] { "EN" }, "CTRL.EN != 0".SelectIfBits(slave).Select(_b => _b.Name));
            Assert.Throws<FormatException>(() => ParseBitExpression("CTRL.NOPE", slave));
            Assert.Throws<FormatException>(() => ParseRegisterExpression("OTHER.CTRL", null));
        }

        [Fact]
        public void ReadOnlyWriteAndDisconnectedReadFail()
        {
            Slave slave = Load();
            Connect();
            Register id = ParseRegisterExpression("ID", slave);
            // ID is typed R, so a write raises before anything is sent.
            Assert.Throws<InvalidOperationException>(() => id.WriteDev(0x22));
            Cmod.ConnClose();
            Assert.Throws<Exceptions.CMODNotConnectedException>(() => id.ReadDev());
            // A failed read leaves the value marked dirty.
            Assert.True(id.IsValueDirty);
        }
    }
}
