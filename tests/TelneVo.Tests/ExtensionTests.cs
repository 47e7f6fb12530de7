// Tests of the extension framework and the register views (TelneVo.Extensions) as the program hosts them,
// on the sample data file and the command module stand-in (TOP at 8-bit 0x90: CONTROL 0x05 is
// MODE [3:1] and EN [0]).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions;
using TelneVo.Setup;
using Xunit;
using static TelneVo.Data.ProgramData;

// Windows Forms under Mono is not safe for controls pumping on several test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelneVo.Tests
{
    /// <summary>
    /// Shares the "CmodComm" xUnit collection with ScriptingTests, so tests of the two classes
    /// never run side by side on the one CmodComm.Current connection.
    /// </summary>
    [Collection("CmodComm")]
    public class ExtensionTests : IDisposable
    {
        /// <summary>
        /// Every test reaches the command module through this one process-wide instance, so
        /// connection state carries over between tests unless Dispose closes it.
        /// </summary>
        static CmodComm Cmod => CmodComm.Current;

        /// <summary>
        /// The sample's PlainUI, built as PlainUI builds itself.
        /// </summary>
        class BitBoxPanel : ExtClientExtUIDataBasedBitBoxAddable
        {
            /// <summary>
            /// Base setup comes first, then the bit boxes are laid out, and only then are the tab
            /// pages created from them, with this panel as the owner and no ready-made TabPage
            /// passed in.
            /// </summary>
            public override void Initialize()
            {
                base.Initialize();
                LayoutBitBoxes();
                CreateBitBoxTabPages(this, new TabPage[0]);
            }
        }

        /// <summary>
        /// Client writes each lifecycle call into a log list it shares with a Server, so one list
        /// shows the order in which the server drives initialize, connection events and
        /// deinitialize.
        /// </summary>
        class Client : ExtClient
        {
            readonly List<string> m_Log;
            public Client(List<string> log) { m_Log = log; }
            public override string ID => "TEST";
            public override string Version => "1.0";
            public override string ButtonName => "Test";
            /// <summary>
            /// ButtonList is the mutable list behind Buttons, so a test can build the toolbar model
            /// after the client is created.
            /// </summary>
            public List<ExtClientButton> ButtonList { get; } = new List<ExtClientButton>();
            public override IEnumerable<ExtClientButton> Buttons => ButtonList;
            public override void Initialize() { m_Log.Add("initialize"); }
            public override void Deinitialize() { m_Log.Add("deinitialize"); }
            protected override void HandleCmodCommConnected() { m_Log.Add("client connected"); }
            protected override void HandleCmodCommDisconnected() { m_Log.Add("client disconnected"); }
        }

        /// <summary>
        /// Server writes its own connection handlers into the same log as its clients, which lets
        /// the ordering test check server and client entries against each other.
        /// </summary>
        class Server : ExtServerForm
        {
            readonly List<string> m_Log;
            public Server(List<string> log) { m_Log = log; }
            /// <summary>
            /// Exposes the protected RealSizeOfClients, so the sizing test can get the window frame
            /// as Size minus this client area.
            /// </summary>
            public Size RealSize => RealSizeOfClients;
            protected override void HandleCmodCommConnected() { m_Log.Add("server connected"); }
            protected override void HandleCmodCommDisconnected() { m_Log.Add("server disconnected"); }
        }

        /// <summary>
        /// Loads the sample data file in MainForm's steps.
        /// </summary>
        static void LoadSample()
        {
            // Each step uses the result of an earlier one: Initialize with the header table
            // supplies the slave descriptions, and registers and their descriptions are imported
            // only into slaves that AddSlaves has already added.
            ProgramData data = AppData.ProgramData;
            using (var loader = new DataLoad())
            {
                // The file type and path come from the user configuration in AppData, so the tests
                // load whatever data file that configuration names.
                loader.OpenDataFile(DataFileDescriptor.MatchType(AppData.UserConfigs.ProgramOpts.DataFileType), AppData.UserConfigs.ProgramOpts.DataFilePath);
                data.Initialize(loader.HeaderTable);
                data.Device.AddSlaves(loader.CreateSlaves(data.Header.SlaveDescriptions));
                foreach (Slave slave in data.Device.Slaves)
                {
                    loader.ImportRegisters(slave);
                    loader.ImportRegisterDescriptions(slave);
                }
                // The ext UI tables are imported here as well; ScriptingTests imports the batch
                // command tables instead and builds its own ext UI table.
                data.ImportExtUIData(loader.ExtUIDataTables);
            }
        }

        static void Connect()
        {
            // The check lets every test call Connect without first knowing the state; when not
            // connected, a scan for the FTDI MPSSE kind runs before the device at index 0 is
            // opened.
            if (!Cmod.IsConnected) { Cmod.FTDIScan(CMOD.FTDIMPSSE); Cmod.ConnOpen(CMOD.FTDIMPSSE, 0); }
        }

        /// <summary>
        /// Reads one byte of register 0x05 (CONTROL) from the device at 8-bit address 0x90 (TOP)
        /// through Cmod directly, so the asserts see the device and not the register model.
        /// </summary>
        static byte ReadControl() => Cmod.I2CReadBytes(0x90, new byte[] { 0x05 }, 1)[0];

        /// <summary>
        /// Depth-first: each child is yielded before its own descendants, and the whole tree below
        /// root is covered, but root itself is never yielded.
        /// </summary>
        static IEnumerable<T> Find<T>(Control root) where T : Control =>
            root.Controls.Cast<Control>().SelectMany(_child => (_child is T ? new[] { (T)_child } : new T[0]).Concat(Find<T>(_child)));

        /// <summary>
        /// Runs after every test, so the next test starts disconnected unless it calls Connect.
        /// </summary>
        public void Dispose() { Cmod.ConnClose(); }

        [Fact]
        public void BitBoxPage_ShowsTheDeviceAndWritesAnEditedBit()
        {
            LoadSample();
            Connect();
            // Writing 0x05 to CONTROL gives EN = bit 0 = 1 and MODE = bits 3:1 = 0b010 = 2, the
            // values the Read below must show.
            Cmod.I2CWriteBytes(0x90, new byte[] { 0x05, 0x05 });
            var panel = new BitBoxPanel { Dock = DockStyle.Fill };
            // The PLAINUI prerequisite is met by the data that LoadSample imported.
            Assert.True(panel.Prereq("PLAINUI"));
            using (var form = new Form())
            {
                form.Controls.Add(panel);
                panel.Initialize();
                form.Show();
                Assert.Equal(new[] { "Control", "Status" }, panel.SubPageKeys);
                // The header and its buttons are found by type name and button text, so a renamed
                // type or button makes First or Single throw.
                Control header = Find<Control>(panel).First(_control => _control.GetType().Name == "BitBoxPageHeader");
                Button Header(string text) => Find<Button>(header).Single(_button => _button.Text == text);

                // Read fills the bit controls from the device, so Enable shows 1 and Mode shows 2,
                // from the 0x05 written above.
                Header("Read").PerformClick();
                BitControlIBitContained[] controls = Find<BitControlIBitContained>(panel).ToArray();
                Assert.Equal(1, controls.Single(_control => _control.Name == "Enable").IntValue);
                Assert.Equal(2, controls.Single(_control => _control.Name == "Mode").IntValue);

                // Changing the combo box only changes the control: the next assert shows the
                // device still holds 0x05 until Write is clicked.
                Find<ComboBoxValueDescriptorContained>(controls.Single(_control => _control.Name == "Mode")).Single().SelectedBitVal = 1;
                Assert.Equal(0x05, ReadControl());
                Header("Write").PerformClick();
                // Write sends MODE 1 with EN still 1: (1 << 1) | 1 = 0x03.
                Assert.Equal(0x03, ReadControl());
                // The header's Reset puts the tab's bits back to their reset values.
                Header("Reset").PerformClick();
                // The expected 0x00 means both MODE and EN reset to 0 in the sample.
                Assert.Equal(0x00, ReadControl());
            }
        }

        [Fact]
        public void RegisterGridView_HexCellEditIsWrittenToTheRegister()
        {
            LoadSample();
            Connect();
            // ParseRegisterExpression, reached through the static import of ProgramData, resolves
            // "TOP.CONTROL" against the data that LoadSample loaded.
            Register control = ParseRegisterExpression("TOP.CONTROL", null);
            using (var form = new Form())
            {
                var grid = new RegisterGridView { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                grid.AddSource(control);
                form.Show();
                DataGridView view = Find<DataGridView>(grid).Single();
                // The row selection and the menu's DataGridViewRow are both set to the only row
                // before any menu command runs.
                view.Rows[0].Selected = true;
                grid.ContextMenuStrip.DataGridViewRow = view.Rows[0];

                // EditHEX opens a cell editor; ending the edit with 0x0B (EN 1, MODE 5) changes
                // the register model only, which IsValueOvr marks as an override.
                grid.ContextMenuStrip.PerformClick(RegisterGridView.ContextMenuKey.EditHEX);
                view.EditingControl.Text = "0x0B";
                view.EndEdit();
                Assert.Equal(0x0B, control.IntValue);
                Assert.True(control.IsValueOvr);

                // Write sends the overridden value to the device and clears the override flag.
                grid.ContextMenuStrip.PerformClick(RegisterGridView.ContextMenuKey.Write);
                Assert.Equal(0x0B, ReadControl());
                Assert.False(control.IsValueOvr);
            }
        }

        [Fact]
        public void Client_HearsTheConnectionAfterItsServer_UntilReset()
        {
            var log = new List<string>();
            using (var server = new Server(log))
            {
                var client = new Client(log);
                server.AddClients(client, null);
                // GetReadyClients is called twice, yet the expected log holds "initialize" once,
                // so a second call must not initialize the client again.
                server.AttachClients();
                server.GetReadyClients();
                server.GetReadyClients();
                Assert.Same(server, client.Server);

                // For each event the server's handler runs before the client's; after ResetClients
                // the client is deinitialized, disposed and removed, so only the server hears the
                // second connect.
                Connect();
                Cmod.ConnClose();
                server.ResetClients();
                Connect();

                Assert.Equal(new[] { "initialize", "server connected", "client connected", "server disconnected", "client disconnected",
                    "deinitialize", "server connected" }, log);
                Assert.True(client.IsDisposed);
                Assert.Empty(server.Clients);
            }
        }

        [Fact]
        public void Server_BuildsTheToolbarFromTheModel()
        {
            var log = new List<string>();
            var client = new Client(log);
            var settings = new ExtClientButton { Text = "Settings" };
            var option = new ExtClientMenu { Text = "Option", CheckBox = true };
            settings.MenuItems.Add(option);
            settings.MenuItems.Add(new ExtClientMenuSeparator());
            var copy = new ExtClientButton { Text = "Copy", ToolTip = "Copy rows" };
            copy.Click += (_sender, _e) => log.Add("copy");
            // The model holds a drop-down button with a checkable menu item and a menu separator,
            // then a toolbar separator, then a plain button with a tooltip.
            client.ButtonList.AddRange(new[] { settings, new ExtClientButtonSeparator(), copy });
            using (var server = new Server(log))
            {
                var panel = new Panel();
                server.Controls.Add(panel);
                server.AddClients(client);
                server.InstallToolbarIfAvailable(panel);
                ToolStrip strip = panel.Controls.OfType<ToolStrip>().Single();

                // Each model kind becomes its own ToolStrip type: a button with menu items becomes
                // ToolStripDropDownButton, a separator ToolStripSeparator, a plain button
                // ToolStripButton.
                Assert.Equal(new[] { typeof(ToolStripDropDownButton), typeof(ToolStripSeparator), typeof(ToolStripButton) }, strip.Items.Cast<ToolStripItem>().Select(_item => _item.GetType()));
                var item = (ToolStripMenuItem)((ToolStripDropDownButton)strip.Items[0]).DropDownItems[0];
                Assert.Equal("Copy rows", strip.Items[2].ToolTipText);
                // These model changes come after the strip is built, yet the items below show
                // them, so the strip follows its model rather than copying it once.
                option.Checked = true;
                copy.Text = "Copy all";
                Assert.True(item.Checked);
                Assert.Equal("Copy all", strip.Items[2].Text);

                // A click on the strip item runs the model's Click handler once; once Enabled is
                // false, the model's own PerformClick adds nothing and the strip item is disabled,
                // so the log holds a single "copy".
                strip.Items[2].PerformClick();
                copy.Enabled = false;
                copy.PerformClick();
                Assert.False(strip.Items[2].Enabled);
                Assert.Equal(new[] { "copy" }, log);
            }
        }

        /// <summary>
        /// A max dimension of 0 means no limit: with maxWidth 0 the window max width stays 0, with
        /// 300 it becomes 300 plus the frame width, and a max height of 0 stays 0 in both cases.
        /// </summary>
        [Theory]
        [InlineData(false, 0, 0, true)]
        [InlineData(true, 300, 0, false)]
        public void Server_SizesTheWindowForTheDesignedClientArea(bool hideStatusStrip, int maxWidth, int maxHeight, bool statusStripVisible)
        {
            var client = new Client(new List<string>()) { DesignedMinSize = new Size(300, 200), DesignedMaxSize = new Size(maxWidth, maxHeight), HideStatusStrip = hideStatusStrip };
            using (var server = new Server(new List<string>()))
            {
                // With no clients the designed min size is Size.Empty, not the frame alone.
                Assert.Equal(Size.Empty, server.GetDesignedMinSizeOfClients());
                server.AddClients(client);
                // frame is what the window adds around its client area, so a designed client size
                // plus frame gives the window size.
                Size frame = server.Size - server.RealSize;

                Assert.Equal(new Size(300, 200) + frame, server.GetDesignedMinSizeOfClients());
                Assert.Equal(new Size(maxWidth == 0 ? 0 : maxWidth + frame.Width, 0), server.GetDesignedMaxSizeOfClients());
                Assert.Equal(statusStripVisible, server.IsStatusStripVisible());
            }
        }

        [Fact]
        public void ContextMenuItem_RunsOnlyWhenThePromptAllows()
        {
            LoadSample();
            using (var form = new Form())
            {
            var grid = new RegisterGridView();
            form.Controls.Add(grid);
            grid.AddSource(ParseRegisterExpression("TOP.CONTROL", null));
            form.Show();
            var prompted = new List<RegisterGridView.ContextMenuKey>();
            bool allow = false;
            // The sender is the menu item and the args can be cancelled; while allow is false,
            // Cancel stops the command, and ShowBits stays false.
            grid.ContextMenuItemPrompt += (_sender, _e) =>
            {
                prompted.Add(grid.ContextMenuStrip.GetItemKey((ToolStripItem)_sender));
                _e.Cancel = !allow;
            };

            grid.ContextMenuStrip.PerformClick(RegisterGridView.ContextMenuKey.Bits);
            Assert.False(grid.ShowBits);
            allow = true;
            grid.ContextMenuStrip.PerformClick(RegisterGridView.ContextMenuKey.Bits);
            Assert.True(grid.ShowBits);
            // Bits is the key clicked, but the prompt reports ShowHideBits both times, which is
            // the key that GetItemKey gives for that item.
            Assert.Equal(new[] { RegisterGridView.ContextMenuKey.ShowHideBits, RegisterGridView.ContextMenuKey.ShowHideBits }, prompted.ToArray());
            // The IO commands are named after the operation of the key.
            Assert.Equal("Reset", Enum.GetName(typeof(RegisterGridView.ContextMenuKey), RegisterGridView.ContextMenuKey.ResetAll & RegisterGridView.ContextMenuKey.IOOPMask));
            Assert.Equal("Reset", Enum.GetName(typeof(SlaveTreeView.ContextMenuKey), SlaveTreeView.ContextMenuKey.Reset));
            }
        }
    }
}
