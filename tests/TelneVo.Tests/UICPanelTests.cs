// Tests of the UIC command panels (UIC_MICOM, MQ81FPGA_UIC, MQ81_UIC) and their
// request/response protocol on the memory-backed command module stand-in: the UIC at 8-bit 0x90
// (request registers 0x21.., response registers 0x51..), the charger at 0xD8. The stand-in keeps
// what is written, so a test puts the UIC's answer into the response registers itself. Run under
// a display.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions.MQ81_UIC;
using TelneVo.Extensions.MQ81FPGA_UIC;
using TelneVo.Extensions.UIC_MICOM;
using Xunit;
using ByteTextBox = TelneVo.Library.GUI.ByteTextBox;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Tests
{
    /// <summary>
    /// The xUnit collection makes these tests run one at a time, not in parallel, because they all
    /// share CmodComm.Current and ProgramData.Current.
    /// </summary>
    [Collection("CmodComm")]
    public class UICPanelTests : IDisposable
    {
        /// <summary>
        /// Every test uses this one connection, so register contents and the QoS flag written by
        /// one test are still there in the next unless a test resets them.
        /// </summary>
        static CmodComm Cmod => CmodComm.Current;

        /// <summary>
        /// Open adds each form here, and Dispose closes them after the connection is closed; xUnit
        /// builds a new instance for each test, so the list only ever holds that test's forms.
        /// </summary>
        readonly List<Form> m_Forms = new List<Form>();

        /// <summary>
        /// Splits the column string and each row on '|'; a row with fewer cells than columns leaves
        /// the rest empty, so "0x56|NAME=Customer Config" fills only KEY and ITEM of the 34-column
        /// UI data table.
        /// </summary>
        static DataTable Table(string name, string columns, params string[] rows)
        {
            var table = new DataTable(name);
            foreach (var column in columns.Split('|')) table.Columns.Add(column);
            foreach (var row in rows) table.Rows.Add(row.Split('|'));
            return table;
        }

        /// <summary>
        /// Counts from 1, so Numbered("C{0}", 3) gives C1, C2, C3.
        /// </summary>
        static IEnumerable<string> Numbered(string format, int count) => Enumerable.Range(1, count).Select(_i => string.Format(format, _i));

        /// <summary>
        /// The UIC (8 status/interrupt registers, 33 request and 33 response registers), the
        /// charger, the UIC's UI data with <paramref name="polling"/> rows, the panels' ext UI data.
        /// </summary>
        static void Load(params string[] polling)
        {
            // Prereq and Initialize read this shared data, so a test must call Load before it
            // opens a panel or initializes UICProcessor.
            ProgramData data = ProgramData.Current;
            data.Initialize(Table("HEADER", "KEY|VALUE", "PRODUCT|MQ81", "SLAVE|NAME=UIC, ADDRESS=0x90", "SLAVE|NAME=CHGR, ADDRESS=0xD8"));
            // Builds one slave for each SLAVE header row, so the UIC and the charger can be looked
            // up by name on the next line.
            data.Device.AddSlaves(data.Header.SlaveDescriptions.Select(Importing.CreateSlave));
            Slave uic = data.Device.Slave("UIC"), chgr = data.Device.Slave("CHGR");
            // For i = 1..32 this adds WDATAi at 0x21+i and RDATAi at 0x51+i (i = 32 gives 0x41 and
            // 0x71), so OPCODE_W and OPCODE_R each start a run of 33 contiguous registers.
            Importing.ImportRegisters(uic, Table("REGS", "ADDRESS|NAME|TYPE", new[] { "0x02|USBC_STATUS1|R", "0x03|USBC_STATUS2|R",
                "0x04|BC_STATUS|R", "0x05|PD_STATUS|R", "0x06|UIC_INT|R", "0x21|OPCODE_W|RW", "0x51|OPCODE_R|R" }
                .Concat(Enumerable.Range(1, 32).SelectMany(_i => new[] { $"0x{0x21 + _i:X2}|WDATA{_i}|RW", $"0x{0x51 + _i:X2}|RDATA{_i}|R" })).ToArray()));
            // Bit 7 of PD_STATUS (DATAROLE) and bit 7 of UIC_INT (APCMDRESI) are the bits the
            // tests set by writing 0x80 to 0x05 and 0x06.
            Importing.ImportRegisterDescriptions(uic, Table("BITS", "REGISTER|BITS|NAME|VALUES", "PD_STATUS|7|DATAROLE|0=UFP, 1=DFP",
                "UIC_INT|7|APCMDRESI|", "BC_STATUS|1:0|CHGTYP|0=Nothing, 1=SDP, 2=CDP, 3=DCP", "USBC_STATUS1|2:0|CC_STAT|"));
            Importing.ImportRegisters(chgr, Table("REGS", "ADDRESS|NAME|TYPE", "0x10|CHG_CNFG_00|RW", "0x12|CHG_CNFG_02|RW",
                "0x14|CHG_CNFG_04|RW", "0x16|CHG_CNFG_06|RW", "0x19|CHG_CNFG_09|RW", "0x20|CHG_DTLS_00|R", "0x21|CHG_DTLS_01|R"));
            Importing.ImportRegisterDescriptions(chgr, Table("BITS", "REGISTER|BITS|NAME", "CHG_CNFG_00|3:0|MODE", "CHG_CNFG_02|5:0|CHG_CC",
                "CHG_CNFG_04|5:0|CHG_CV_PRM", "CHG_CNFG_06|3:2|CHGPROT", "CHG_CNFG_09|6:0|CHGIN_ILIM", "CHG_DTLS_00|6:5|CHGIN_DTLS", "CHG_DTLS_01|3:0|CHG_DTLS"));
            // The REQ and RESP rows map the opcode and data columns onto the registers, and the
            // rows keyed by opcode define each command. As the tests check, 0x56 is read back
            // through query 0x55, and its 2-byte VOLT comes from two little-endian bytes. The
            // polling rows are appended last.
            data.ImportUIData(new[] { Table("UIC.UIDATA", "KEY|ITEM|" + string.Join("|", Numbered("C{0}", 32)),
                new[] { "REQ|OPCODE_W|" + string.Join("|", Numbered("WDATA{0}", 32)), "RESP|OPCODE_R|" + string.Join("|", Numbered("RDATA{0}", 32)),
                "0x56|NAME=Customer Config", "0x56|QUERY=0x55", "0x56|REQ=VOLT|BYTES=2", "0x56|REQ=MODE", "0x56|RESP=STATUS",
                "0x35|NAME=DR Swap", "0x35|RESP=ANSWER", "0x41|NAME=VDM Discover ID", "0x41|REQ=SOP", "0x43|NAME=VDM Discover SVIDs", "0x43|REQ=SOP", "0x20|NAME=Charger Mode", "0x20|REQ=MODE",
                "0x22|NAME=Charger Current", "0x61|NAME=Charger Status", "0x64|NAME=Charger Reset", "0x6D|NAME=Charging Start", "0x70|NAME=Charging Stop" }
                .Concat(polling).ToArray()) });
            // Each panel's ext table binds it to the UIC slave; only the MQ81_UIC table adds
            // status expressions over the UIC's bit fields.
            data.ImportExtUIData(new[] { Table("@UIC_MAXQ", "KEY|ITEM", "SLAVE|UIC"), Table("@MQ81FPGA_UIC", "KEY|ITEM", "SLAVE|UIC"),
                Table("@MQ81_UIC", "KEY|ITEM", "SLAVE|UIC", "DATAROLE_QUERY|IIF(UIC.PD_STATUS.DATAROLE = 1, 'DFP', 'UFP')",
                    "BC_STATUS|BC_STATUS.CHGTYP", "CC_STATUS|USBC_STATUS1.CC_STAT", "DR_STATUS|PD_STATUS.DATAROLE") });
        }

        /// <summary>
        /// The connection is opened only once and then reused across tests.
        /// </summary>
        static void Connect()
        {
            if (!Cmod.IsConnected) { Cmod.FTDIScan(CMOD.FTDIMPSSE); Cmod.ConnOpen(CMOD.FTDIMPSSE, 0); }
            // Zeroes OPCODE_W and WDATA1..32, so whatever Request reads afterwards was written by
            // the current test and not left over from an earlier one.
            Cmod.I2CWriteBytes(0x90, new byte[] { 0x21 }.Concat(new byte[33]).ToArray());
        }

        /// <summary>
        /// Element 0 is the opcode register and the rest are WDATA1 onward; for example, Request(5)
        /// returns the opcode and the first four arguments.
        /// </summary>
        static int[] Request(int length) => Cmod.I2CReadBytes(0x90, new byte[] { 0x21 }, length).Select(_b => (int)_b).ToArray();

        /// <summary>
        /// The UIC's answer: the opcode, then the data, in the response registers.
        /// </summary>
        static void Answer(params int[] values) => Cmod.I2CWriteBytes(0x90, new[] { (byte)0x51 }.Concat(values.Select(_v => (byte)_v)).ToArray());

        /// <summary>
        /// Depth-first: each child comes just before its own descendants, and the starting control
        /// itself is not included.
        /// </summary>
        static IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(_child => new[] { _child }.Concat(All(_child)));

        /// <summary>
        /// Single throws if there is no control with that name or more than one, which fails the
        /// test.
        /// </summary>
        static T Named<T>(Control panel, string name) where T : Control => All(panel).OfType<T>().Single(_c => _c.Name == name);

        /// <summary>
        /// The panel as its window gets it: Prereq, Initialize, shown on a connected board, with the
        /// tab <paramref name="tab"/> selected.
        /// </summary>
        T Open<T>(string id, string tab) where T : Extensions.ExtClient, new()
        {
            Load();
            Connect();
            var panel = new T { Dock = DockStyle.Fill };
            // Prereq must accept the id, or the panel would not be set up the way its window sets
            // it up.
            Assert.True(panel.Prereq(id));
            panel.Initialize();
            var form = new Form { Width = 1000, Height = 700 };
            m_Forms.Add(form);
            form.Controls.Add(panel);
            // Showing the form creates the handles and makes the controls Visible, which the
            // command test's Visible filter depends on.
            form.Show();
            var tabControl = panel.Controls.OfType<System.Windows.Forms.TabControl>().Single();
            tabControl.SelectedTab = tabControl.TabPages.Cast<TabPage>().Single(_p => _p.Text == tab);
            // Lets the tab change and any handlers it triggers run before the test touches the
            // page.
            Application.DoEvents();
            return panel;
        }

        /// <summary>
        /// CheckBox has no PerformClick, so this calls the protected OnClick, which runs the same
        /// handling as a user click, including toggling Checked.
        /// </summary>
        static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });

        static void WaitFor(Func<bool> condition)
        {
            // Checks every 20 ms and keeps the message loop running for up to 5 seconds; on
            // timeout it returns without error, so the caller's next assertion reports the
            // failure.
            for (DateTime end = DateTime.Now.AddSeconds(5); !condition() && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
        }

        /// <summary>
        /// Disconnects first, as the user does: the USB-C PD page stops its status polling (and
        /// gives back the QoS it holds) on Disconnecting, which a disposed panel no longer hears.
        /// </summary>
        public void Dispose()
        {
            Cmod.ConnClose();
            m_Forms.ForEach(_form => _form.Dispose());
        }

        [Fact]
        public void RequestLandsInCommandRegisters_InSplitReqOrder()
        {
            Load();
            Connect();
            UICProcessor.Initialize(ProgramData.Current.Device.Slave("UIC"));
            // The request goes out asynchronously, but the next read finds it already in the
            // registers.
            UICProcessor.SendReqAsync(0x56, 0x34, 0x12, 0x02);

            int[] written = Request(33);
            // With true, WriteReq builds the full 33-register frame, which here must match all 33
            // bytes read back.
            Assert.Equal(UICProcessor.WriteReq(0x56, new[] { 0x34, 0x12, 0x02 }, true), written);
            UICProcessor.SplitReq(written, out int opCode, out int[] args);
            Assert.Equal(0x56, opCode);
            // Only the first three arguments are checked; the rest are the zeros that Connect
            // wrote.
            Assert.Equal(new[] { 0x34, 0x12, 0x02 }, args.Take(3));
            // With false, the frame is just the opcode followed by the given arguments.
            Assert.Equal(new[] { 0x56, 0x34, 0x12, 0x02 }, UICProcessor.WriteReq(0x56, new[] { 0x34, 0x12, 0x02 }, false));
        }

        [Fact]
        public void ResponseSplitsIntoTheOpCodesFields()
        {
            Load();
            Connect();
            UICProcessor.Initialize(ProgramData.Current.Device.Slave("UIC"));
            // The answer is put in place before the call, because the sync request reads back
            // whatever the response registers hold; 0x55 is the query opcode of 0x56.
            Answer(0x55, 0x78, 0x56, 0x03, 0x01);
            int[] resp = UICProcessor.SendReqSync(null, 0x55);

            UICProcessor.IO io = UICProcessor.IOs[0x56];
            // The same query answer fills both the request and response buffers of opcode 0x56.
            io.UpdateReqArgBuffer(resp, true);
            io.UpdateRespArgBuffer(resp, true);
            UICOpCode opCode = UICProcessor.UICOpCodes[0x56];
            // VOLT is taken from 0x78 and 0x56, giving 0x5678; MODE is 0x03.
            Assert.Equal(new[] { 0x5678, 0x03 }, opCode.ReqFields.Select(_f => _f.ValueOf(io.ReqArgValues)));
            Assert.Equal(0x78, opCode.RespFields.Single().ValueOf(io.RespArgValues));
            // An opcode with no UI data rows gives null, not an exception.
            Assert.Null(UICProcessor.UICOpCodes[0x99]);
        }

        /// <summary>
        /// Data-in-opcode polling succeeds only when OPCODE_R echoes the sent 0x56. Flag polling
        /// succeeds only when UIC_INT has 0x80 set, and an echoed opcode alone is not enough.
        /// </summary>
        [Theory]
        [InlineData("DAT_IN_OPCODE_POLLING", 0x56, 0, null)]
        [InlineData("DAT_IN_OPCODE_POLLING", 0x00, 0, typeof(TimeoutException))]
        [InlineData("FLAG_POLLING", 0x00, 0x80, null)]
        [InlineData("FLAG_POLLING", 0x56, 0x00, typeof(TimeoutException))]
        public void SyncRequestWaitsAsPollingSays(string type, int answeredOpCode, int interrupt, Type error)
        {
            // A short TIMEOUT keeps the two failing cases quick.
            Load("POLLING|TYPE=" + type, "POLLING|FLAG_0=|UIC_INT.APCMDRESI|1", "POLLING|TIMEOUT=100");
            Connect();
            UICProcessor.Initialize(ProgramData.Current.Device.Slave("UIC"));
            // Register 0x06 is UIC_INT; this sets or clears the APCMDRESI flag for the case.
            Cmod.I2CWriteBytes(0x90, new byte[] { 0x06, (byte)interrupt });
            Answer(answeredOpCode, 0x01);

            Exception ex = Record.Exception(() => UICProcessor.SendReqSync(null, 0x56, 1, 2, 3));
            Assert.Equal(error, ex?.GetType());
            // While no answer comes, turning aborted cancels the wait.
            if (error != null)
                Assert.IsType<OperationCanceledException>(Record.Exception(() => UICProcessor.SendReqSync(() => true, 0x56)));
        }

        [Fact]
        public void CommandTab_WriteSendsTheEditedArgs_ReadFillsThemFromTheQueryAnswer()
        {
            var panel = Open<UIC_MAXQ>("UIC_MAXQ", "Command");
            var combo = Named<ComboBox>(panel, "m_ComboBoxOpCode");
            combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(_item => _item.ToString() == "0x56 Customer Config");
            // The visible byte boxes, in order, are VOLT, MODE and STATUS, as the assertions below
            // use them.
            ByteTextBox[] boxes = All(panel).OfType<ByteTextBox>().Where(_b => _b.Visible).ToArray();
            boxes[0].Text = "0x1234";
            boxes[1].Text = "0x02";
            // 0x1234 goes out low byte first, then MODE.
            Assert.Equal("0x56 0x34 0x12 0x02", Named<TextBox>(panel, "m_TextBoxAPOut").Text.Trim());

            // The answer is written first because the response is checked right after the click,
            // with no wait.
            Answer(0x56, 0xA5);
            Named<Button>(panel, "m_ButtonWrite").PerformClick();
            // The fifth register reads 0x00, which shows that only the three argument bytes were
            // written.
            Assert.Equal(new[] { 0x56, 0x34, 0x12, 0x02, 0x00 }, Request(5));
            Assert.Equal(0xA5, boxes[2].Number);

            // Read sends the query opcode 0x55 and fills the request boxes from its answer.
            Answer(0x55, 0x78, 0x56, 0x03);
            Named<Button>(panel, "m_ButtonRead").PerformClick();
            Assert.Equal(0x55, Request(1)[0]);
            Assert.Equal(new[] { 0x5678, 0x03 }, new[] { boxes[0].Number, boxes[1].Number });
            Assert.StartsWith("0x55 0x78 0x56 0x03", Named<TextBox>(panel, "m_TextBoxAPIn").Text);
        }

        [Fact]
        public void ChargingTab_CommandBoxWrites_AdaptiveChargingLogShowsRecords()
        {
            var panel = Open<MQ81FPGA_UIC>("MQ81FPGA_UIC", "Charging");
            var box = Named<Control>(panel, "m_ChargingUICOpCodeBox");
            All(box).OfType<RadioButton>().Single(_r => _r.Text == "0x20 Charger Mode").Checked = true;
            All(box).OfType<ByteTextBox>().Single().Text = "0x07";
            // The answer echoes 0x20 so that the Write completes.
            Answer(0x20, 0x00);
            All(box).OfType<Button>().Single(_b => _b.Text == "Write").PerformClick();
            Assert.Equal(new[] { 0x20, 0x07 }, Request(2));

            // ts 0x8002 and 0x1234, elapsed 100 ms, iter 3, then zeros: a full record.
            Answer(new[] { 0x6E, 0x02, 0x80, 0x34, 0x12, 100, 0, 3, 0 }.Concat(Enumerable.Repeat(0, 20)).ToArray());
            // Clicking Enable starts the adaptive charging log; the second click stops it.
            CheckBox enable = All(panel).OfType<CheckBox>().Single(_c => _c.Text == "Enable");
            Click(enable);
            RichTextBox log = All(panel).OfType<RichTextBox>().Single();
            WaitFor(() => log.Text.Contains("8002:"));
            Click(enable);
            Assert.Contains("8002:ts=1234,elapsed=  100ms,iter= 3", log.Text);
            // The log holds QoS only while it is running, so stopping it gives QoS back.
            Assert.False(Cmod.QoS);

            // Closed while the log runs, the panel stops it and gives back the QoS.
            Click(enable);
            // QoS being taken shows the log is running again before the panel is disposed.
            WaitFor(() => Cmod.QoS);
            panel.Dispose();
            Assert.False(Cmod.QoS);
        }

        [Fact]
        public void USBCPDPage_SwapAndDiscoverIdentity()
        {
            var panel = Open<MQ81_UIC>("MQ81_UIC", "USB-C PD");

            Answer(0x35, 0x03);
            All(panel).OfType<Button>().Single(_b => _b.Text == "DR Swap (0x35)").PerformClick();
            Assert.Equal(0x35, Request(1)[0]);

            // This port a DFP; the partner answers ACK with ID header (peripheral, VID 0x0B6A),
            // cert stat and product VDO (PID 0x5678).
            Cmod.I2CWriteBytes(0x90, new byte[] { 0x05, 0x80 });
            // After the opcode, 3 + 1 is the count the parser reads before the ID header, cert
            // stat and product VDO bytes.
            Answer(0x41, 3 + 1, 0x41, 0x80, 0x00, 0xFF, 0x6A, 0x0B, 0x00, 0x10, 0, 0, 0, 0, 0x00, 0x01, 0x78, 0x56);
            All(panel).OfType<Button>().Single(_b => _b.Text == "VDM Discover ID (0x41)").PerformClick();
            Assert.Equal(new[] { "PDUSB Peripheral", "0x0B6A", "0x5678" },
                new[] { "m_TextBoxProductType", "m_TextBoxVendor", "m_TextBoxProduct" }.Select(_n => Named<TextBox>(panel, _n).Text));

            // A click clears "Automatically", so the next response is got with Get.
            CheckBox automatically = Named<CheckBox>(panel, "m_CheckBoxAutoGetUICOpCodeResp");
            // The box starts checked, and one click leaves it unchecked.
            Click(automatically);
            Assert.False(automatically.Checked);
        }

        [Theory]
        [InlineData(new[] { 0x03 }, "Accept")]
        [InlineData(new[] { 0x0C }, "Wait")]
        [InlineData(new[] { 0x99 }, null)]
        [InlineData(new int[0], null)]
        public void SwapResponse_ParsesToThePartnersAnswer(int[] data, string answer)
        {
            Load();
            UICProcessor.Initialize(ProgramData.Current.Device.Slave("UIC"));
            object[] parsed = null;
            // Unknown answer codes and empty data throw IOException without calling the callback,
            // so parsed stays null.
            Exception ex = Record.Exception(() => USBCPDParser.ParseSwapResp(UICProcessor.UICOpCodes[0x35], data, (_op, _objs) => parsed = _objs));
            Assert.Equal(answer, parsed?.Single());
            Assert.Equal(answer == null, ex is IOException);
        }

        [Theory]
        [InlineData(USBCPDParser.DataRole.UFP, USBCPDParser.SOPs.SOP, 0x41, "PDUSB Host")]
        [InlineData(USBCPDParser.DataRole.DFP, USBCPDParser.SOPs.SOP_PRIME, 0x41, "Passive Cable")]
        [InlineData(USBCPDParser.DataRole.DFP, USBCPDParser.SOPs.SOP, 0x81, null)]
        public void DiscoverIdentity_ProductTypeByRoleAndSOP_NakThrows(USBCPDParser.DataRole role, USBCPDParser.SOPs sop, int headerLow, string productType)
        {
            Load();
            UICProcessor.Initialize(ProgramData.Current.Device.Slave("UIC"));
            object[] parsed = null;
            // VID 0x0B6A and PID 0x5678 are stored low byte first. A low header byte of 0x81
            // instead of 0x41 makes the parse throw, and the product type depends on the role, the
            // SOP and the 0x19 byte.
            int[] data = { 4, headerLow, 0x80, 0x00, 0xFF, 0x6A, 0x0B, 0x00, 0x19, 0, 0, 0, 0, 0x00, 0x01, 0x78, 0x56 };
            Exception ex = Record.Exception(() => USBCPDParser.ParseVDMDiscoverResp(UICProcessor.UICOpCodes[0x41], data, role, sop, (_op, _objs) => parsed = _objs));
            Assert.Equal(productType, parsed?[0]);
            Assert.Equal(productType == null, ex is IOException);
        }
    }
}
