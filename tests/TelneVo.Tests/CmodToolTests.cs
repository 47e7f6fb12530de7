// Tests of the command-module tools (Advanced UI, GPIO Monitor) as a user drives them on
// screen, against the memory-backed module stand-in (the sample data's I2C slaves answer). Run under a
// display (xvfb-run).
using System;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Extensions.CMODAdvUI;
using TelneVo.Extensions.CMODPinMon;
using TelneVo.Library.GUI;
using Xunit;
using ComboBox = System.Windows.Forms.ComboBox;

namespace TelneVo.Tests
{
    /// <summary>
    /// Shares the collection with CmodCommTests, because both use CmodComm.Current.
    /// </summary>
    [Collection("CmodComm")]
    public class CmodToolTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;
        readonly Form m_Form = new Form { Size = new System.Drawing.Size(900, 700) };

        static void Connect()
        {
            if (Cmod.IsConnected)
                Cmod.ConnClose();
            Cmod.FTDIScan(CMOD.FTDIMPSSE);
            Cmod.ConnOpen(CMOD.FTDIMPSSE, 0);
        }

        /// <summary>
        /// The panel on a shown window (buttons click only there), the module connected after.
        /// </summary>
        T Show<T>(T panel) where T : Control
        {
            // The connection is closed before the panel is shown and opened after, so the panel is
            // already on screen when the module connects.
            Cmod.ConnClose();
            panel.Dock = DockStyle.Fill;
            m_Form.Controls.Add(panel);
            m_Form.Show();
            Connect();
            // Lets the window handle pending messages before the test clicks or reads controls.
            Application.DoEvents();
            return panel;
        }

        /// <summary>
        /// Single also fails if the name is used by more than one control.
        /// </summary>
        T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        void Click(Control root, string name) => Find<Button>(root, name).PerformClick();

        public void Dispose()
        {
            m_Form.Dispose();
            Cmod.ConnClose();
        }

        [Fact]
        public void TwoWireProbe_ListsExactlyTheAnsweringAddresses()
        {
            var ui = Show(new CMODAdvUI());
            Click(ui, "m_ButtonProbe");
            // The first item is skipped as not an address; each later item starts with the 8-bit
            // address followed by a space.
            var found = Find<ComboBox>(ui, "m_ComboBoxProbedAddr").Items.Cast<string>().Skip(1).Select(_item => _item.Split(' ')[0]);
            Assert.Equal(new[] { "0x4A", "0x6C", "0x90", "0xD2", "0xD8" }, found);
        }

        [Fact]
        public void TwoWireGeneralCommands_WriteThenRead_GivesTheWrittenBytes()
        {
            var ui = Show(new CMODAdvUI());
            Find<ByteTextBox>(ui, "m_TextBoxUserAddr").Text = "0xD8";
            var box = Find<Control>(ui, "m_TWGeneralCmdBox");
            var protocol = Find<ComboBox>(box, "m_ComboBoxProtocol");
            Find<ByteTextBox>(box, "m_TextBoxCmd").Text = "0x40";
            Find<TextBox>(box, "m_TextBoxTxData").Text = "0x12 0x34";
            protocol.SelectedIndex = 0;   // Write
            Click(box, "m_ButtonExecute");
            protocol.SelectedIndex = 1;   // Read
            Find<NumericUpDown>(box, "m_NumericUpDownRdLen").Value = 2;
            Click(box, "m_ButtonExecute");
            Assert.Equal("0x12 0x34", Find<TextBox>(box, "m_TextBoxRxData").Text);
            Assert.Contains("0x12 0x34", Find<TextLogBox>(ui, "m_TWGeneralCmdTextLogBox").Controls.Find("m_RichTextBox", true).Single().Text);
        }

        [Fact]
        public void TwoWireLowLevelCommands_WriteARegisterThenReadItBack()
        {
            var ui = Show(new CMODAdvUI());
            Find<System.Windows.Forms.TabControl>(ui, "m_TabControlTW").SelectedIndex = 1;
            // Lets the newly selected tab process its messages before its controls are used.
            Application.DoEvents();
            var box = Find<Control>(ui, "m_TWLowLevelCmdBox");
            Action<int> write = _b => { Find<ByteComboBox>(box, "m_TextBoxA1").SelectedNumber = _b; Click(box, "buttonA1"); };
            Click(box, "buttonA000"); write(0xD8); write(0x50); write(0x5A); Click(box, "m_ButtonA3");
            // The second pass sends 0xD9, which is 0xD8 with the read bit set, and the readback
            // must give the 0x5A written in the first pass.
            Click(box, "buttonA000"); write(0xD8); write(0x50); Click(box, "buttonA001"); write(0xD9);
            Click(box, "m_ButtonA200"); Click(box, "m_ButtonA3");
            Assert.Equal("0x5A", Find<TextBox>(box, "m_TextBoxA200").Text);
        }

        [Fact]
        public void GPIOMonitor_EnabledPinShowsTheStandInLevel()
        {
            var mon = Show(new CMODPinMon());
            mon.Initialize();
            var leds = mon.Controls.Find("m_LEDButton", true).Cast<LEDButton>().ToArray();
            Assert.Equal(28, leds.Length);
            var k3 = leds[2];                       // P0.2/K3
            // A click switches monitoring on for the pin; Low then shows Blue and High shows Red.
            k3.PerformClick();                      // enable
            Cmod.GPIOGetInfo("K3").Write(Cmod, CmodComm.PinState.Low, externalAccess: true);
            Application.DoEvents();
            Assert.Equal(LEDButton.BitmapIndex.Blue, k3.LEDState);
            Cmod.GPIOGetInfo("K3").Toggle(Cmod);
            Application.DoEvents();
            Assert.Equal(LEDButton.BitmapIndex.Red, k3.LEDState);
        }

        [Fact]
        public void NVMEMEraseAndWrite_ProgramsWholePages()
        {
            Connect();
            // Four bytes more than a page, so the data runs into a second page that must be
            // programmed whole as well.
            var data = Enumerable.Range(0, Cmod.NVMEMPageByteLength + 4).Select(_i => (byte)_i).ToArray();
            Cmod.NVMEMEraseAndWrite(0xC000, data);
            Cmod.NVMEMRead(0xC000, data.Length, out byte[] back);
            Assert.Equal(data, back);
        }
    }
}
