// Tests of the load-control panels (LDCTL and CL30/PB56/MD03_LDCTL, MD14_LDCTL,
// MD34_LDCTL, CL52_LDCTL and CL52_GPIO) against the memory-backed command module stand-in:
// the DAC (MAX5815) at 8-bit 0x90, the GPIO expander (SX1502) and MD14's EEPROM at 0xD8. Run under
// a display.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions;
using TelneVo.Extensions.LDCTL;
using TelneVo.Library.GUI;
using TelneVo.User;
using Xunit;

namespace TelneVo.Tests
{
    /// <summary>
    /// CmodComm.Current is one shared module. xunit runs the tests of one collection one at a time,
    /// so the I2C traffic of two tests never interleaves.
    /// </summary>
    [Collection("CmodComm")]
    public class LoadControlPanelTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;

        readonly List<Form> m_Forms = new List<Form>();

        // Ciout = 0.25 ohm * (10k / 1k) / (2.5 V / 4096) = 4096 codes per ampere.
        static readonly string[] Rows = {
            "GLOBAL|DAC=MAX5815@0x90", "GLOBAL|R_SENSE=0.25", "GLOBAL|R_FEEDBACK=10000", "GLOBAL|R_INPUT=1000",
            "GLOBAL|I_MAX=0.5", "GLOBAL|EXPANDER=SX1502@0xD8", "GLOBAL|EEPROM=24C02@0xD8",
            "GLOBAL|OFSTERR_ADDR=0x80", "GLOBAL|GAINERR_ADDR=0x82",
            "CHANNEL_1|NAME=CH1", "CHANNEL_1|DAC_CHANNEL=1", "CHANNEL_1|EGAIN=2", "CHANNEL_1|EOFST=3",
            "CHANNEL_1|GPIO_CTRL_1={ALIAS=Load Switch, GROUP=1/Switches, GPIO_1={2, 1}, GPIO_2={5, 2}, DESC=\"0=Off, 3=On\"}",
            "CHANNEL_2|NAME=CH2", "CHANNEL_2|DAC_CHANNEL=2" };

        /// <summary>
        /// Each row needs exactly one '|'. A second one would give Rows.Add more values than the
        /// two columns, which throws.
        /// </summary>
        static DataTable Table(string name, IEnumerable<string> rows)
        {
            var table = new DataTable(name);
            table.Columns.Add("KEY");
            table.Columns.Add("ITEM");
            foreach (var row in rows) table.Rows.Add(row.Split('|'));
            return table;
        }

        /// <summary>
        /// Depth-first, each parent before its children, so One and First pick the outermost match
        /// in control order.
        /// </summary>
        static IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(_child => new[] { _child }.Concat(All(_child)));

        static T One<T>(Control panel) where T : Control => All(panel).OfType<T>().First();

        /// <summary>
        /// Throws unless exactly one button bears the text.
        /// </summary>
        static Control Button(Control panel, string text) => All(panel).Single(_c => _c is Button && _c.Text == text);

        /// <summary>
        /// A click as the user's: a check box toggles, then Click is raised.
        /// </summary>
        static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>
        /// The 12-bit code spans the first byte and the high nibble of the second: 0x0C 0x90 gives
        /// (0x0C &lt;&lt; 4) | 0x9 = 201.
        /// </summary>
        static int DACCode(int channel)
        {
            byte[] bytes = Cmod.I2CReadBytes(0x90, new[] { (byte)(0x30 | channel) }, 2);
            return (bytes[0] << 4) | (bytes[1] >> 4);
        }

        /// <summary>
        /// Gives up silently after 5 seconds and leaves the failure to the assertion that follows.
        /// DoEvents keeps the panel's messages flowing meanwhile.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
                Application.DoEvents();
        }

        /// <summary>
        /// Runs click (which opens a modal Yes/No box) and answers Yes.
        /// </summary>
        static void ClickAnsweringYes(Control button)
        {
            // PerformClick blocks in the box's modal loop. This Windows Forms timer ticks inside
            // that loop, and it stops before answering so that a later box is left alone.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    MsgBox box = Application.OpenForms.OfType<MsgBox>().FirstOrDefault(_f => _f.Visible);
                    if (box != null) { timer.Stop(); box.DialogResult = DialogResult.Yes; }
                };
                timer.Start();
                ((Button)button).PerformClick();
            }
        }

        /// <summary>
        /// The panel as its window gets it (created by name, Prereq, Initialize, shown); then the
        /// board connects, logging its I2C writes into the list given.
        /// </summary>
        ExtClient Open(Type type, string version, List<string> writes = null, IEnumerable<string> rows = null)
        {
            // Otherwise gain and offset saved by an earlier test would be loaded into this panel.
            UserConfigs.Current["LDCTL"].Clear();
            ProgramData data = ProgramData.Current;
            data.Initialize(Table("HEADER", new[] { "PRODUCT|" + version }));
            // The panel reads its rows from a table named "@" plus its type name, led by a VERSION
            // row that matches the HEADER's PRODUCT.
            data.ImportExtUIData(new[] { Table("@" + type.Name, new[] { "VERSION|" + version }.Concat(rows ?? Rows)) });
            var panel = (ExtClient)Activator.CreateInstance(type);
            panel.Dock = DockStyle.Fill;
            Assert.True(panel.Prereq(type.Name));
            panel.Initialize();
            var form = new Form { Width = 1000, Height = 700 };
            m_Forms.Add(form);
            form.Controls.Add(panel);
            form.Show();
            Cmod.FTDIScan(CMOD.FTDIMPSSE);
            // Strips the 7-character "I2C WR " prefix, which leaves e.g. "0x90: 0x75 0x00 0x00".
            EventHandler<LogUpdatedEventArgs> onLog = (s, e) => writes?.AddRange(e.Log.Where(_l => _l.StartsWith("I2C WR ")).Select(_l => _l.Substring(7).TrimEnd()));
            Cmod.LogEnabled = writes != null;
            Cmod.LogUpdated += onLog;
            try
            {
                Cmod.ConnOpen(CMOD.FTDIMPSSE, 0);
            }
            finally
            {
                // Only the writes made by ConnOpen are collected. The handler is removed even if
                // connecting throws.
                Cmod.LogUpdated -= onLog;
                Cmod.LogEnabled = false;
            }
            return panel;
        }

        public void Dispose()
        {
            // Controls[0] is the panel that Open added. Panels are deinitialized while the
            // connection is still open, and the forms are disposed only after it closes.
            m_Forms.ForEach(_form => ((ExtClient)_form.Controls[0]).Deinitialize());
            Cmod.ConnClose();
            m_Forms.ForEach(_form => _form.Dispose());
            UserConfigs.Current["LDCTL"].Clear();
        }

        [Theory]
        [InlineData("MAX5815@0x20")]
        [InlineData("SX1502@0x40")]
        [InlineData("24C02@0xA0")]
        public void InlineTranslate_LeavesChipDescriptorsAsText(string descriptor)
        {
            Assert.Equal(descriptor, InlineFunction.Translate(descriptor));
        }

        [Theory]
        [InlineData(typeof(TelneVo.Extensions.CL52_LDCTL.CL52_LDCTL), "CL52")]
        [InlineData(typeof(TelneVo.Extensions.CL30_LDCTL.CL30_LDCTL), "CL30")]
        [InlineData(typeof(TelneVo.Extensions.PB56_LDCTL.PB56_LDCTL), "PB56")]
        [InlineData(typeof(TelneVo.Extensions.MD03_LDCTL.MD03_LDCTL), "MD03")]
        [InlineData(typeof(TelneVo.Extensions.MD14_LDCTL.MD14_LDCTL), "MD14")]
        [InlineData(typeof(TelneVo.Extensions.MD34_LDCTL.MD34_LDCTL), "MD34")]
        public void ChannelTabs_OnePerChannelSection_WithTheirControls(Type type, string version)
        {
            ExtClient panel = Open(type, version);

            // There is one tab per CHANNEL_n section, named by its NAME. Only CHANNEL_1 has a
            // GPIO_CTRL, hence Single.
            Assert.Equal(new[] { "CH1", "CH2" }, ((IPage)panel).SubPageKeys);
            Assert.Equal(new[] { 1, 2 }, All(panel).OfType<DACControl>().Select(_c => _c.Channel));
            Assert.Equal("Load Switch", All(panel).OfType<GPIOControl>().Single().Alias);
            Assert.True(panel.Enabled);
        }

        [Fact]
        public void GPIOPanel_ChannelsNamingNoDAC_HoldGPIOControlsOnly()
        {
            // A bare CHANNEL section with no DAC_CHANNEL still makes one tab.
            ExtClient panel = Open(typeof(TelneVo.Extensions.CL52_GPIO.CL52_GPIO), "CL52", rows: new[] { "GLOBAL|EXPANDER=SX1502@0xD8",
                "CHANNEL|NAME=IO", "CHANNEL|GPIO_CTRL_1={ALIAS=Fan, GROUP=1, GPIO={0, 1}, DESC=\"0=Off, 1=On\"}", "CHANNEL|GPIO_CTRL_2={ALIAS=LED, GROUP=2/Lights, GPIO={1, 1}, DESC=\"0=Off, 1=On\"}" });

            Assert.Equal(new[] { "IO" }, ((IPage)panel).SubPageKeys);
            Assert.Empty(All(panel).OfType<DACControl>());
            GPIOControl[] gpios = All(panel).OfType<ChannelTab>().Single().LDCTLControls.Cast<GPIOControl>().ToArray();
            Assert.Equal(new[] { "Fan", "LED" }, gpios.Select(_c => _c.Alias));
            // "GROUP=1" carries no name after a slash, so its box's text is empty.
            Assert.Equal(new[] { "", "Lights" }, gpios.Select(_c => _c.Parent.Text));   // their group boxes
        }

        [Fact]
        public void SteadyLoad_WritesTheFormulasCode_AndStopsAtZero()
        {
            ExtClient panel = Open(typeof(TelneVo.Extensions.CL52_LDCTL.CL52_LDCTL), "CL52");
            LoadControlSteady steady = One<LoadControlSteady>(panel);
            steady.LoadCurrentLowerLimit_mA = 100;
            Click(One<TelneVo.Library.GUI.CheckBox>(steady));

            // The worker writes asynchronously, so the code is polled for. 201.8 is truncated, not
            // rounded.
            WaitFor(() => DACCode(1) == 201);
            Assert.Equal(201, DACCode(1));                         // 4096 * 0.1 A / 2 - 3 = 201.8
            // The check box, not LoadControlEnabled: that waits for the worker's lock, which it
            // holds through each slice and Mono's monitor may not hand over for minutes.
            Assert.True(One<TelneVo.Library.GUI.CheckBox>(steady).Checked);

            Click(One<TelneVo.Library.GUI.CheckBox>(steady));
            // Unchecking stops the load and returns the DAC to code 0.
            Assert.False(One<DACControl>(panel).LoadControlEnabled);
            Assert.Equal(0, DACCode(1));
        }

        [Theory]
        [InlineData(typeof(LoadControlTransient))]
        [InlineData(typeof(LoadControlRandom))]
        public void TransientAndRandomLoads_WriteTheirCodesOnTheWorker(Type algoType)
        {
            ExtClient panel = Open(typeof(TelneVo.Extensions.CL52_LDCTL.CL52_LDCTL), "CL52");
            // The match is on the exact type, so a subclass of the algorithm would not be picked.
            var algo = (LoadControlAlgo)All(panel).First(_c => _c.GetType() == algoType);
            // Equal lower and upper limits pin both the transient and the random pattern to a
            // single code.
            algo.LoadCurrentLowerLimit_mA = 50;
            algo.LoadCurrentUpperLimit_mA = 50;
            Click(All(algo).OfType<TelneVo.Library.GUI.CheckBox>().First());

            WaitFor(() => DACCode(1) == 99);
            Assert.Equal(99, DACCode(1));                          // 4096 * 0.05 A / 2 - 3 = 99.4
            // Kill stops the worker and leaves code 0 behind.
            All(panel).OfType<ChannelTab>().First().Kill();
            Assert.Equal(0, DACCode(1));
        }

        [Fact]
        public void GainOffset_SavedToUserConfigs_AndLoadedBack()
        {
            ExtClient panel = Open(typeof(TelneVo.Extensions.CL52_LDCTL.CL52_LDCTL), "CL52");
            DACControl dac = One<DACControl>(panel);
            Assert.Equal(2.0, dac.GainDec);                        // the channel's EGAIN
            dac.GainDec = 1.25;
            dac.OfstDec = 0.5;
            // Save asks for confirmation first. The value is stored under the channel's NAME plus
            // the item, "CH1 EGAIN".
            ClickAnsweringYes(Button(dac, "Save"));
            Assert.Equal("1.25", UserConfigs.Current["LDCTL"]["CH1 EGAIN"]);

            // A wrong gain is set first, so Load must really restore 1.25.
            dac.GainDec = 9;
            ((Button)Button(dac, "Load")).PerformClick();
            Assert.Equal(1.25, dac.GainDec);
            Assert.Equal(0.5, dac.OfstDec);
        }

        [Fact]
        public void PlainDACControl_KeepsAFractionalGain()
        {
            ExtClient panel = Open(typeof(TelneVo.Extensions.CL30_LDCTL.CL30_LDCTL), "CL30");
            DACControl dac = One<DACControl>(panel);
            dac.GainDec = 0.98;
            Assert.Equal(0.98, dac.GainDec);

            LoadControlSteady steady = One<LoadControlSteady>(panel);
            steady.LoadCurrentLowerLimit_mA = 100;
            Click(One<TelneVo.Library.GUI.CheckBox>(steady));
            WaitFor(() => DACCode(1) != 0);
            Assert.Equal(417, DACCode(1));                         // 4096 * 0.1 A / 0.98 = 417.9
            // Stops the worker before Dispose closes the connection.
            Click(One<TelneVo.Library.GUI.CheckBox>(steady));
        }

        [Fact]
        public void MD14GainOffset_LoadedFromItsEEPROMOnConnect_SavedBackThere()
        {
            Cmod.FTDIScan(CMOD.FTDIMPSSE);
            Cmod.ConnOpen(CMOD.FTDIMPSSE, 0);
            // This is written through its own connection before the panel exists, so the panel
            // must read it at its own connect. Values are low byte first in 1/256 units: 0x0040 =
            // 0.25 and 0x0180 = 1.5.
            Cmod.I2CWriteBytes(0xD8, new byte[] { 0x80, 0x40, 0x00, 0x80, 0x01 });   // offset 0x0040, gain 0x0180
            Cmod.ConnClose();

            ExtClient panel = Open(typeof(TelneVo.Extensions.MD14_LDCTL.MD14_LDCTL), "MD14");
            DACControl dac = One<DACControl>(panel);
            Assert.Equal(0.25, dac.OfstDec);
            Assert.Equal(1.5, dac.GainDec);

            dac.GainDec = 0.75;
            ClickAnsweringYes(Button(dac, "Save"));
            // 0.75 * 256 = 192 = 0x00C0, stored low byte first at 0x82.
            Assert.Equal(new byte[] { 0xC0, 0x00 }, Cmod.I2CReadBytes(0xD8, new byte[] { 0x82 }, 2));
        }

        [Fact]
        public void GPIOWriteThenRead_ReturnsThePins()
        {
            ExtClient panel = Open(typeof(TelneVo.Extensions.CL52_LDCTL.CL52_LDCTL), "CL52");
            GPIOControl gpio = One<GPIOControl>(panel);
            DualTextToggleButton toggle = One<DualTextToggleButton>(gpio);
            toggle.Checked = true;
            ((Button)Button(gpio, "Write")).PerformClick();
            // GPIO_1 on pin 2 and GPIO_2 on pin 5 give the mask 0x24.
            Assert.Equal(0x24, Cmod.I2CReadBytes(0xD8, new byte[] { 0x00 }, 1)[0] & 0x24);   // pins 2 and 5 high
            Assert.Equal(0, Cmod.I2CReadBytes(0xD8, new byte[] { 0x01 }, 1)[0] & 0x24);      // and outputs

            // Cleared so that Read must set it back from the pins.
            toggle.Checked = false;
            ((Button)Button(gpio, "Read")).PerformClick();
            Assert.True(toggle.Checked);
        }

        [Theory]
        [InlineData(typeof(TelneVo.Extensions.CL52_LDCTL.CL52_LDCTL), "CL52")]
        [InlineData(typeof(TelneVo.Extensions.MD14_LDCTL.MD14_LDCTL), "MD14")]
        [InlineData(typeof(TelneVo.Extensions.MD34_LDCTL.MD34_LDCTL), "MD34")]
        public void Connect_PowersTheDACUp_AndResetsTheChips(Type type, string version)
        {
            var writes = new List<string>();
            Open(type, version, writes);
            // The first five writes, in order: four to the DAC, then one to the expander.
            Assert.Equal(new[] { "0x90: 0x75 0x00 0x00", "0x90: 0x40 0x0F 0x00", "0x90: 0x51 0x00 0x00", "0x90: 0x75 0x00 0x00", "0xD8: 0x01 0xFF" },
                writes.Take(5));
        }

        [Fact]
        public void MD34PowerToggleAndResetAll_SendTheDACsCommands()
        {
            var writes = new List<string>();
            // No list is passed to Open, so the connect's writes are left out and only the three
            // buttons' writes are collected.
            ExtClient panel = Open(typeof(TelneVo.Extensions.MD34_LDCTL.MD34_LDCTL), "MD34");
            Cmod.LogEnabled = true;
            // Substring(13) drops "I2C WR 0x90: " and keeps only the bytes.
            EventHandler<LogUpdatedEventArgs> onLog = (s, e) => writes.AddRange(e.Log.Where(_l => _l.StartsWith("I2C WR 0x90")).Select(_l => _l.Substring(13).TrimEnd()));
            Cmod.LogUpdated += onLog;
            try
            {
                ((Button)Button(panel, "Power Down")).PerformClick();
                ((Button)Button(panel, "Power Up")).PerformClick();
                ((Button)Button(panel, "Reset All")).PerformClick();
            }
            finally
            {
                Cmod.LogUpdated -= onLog;
                Cmod.LogEnabled = false;
            }
            Assert.Equal(new[] { "0x40 0x0F 0x40", "0x75 0x00 0x00", "0x40 0x0F 0x00", "0x51 0x00 0x00", "0x75 0x00 0x00" }, writes);
        }
    }
}
