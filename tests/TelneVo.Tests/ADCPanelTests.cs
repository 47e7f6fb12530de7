// Tests of the ADC panels (ADC, MD34_ADC; CL30_ADC) against the memory-backed command
// module stand-in: the PMIC (MUX_SEL at 0x1E) at 8-bit 0x90, the external converter at 0xD8
// whose words at 0x00 and 0x02 are the codes of its inputs 0 and 2. Run under a display.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions;
using TelneVo.Extensions.ADC;
using TelneVo.Extensions.CL30_ADC;
using TelneVo.Extensions.MD34_ADC;
using Xunit;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Tests
{
    [Collection("CmodComm")]
    public class ADCPanelTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;

        readonly List<Form> m_Forms = new List<Form>();

        static DataTable Table(string name, string columns, params string[] rows)
        {
            var table = new DataTable(name);
            foreach (var column in columns.Split('|')) table.Columns.Add(column);
            foreach (var row in rows) table.Rows.Add(row.Split('|'));
            return table;
        }

        static void Load(string version)
        {
            ProgramData data = ProgramData.Current;
            data.Initialize(Table("HEADER", "KEY|VALUE", "PRODUCT|CL30", "SLAVE|NAME=PMIC, ADDRESS=0x90"));
            data.Device.AddSlaves(data.Header.SlaveDescriptions.Select(Importing.CreateSlave));
            Slave pmic = data.Device.Slave("PMIC");
            Importing.ImportRegisters(pmic, Table("REGS", "ADDRESS|NAME|TYPE|RESET_VALUE", "0x1E|CNFG_CHG_I|RW|0x00"));
            Importing.ImportRegisterDescriptions(pmic, Table("BITS", "REGISTER|BITS|NAME|VALUES", "CNFG_CHG_I|3:0|MUX_SEL|"));
            data.ImportExtUIData(new[] { Table("@CL30_ADC", "KEY|ITEM", "VERSION|" + version, "SLAVE|PMIC",
                "GLOBAL|EXTERNAL_ADC=ADC@0xD8", "GLOBAL|RESOLUTION=12", "GLOBAL|VREF=4.096",
                "GLOBAL|MUXSEL_BIT=PMIC.CNFG_CHG_I.MUX_SEL", "GLOBAL|IBATT_SNS_RNG_GPIO=K1",
                "GLOBAL|CONV_PERIOD_DEFAULT=500", "GLOBAL|CONV_PERIOD_MIN=500", "GLOBAL|CONV_PERIOD_MAX=10000",
                "CHANNEL_1|ALIAS=VBATT", "CHANNEL_1|AMUX=VBATT", "CHANNEL_1|PHY=0", "CHANNEL_1|FORMULA=$VIN*2",
                "CHANNEL_2|ALIAS=IBATT", "CHANNEL_2|AMUX=IBATT_CHG", "CHANNEL_2|PHY=0",
                "CHANNEL_2|CODE1_AMUX=VNULL", "CHANNEL_2|CODE1_PHY=2", "CHANNEL_2|FORMULA=$CODE-$CODE1",
                "CHANNEL_3|ALIAS=AIN2", "CHANNEL_3|PHY=2") });
        }

        static IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(_child => new[] { _child }.Concat(All(_child)));

        static ExtADCRow Row(Control panel, string alias) =>
            All(panel).OfType<ExtADCRow>().Single(_row => _row.LabelAliasText.StartsWith(alias + " ") || _row.LabelAliasText == alias);

        static string Value(ExtADCRow row) => All(row).OfType<TextBox>().Last().Text;

        static void WriteCode(int input, int code) => Cmod.I2CWriteBytes(0xD8, new[] { (byte)input, (byte)code, (byte)(code >> 8) });

        static int MuxSel => Cmod.I2CReadBytes(0x90, new byte[] { 0x1E }, 1)[0] & 0x0F;

        /// <summary>
        /// The panel as its window gets it: Prereq, Initialize, shown; then the board connects.
        /// </summary>
        CL30_ADC Open()
        {
            Load("CL30");
            var panel = new CL30_ADC { Dock = DockStyle.Fill };
            Assert.True(panel.Prereq("CL30_ADC"));
            panel.Initialize();
            var form = new Form { Width = 900, Height = 400 };
            m_Forms.Add(form);
            form.Controls.Add(panel);
            form.Show();
            Cmod.FTDIScan(CMOD.FTDIMPSSE);
            Cmod.ConnOpen(CMOD.FTDIMPSSE, 0);
            return panel;
        }

        public void Dispose()
        {
            Cmod.ConnClose();
            m_Forms.ForEach(_form => _form.Dispose());
        }

        [Fact]
        public void ReadAll_ConvertsTheGroupByFormula_ClearAllEmpties()
        {
            CL30_ADC panel = Open();
            WriteCode(0, 0x800);
            WriteCode(2, 0x100);
            All(panel).OfType<Button>().Single(_b => _b.Text == "Read All").PerformClick();

            Assert.Equal("4.0960", Value(Row(panel, "VBATT")));     // 2048 * 4.096 / 4096 * 2
            Assert.Equal("1792.0000", Value(Row(panel, "IBATT")));  // code of input 0 less that of input 2
            Assert.Equal("0.2560", Value(Row(panel, "AIN2")));
            Assert.Equal(0, MuxSel);                                // OFF after the group

            All(panel).OfType<Button>().Single(_b => _b.Text == "Clear All").PerformClick();
            Assert.Equal("", Value(Row(panel, "VBATT")));
        }

        [Fact]
        public void AMuxSelection_WritesMuxSelBit_AndLimitsMonitoring()
        {
            CL30_ADC panel = Open();
            ComboBox combo = All(panel).OfType<ComboBox>().Single();
            combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(_item => _item.ToString() == "0x3 = VBATT");

            Assert.Equal((int)CL30_ADC.AMUX.VBATT, MuxSel);
            Assert.True(Row(panel, "VBATT").CanMonitor);
            Assert.False(Row(panel, "IBATT").CanMonitor);
            Assert.True(Row(panel, "AIN2").CanMonitor);
        }

        [Fact]
        public void IBattRangeToggle_DrivesItsPin()
        {
            CL30_ADC panel = Open();
            CmodComm.PinInfo pin = Cmod.GPIOGetInfo("K1");
            Assert.Equal(CmodComm.PinState.Set, pin.Read(Cmod, true));     // high range on connect

            All(panel).OfType<CL30_ADC_Head>().Single().IBattHighRange = false;
            Assert.Equal(CmodComm.PinState.Clear, pin.Read(Cmod, true));
        }

        [Fact]
        public void PeriodicRead_ConvertsMonitoredRowsOnly_AndStopsOnDisconnect()
        {
            CL30_ADC panel = Open();
            WriteCode(0, 0x400);
            Row(panel, "IBATT").Monitoring = false;
            ADCConvCtrlUI convCtrl = All(panel).OfType<ADCConvCtrlUI>().Single();
            convCtrl.IsPeriodic = true;

            DateTime end = DateTime.Now.AddSeconds(3);
            while (Value(Row(panel, "VBATT")) == "" && DateTime.Now < end)
                Application.DoEvents();

            Assert.Equal("2.0480", Value(Row(panel, "VBATT")));
            Assert.Equal("", Value(Row(panel, "IBATT")));
            Cmod.ConnClose();
            Assert.False(convCtrl.IsPeriodic);
        }

        [Fact]
        public void FormulaGivingNoNumber_FailsTheConversion()
        {
            Load("CL30");
            Cmod.FTDIScan(CMOD.FTDIMPSSE);
            Cmod.ConnOpen(CMOD.FTDIMPSSE, 0);
            var configs = new Dictionary<string, object> { { "EXTERNAL_ADC", "ADC@0xD8" }, { "RESOLUTION", "12" }, { "VREF", "4.096" }, { "PHY", "0" }, { "FORMULA", "$VIN*$GAIN" } };
            using (var row = new ExtADCRow(new Panel(), configs))
                Assert.Throws<FormatException>(() => row.Convert());
        }

        [Theory]
        [InlineData(typeof(CL30_ADC), "CL30", true)]
        [InlineData(typeof(CL30_ADC), "MD34", false)]
        [InlineData(typeof(MD34_ADC), "MD34", true)]
        [InlineData(typeof(MD34_ADC), "CL30", false)]
        public void Prereq_RefusesAnotherVersion(Type type, string version, bool accepted)
        {
            Load(version);
            ProgramData.Current.ImportExtUIData(new[] { Table("@MD34_ADC", "KEY|ITEM", "VERSION|" + version) });
            using (var panel = (ExtClient)Activator.CreateInstance(type))
                Assert.Equal(accepted, panel.Prereq(type.Name));
        }
    }
}
