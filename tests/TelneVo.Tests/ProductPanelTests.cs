// Tests of the product panels (CL40_PROFILE, CL68, PB38_AMOLED) against the
// memory-backed command module stand-in: CL40 talks to the UIC at 8-bit 0x4A, the charger at 0xD2
// and the fuel gauge at 0x6C; CL68 and PB38 send 1-Wire pulse trains on a module pin, whose
// counts the stand-in's log shows. Run under a display.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions;
using TelneVo.Extensions.CL40_PROFILE;
using TelneVo.Extensions.CL68;
using TelneVo.Extensions.PB38_AMOLED;
using TelneVo.Library.GUI;
using Xunit;
using static TelneVo.Cmod.CmodComm;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Tests
{
    /// <summary>
    /// Shares the module connection with the other CmodComm tests, so these tests run one at a
    /// time.
    /// </summary>
    [Collection("CmodComm")]
    public class ProductPanelTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;

        /// <summary>
        /// The single-wire timing that both CL68 and PB38 read from their CONFIG rows.
        /// </summary>
        static readonly string[] SWire = { "CONFIG|SWI_NEGEDGE=TRUE", "CONFIG|SWI_T_INIT=200", "CONFIG|SWI_T_RESET=100",
            "CONFIG|SWI_T_LO=10", "CONFIG|SWI_T_HI=10", "CONFIG|SWI_T_SHDN=50" };

        readonly List<Form> m_Forms = new List<Form>();
        readonly List<string> m_Log = new List<string>();
        readonly StandInSettingsFile m_Cfg = new StandInSettingsFile();

        static DataTable Table(string name, string columns, IEnumerable<string> rows)
        {
            var table = new DataTable(name);
            foreach (var column in columns.Split('|')) table.Columns.Add(column);
            foreach (var row in rows) table.Rows.Add(row.Split('|'));
            return table;
        }

        /// <summary>
        /// Depth-first over the whole tree, so nested controls are found too.
        /// </summary>
        static IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(_child => new[] { _child }.Concat(All(_child)));

        /// <summary>
        /// Single() requires the name to be unique in the whole panel.
        /// </summary>
        static T Find<T>(Control panel, string name) where T : Control => (T)panel.Controls.Find(name, true).Single();

        /// <summary>
        /// A click on the toggle as the user's: the inner check box flips.
        /// </summary>
        static void Toggle(ToggleButton toggle) =>
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(toggle.Controls[0], new object[] { EventArgs.Empty });

        /// <summary>
        /// Text typed into the track bar's box, then Enter.
        /// </summary>
        static void Type(Control panel, string name, string text)
        {
            // The box must contain exactly one TextBox. UpdateValue applies the text as Enter
            // would.
            var box = Find<TextBoxHTrackBarRW>(panel, name);
            All(box).OfType<TextBox>().Single().Text = text;
            box.UpdateValue();
        }

        static PinState Pin(string name) => Cmod.GPIOGetInfo(name).Read(Cmod, true);

        static byte Reg(int slave, byte register) => Cmod.I2CReadBytes(slave, new[] { register }, 1)[0];

        /// <summary>
        /// The pulse counts of the module scripts run since the panel opened.
        /// </summary>
        IEnumerable<int> Pulses => m_Log.Select(_l => Regex.Match(_l, @"CmodScriptExec 0xA9 0x00 0x([0-9A-F]{2})", RegexOptions.IgnoreCase))
            .Where(_m => _m.Success).Select(_m => Convert.ToInt32(_m.Groups[1].Value, 16));

        /// <summary>
        /// The panel as its window gets it (Prereq, Initialize, shown); then the board connects,
        /// its log recorded.
        /// </summary>
        T Open<T>(params string[] rows) where T : ExtClient, new()
        {
            // Order matters: the panel is prepared and shown before the connection opens, and
            // logging starts only after the connection is open.
            ProgramData data = ProgramData.Current;
            data.Initialize(Table("HEADER", "KEY|VALUE", new[] { "PRODUCT|TEST", "SLAVE|NAME=CHARGER, ADDRESS=0xD2" }));
            data.Device.AddSlaves(data.Header.SlaveDescriptions.Select(Importing.CreateSlave));
            // The block key is "@" plus the class name, which is the name Prereq is given.
            data.ImportExtUIData(new[] { Table("@" + typeof(T).Name, "KEY|ITEM", new[] { "VERSION|1" }.Concat(rows)) });
            var panel = new T { Dock = DockStyle.Fill };
            Assert.True(panel.Prereq(typeof(T).Name));
            panel.Initialize();
            var form = new Form { Width = 900, Height = 600 };
            m_Forms.Add(form);
            form.Controls.Add(panel);
            form.Show();
            // The 7-bit addresses shifted left give 0x4A, 0x6C and 0xD2. They are written before
            // FTDIScan so the scan finds the devices.
            m_Cfg.Write("I2C = 0x25, 0x36, 0x69");   // UIC, fuel gauge, charger
            Cmod.FTDIScan(CMOD.FTDIMPSSE);
            Cmod.ConnOpen(CMOD.FTDIMPSSE, 0);
            Cmod.LogUpdated += onLog;
            Cmod.LogEnabled = true;
            return panel;
        }

        void onLog(object sender, LogUpdatedEventArgs e) => m_Log.AddRange(e.Log);

        /// <summary>
        /// Logging stops first, and panels are deinitialized while still connected. Forms are
        /// disposed only after the connection closes.
        /// </summary>
        public void Dispose()
        {
            Cmod.LogEnabled = false;
            Cmod.LogUpdated -= onLog;
            // Each form holds only its panel, so Controls[0] is that panel.
            m_Forms.ForEach(_form => ((ExtClient)_form.Controls[0]).Deinitialize());
            Cmod.ConnClose();
            m_Forms.ForEach(_form => _form.Dispose());
            m_Cfg.Dispose();
        }

        [Fact]
        public void CL40_StartSetsChargeModeAndPlots_TicksRecordCapacity_StopRestoresCharger()
        {
            var panel = Open<CL40_PROFILE>("SLAVE|CHARGER");
            Cmod.I2CWriteBytes(0x4A, new byte[] { 0x02, 0x01 });          // UIC: charger type 1
            Cmod.I2CWriteBytes(0xD2, new byte[] { 0xB7, 0x10 });          // charger mode
            Cmod.I2CWriteBytes(0x6C, new byte[] { 0x09, 0x00, 0xC8 });    // 51200 * 78.125 uV = 4 V
            // The capacity shown later is the change from this value: 0x29 - 0x10 = 41 - 16 = 25
            // mAh.
            Cmod.I2CWriteBytes(0x6C, new byte[] { 0x4D, 0x10, 0x00 });    // QH baseline

            Find<Button>(panel, "m_chgprofile_btn_start").PerformClick();
            // Start switches the charger mode from 0x10 to 0x15, and Stop must put 0x10 back.
            Assert.Equal(0x15, Reg(0xD2, 0xB7));
            Assert.Equal(4.0, Find<Chart>(panel, "m_chgprofile_chart").Series[0].Points.Single().YValues[0]);

            Cmod.I2CWriteBytes(0x6C, new byte[] { 0x4D, 0x29, 0x00 });
            Label capacity = Find<Label>(panel, "m_chgprofile_capacity");
            // The capacity label updates on a timer, so messages are pumped for up to 3 s.
            for (DateTime end = DateTime.Now.AddSeconds(3); capacity.Text != "25 mAh" && DateTime.Now < end; ) Application.DoEvents();
            Assert.Equal("25 mAh", capacity.Text);

            // Stop shows its summary in a modal box: it is closed as soon as it opens.
            using (var timer = new Timer { Interval = 50 })
            {
                // A Forms timer ticks on the UI thread inside the modal box's loop, so
                // PerformClick below can return.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(_f => _f.Modal).ToList().ForEach(_f => _f.Close());
                timer.Start();
                Find<Button>(panel, "m_chgprofile_btn_stop").PerformClick();
            }
            Assert.Equal(0x10, Reg(0xD2, 0xB7));
        }

        [Fact]
        public void CL68_SWIToggleInitsTheWire_WriteSendsResetAndStepCount()
        {
            var panel = Open<CL68>(new[] { "CONFIG|SWI_GPIO=K5", "CONFIG|CC_MIN=20", "CONFIG|CC_MAX=100", "CONFIG|CC_STEP=10" }.Concat(SWire).ToArray());
            Toggle(Find<ToggleButton>(panel, "m_ToggleButtonSWIGPIO"));
            Assert.Equal(PinState.High, Pin("K5"));

            Type(panel, "m_TextBoxHTrackBarSWICC", "=50");
            // The log is cleared just before the write, so Pulses counts only the write's pulse
            // train.
            m_Log.Clear();
            Find<Button>(panel, "m_ButtonSWICC").PerformClick();
            Assert.Contains(m_Log, _l => _l.StartsWith("PIN 0.5 OUT: 1"));
            Assert.Equal(new[] { 5 }, Pulses);                            // 50 mA / 10 mA steps
        }

        PB38_AMOLED OpenPB38()
        {
            var panel = Open<PB38_AMOLED>(new[] { "CONFIG|ELVSS_SET_GPIO=K1", "CONFIG|AVDD_EN_GPIO=K2", "CONFIG|CTRL_GPIO=K3" }.Concat(SWire).ToArray());
            Cmod.GPIOGetInfo("K1").Write(Cmod, PinState.Low, true);     // SET low: type A
            return panel;
        }

        [Fact]
        public void PB38_ENAVDDAndCTRLToggles_DriveTheirPins()
        {
            var panel = OpenPB38();
            Toggle(Find<ToggleButton>(panel, "m_ToggleButtonAVDDENGPIO"));
            Toggle(Find<ToggleButton>(panel, "m_ToggleButtonCTRLGPIO"));
            Assert.Equal(PinState.High, Pin("K2"));
            Assert.Equal(PinState.High, Pin("K3"));
            // With SET low the ELVSS controls must be enabled.
            Assert.True(Find<Control>(panel, "m_TableLayoutPanelELVSS").Enabled);
        }

        [Theory]
        [InlineData("m_TextBoxHTrackBarELVSS", "=-3500", "m_ButtonELVSSWrite", 14)]  // (-3500 + 4800) / 100 + 1
        [InlineData("m_TextBoxHTrackBarAVDD", "=7050", "m_ButtonAVDDWrite", 48)]    // 7000 is entry 7, + 41
        [InlineData(null, null, "m_ButtonFDWrite", 50)]                             // enabled: 49 + 1
        public void PB38_Writes_SendTheirPulseCountsOnCTRL(string trackBar, string text, string button, int pulses)
        {
            var panel = OpenPB38();
            // CTRL is switched on first because the writes send their pulses on that pin.
            Toggle(Find<ToggleButton>(panel, "m_ToggleButtonCTRLGPIO"));
            if (trackBar != null) Type(panel, trackBar, text);
            m_Log.Clear();
            Find<Button>(panel, button).PerformClick();
            Assert.Contains(m_Log, _l => _l.StartsWith("PIN 0.3 OUT: 1"));
            Assert.Equal(new[] { pulses }, Pulses);
        }
    }
}
