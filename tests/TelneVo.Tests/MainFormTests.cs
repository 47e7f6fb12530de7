// Tests of the start (TelneVo): the program run as Program.Main starts it, on the sample data file and
// the command module stand-in (TOP at 8-bit 0x90, CHARGER at 0xD8); the steps run from the main
// window's message loop once it is up, and a timer answers the dialogs as a user would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions;
using MenuShortcut = TelneVo.Library.GUI.MenuShortcut;
using TelneVo.Setup;
using TelneVo.User;
using Xunit;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Tests
{
    /// <summary>
    /// Shares the one CmodComm.Current with the panel tests, so these never run alongside them.
    /// </summary>
    [Collection("CmodComm")]
    public class MainFormTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;
        readonly List<string> m_Answered = new List<string>();
        /// <summary>
        /// Tests replace this before RunProgram. A text that no dialog offers falls through to OK,
        /// then No.
        /// </summary>
        Func<Form, string> m_Answer = _form => "OK";

        /// <summary>
        /// Leaves the module disconnected for the next test even when the steps failed before their
        /// own close.
        /// </summary>
        public void Dispose() { Cmod.ConnClose(); }

        /// <summary>
        /// Depth-first over all descendants, not just direct children.
        /// </summary>
        static IEnumerable<T> Find<T>(Control root) where T : Control =>
            root.Controls.Cast<Control>().SelectMany(_child => (_child is T ? new[] { (T)_child } : new T[0]).Concat(Find<T>(_child)));

        /// <summary>
        /// Runs Program.Main (it also gives xunit's test domain the entry assembly the window's Load
        /// reads) and, once the window is up and the splash gone, steps; then closes the window.
        /// A dialog gets the button m_Answer names, else OK or No; each answer goes to m_Answered.
        /// </summary>
        void RunProgram(Action<MainForm> steps)
        {
            // Stays set if the stepper never finds the window, so that case fails too.
            Exception failure = new Exception("The main window did not open.");
            using (var stepper = new Timer { Interval = 50 })
            using (var answerer = new Timer { Interval = 50 })
            {
                stepper.Tick += (_sender, _e) =>
                {
                    MainForm form = Application.OpenForms.OfType<MainForm>().SingleOrDefault();
                    if (form == null || !form.Visible || Application.OpenForms.OfType<SplashScreenForm>().Any()) return;
                    // Stopped before the steps, because they pump messages themselves and a
                    // further tick would run them again.
                    stepper.Stop();
                    // Closing the window ends Main's message loop, so ExecuteAssembly returns
                    // whether the steps passed or threw.
                    try { steps(form); failure = null; } catch (Exception exc) { failure = exc; } finally { Cmod.ConnClose(); form.Close(); }
                };
                answerer.Tick += (_sender, _e) =>
                {
                    // A snapshot is needed because clicking a button closes dialogs and changes
                    // OpenForms.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(_form => _form.Visible && !(_form is MainForm)).ToArray())
                    {
                        // The preference order is m_Answer's text, then OK, then No. A dialog with
                        // none of them is left open.
                        Button button = new[] { m_Answer(dialog), "OK", "No" }.SelectMany(_text => Find<Button>(dialog).Where(_button => _button.Visible && _button.Text == _text)).FirstOrDefault();
                        if (button == null) continue;
                        m_Answered.Add(dialog.Text + ":" + button.Text);
                        button.PerformClick();
                    }
                };
                stepper.Start();
                answerer.Start();
                // Blocks until Main returns. Both timers tick inside the program's own message
                // loop.
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(MainForm).Assembly.Location);
            }
            // windows the program leaves hidden (e.g. the module log) would otherwise take later tests' messages
            foreach (Form left in Application.OpenForms.Cast<Form>().ToArray()) left.Dispose();
            // Rethrows with the steps' own stack trace.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Menu items are private designer fields looked up by name, so renaming one breaks the
        /// tests here.
        /// </summary>
        static void ClickMenu(MainForm form, string name) => ((ToolStripItem)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();

        static void Connect() { Cmod.FTDIScan(CMOD.FTDIMPSSE); Cmod.ConnOpen(CMOD.FTDIMPSSE, 0); }
        /// <summary>
        /// One register-address byte, then one value byte. Registers are read back one byte wide.
        /// </summary>
        static void WriteDev(Register register, int value) => Cmod.I2CWriteBytes(register.Slave.Address, new[] { (byte)register.Address, (byte)value });
        static int ReadDev(Register register) => Cmod.I2CReadBytes(register.Slave.Address, new[] { (byte)register.Address }, 1)[0];

        [Fact]
        public void Startup_BuildsPlainUIsTabsOfBitBoxesFromTheSampleData()
        {
            RunProgram(_form =>
            {
                // PlainUI alone: the sample's other panels are tool windows
                Assert.Single(_form.Clients);
                var client = (ExtClientExtUIDataBasedBitBoxAddable)_form.Clients.First();

                Assert.Equal(new[] { "Control", "Status" }, client.SubPageKeys);
                // The four names must all be among the bit controls found; other controls may be
                // there too.
                Assert.Subset(new HashSet<string>(Find<BitControlIBitContained>(client).Select(_control => _control.Name)),
                    new HashSet<string> { "Enable", "Mode", "Charger Enable", "Charge Current" });
                // the sample's product is one the update items show for
                Assert.True(((ToolStripItem)typeof(MainForm).GetField("actionTableGenToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form)).Available);
                // the tool windows: the load-control panels without their base (it makes no channel tabs itself),
                // the UIC panels each opening on its Command tab (a VERSION row put a nameless tab first)
                var tools = ((List<ExtServerWin>)typeof(MainForm).GetField("m_ToolClientWins", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form)).ToDictionary(_win => _win.Text);
                Assert.Contains("CL30 Load Control", tools.Keys);
                Assert.DoesNotContain("Load Control", tools.Keys);
                Assert.All(new[] { "UIC (MAXQ)", "UIC (8051)", "UIC (FPGA)", "USB-C" },
                    _title => Assert.Equal("Command", Find<TabControl>(tools[_title]).First().TabPages[0].Text));
            });
            Assert.Empty(m_Answered);
        }

        [Fact]
        public void Connect_IdentifiesTheDeviceAndSynchronizesIt()
        {
            // The Connect prompt gets Yes, and every other dialog, here Synchronize, gets Read.
            m_Answer = _form => _form.Text == "Connect" ? "Yes" : "Read";
            RunProgram(_form =>
            {
                Register id = AppData.ProgramData.DevIDReference;
                // The ID is placed on the device beforehand, so the connect's identification has
                // to read 0x33 back.
                Connect();
                WriteDev(id, 0x33);
                Cmod.ConnClose();

                ClickMenu(_form, "m_ConnectToolStripMenuItem");

                Assert.True(Cmod.IsConnected);
                Assert.Equal(0x33, id.IntValue);
                // the UIC panels buffer their request arguments in the UIC's registers
                Assert.DoesNotContain(AppData.ProgramData.Device.Slaves.Where(_slave => _slave.Name != "UIC").Registers(), _register => _register.IsValueDirty);
            });
            Assert.Equal(new[] { "Connect:Yes", "Synchronize:Read" }, m_Answered);
        }

        [Fact]
        public void Synchronize_ReadsEveryRegisterOfTheCheckedSlaves()
        {
            m_Answer = _form =>
            {
                // CHARGER is unchecked in the sync form before Read is pressed.
                if (_form is SyncDevForm) Find<ListView>(_form).Single().Items.Cast<ListViewItem>().Single(_item => _item.Text == "CHARGER").Checked = false;
                return "Read";
            };
            RunProgram(_form =>
            {
                Register control = ParseRegisterExpression("TOP.CONTROL", null);
                Connect();
                WriteDev(control, 0x07);

                ClickMenu(_form, "m_SynchronizeToolStripMenuItem");

                Assert.Equal(0x07, control.IntValue);
                // TOP read, CHARGER not (the tool windows' own slaves are left out)
                Assert.All(AppData.ProgramData.Device.Slaves.Where(_slave => _slave.Name == "TOP" || _slave.Name == "CHARGER").Registers(),
                    _register => Assert.Equal(_register.Slave.Name == "CHARGER", _register.IsValueDirty));

                // the progress box's reports raced its load under Mono now and then
                for (int i = 0; i < 40; i++) ClickMenu(_form, "m_SynchronizeToolStripMenuItem");
            });
            // One synchronize above plus the 40 repeats.
            Assert.Equal(Enumerable.Repeat("Synchronize:Read", 41), m_Answered);
        }

        [Fact]
        public void BitBox_WriteSendsTheToggledBit_ReadShowsTheDevice()
        {
            RunProgram(_form =>
            {
                Register control = ParseRegisterExpression("TOP.CONTROL", null);
                Connect();
                // Cleared first, so after Write only the toggled Enable bit, 0x01, is set.
                WriteDev(control, 0x00);
                BitControlIBitContained enable = Find<BitControlIBitContained>(_form).Single(_control => _control.Name == "Enable");
                Control box = enable;
                while (!(box is BitBox)) box = box.Parent;
                void Click(string text) => Find<Button>(box).Single(_button => _button.Text == text).PerformClick();
                void Toggle() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<CheckBox>(enable).Single(), new object[] { EventArgs.Empty });

                Toggle();
                Click("Write");
                Assert.Equal(0x01, ReadDev(control));
                // Toggled back to 0 locally, so Read has to bring the device's 1 back.
                Toggle();
                Click("Read");
                Application.DoEvents();
                Assert.Equal(1, enable.IntValue);
            });
            Assert.Empty(m_Answered);
        }

        /// <summary>
        /// A window message as Windows or the window manager sends it, e.g. the system menu's items
        /// (Mono has no system menu).
        /// </summary>
        static void Send(Form form, int message, int wParam = 0) => typeof(Form).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { Message.Create(form.Handle, message, (IntPtr)wParam, IntPtr.Zero) });
        /// <summary>
        /// 0x0112 is WM_SYSCOMMAND. Ids 1, 2 and 3 are the program's own items: the shortcut bar,
        /// the job manager and the information box.
        /// </summary>
        static void SysMenu(MainForm form, int id) => Send(form, 0x0112, id);

        [Fact]
        public void MenuShortcuts_FromTheSystemMenu_LogButtonsShowTheModulesTraffic_SaveWritesIt_ResetClearsIt()
        {
            var options = UserConfigs.Current.ProgramOpts;
            // Both options start off, so that turning them on is observed.
            options.ShowMenuShortcuts = options.UseCmodCommLogger = false;
            string logPath = null;
            RunProgram(_form =>
            {
                var bar = Find<MenuShortcut>(_form).Single();
                Button Shortcut(string text) => Find<Button>(bar).Single(_button => _button.Text == text);

                SysMenu(_form, 1);
                Assert.True(bar.Visible && options.ShowMenuShortcuts);
                Shortcut("Enable Log").PerformClick();
                Shortcut("Show Log").PerformClick();
                var log = Application.OpenForms.OfType<CmodCommLogForm>().Single();
                Assert.True(log.Visible && Cmod.LogEnabled);
                Assert.Equal("Hide Log", Shortcut("Hide Log").Text);

                Connect();
                WriteDev(ParseRegisterExpression("TOP.CONTROL", null), 0x07);
                // held while a poller keeps the module's QoS, until the disconnect stops it
                Cmod.ConnClose();
                Application.DoEvents();
                var text = Find<RichTextBox>(log).Single();
                // TOP at 0x90, CONTROL's address byte 0x05, then the value 0x07.
                Assert.Contains("I2C WR 0x90: 0x05 0x07", text.Lines);

                Find<Button>(log).Single(_button => _button.Text == "Save").PerformClick();
                // The path is read after Save, which is where the log went.
                logPath = options.CmodCommLogAbsolutePath;
                Assert.Contains("I2C WR 0x90: 0x05 0x07", System.IO.File.ReadAllText(logPath));
                // the next run's log window goes on in the saved file
                using (var next = new CmodCommLogForm())
                {
                    next.Show();
                    Assert.Contains("I2C WR 0x90: 0x05 0x07", Find<RichTextBox>(next).Single().Lines);
                }
                Find<Button>(log).Single(_button => _button.Text == "Reset").PerformClick();
                // Reset deletes the saved file as well as clearing the window.
                Assert.False(System.IO.File.Exists(logPath));
                Assert.Equal("", text.Text);

                Shortcut("Disable Log").PerformClick();
                Assert.False(log.Visible || Cmod.LogEnabled);
                SysMenu(_form, 1);
                Assert.False(bar.Visible || options.ShowMenuShortcuts);
            });
            // Otherwise later runs' log windows would load this file.
            options.CmodCommLogPath = null;
            Assert.Empty(m_Answered);
        }

        [Fact]
        public void SystemMenu_JobManagerListsAndKillsTheAutoRead_InformationShowsTheDataFile()
        {
            string info = null;
            // The box's text is captured before it is answered. The Information box ends up
            // answered with OK, as it shows no Yes.
            m_Answer = _dialog =>
            {
                if (_dialog is InfoForm) info = Find<RichTextBox>(_dialog).Single().Text;
                return "Yes";
            };
            RunProgram(_form =>
            {
                Connect();
                Find<Button>(_form).First(_button => _button.Text == "Start Auto-Read").PerformClick();
                SysMenu(_form, 2);
                var jobs = Application.OpenForms.OfType<JobManagerForm>().Single();
                var list = Find<ListView>(jobs).Single();
                Application.DoEvents();
                // The second column holds the job's name. After the kill, the lookup finds none
                // and yields null.
                ListViewItem AutoRead() => list.Items.Cast<ListViewItem>().SingleOrDefault(_item => _item.SubItems[1].Text == "Auto-Read Control");
                Assert.True(Find<CheckBox>(jobs).Single().Checked);

                AutoRead().Selected = true;
                Find<Button>(jobs).Single(_button => _button.Text == "Kill").PerformClick();
                Application.DoEvents();
                Assert.Null(AutoRead());

                SysMenu(_form, 3);
            });
            Assert.Equal(new[] { "Kill Jobs:Yes", "Information:OK" }, m_Answered);
            Assert.Contains("Data Version", info);
            Assert.Contains(UserConfigs.Current.ProgramOpts.DataFilePath, info);
        }

        [Fact]
        public void ToolWindow_ClosedByTheWindowManager_GivesTheMainWindowBack_AndOpensAgain()
        {
            int closed = 0;
            m_Answer = _dialog =>
            {
                // A tool window gets WM_CLOSE instead of a button click, and each one is counted.
                if (!(_dialog is ExtServerWin)) return "OK";
                closed++;
                // the window manager's close (WM_CLOSE)
                Send(_dialog, 0x0010);
                return "OK";
            };
            RunProgram(_form =>
            {
                var tools = (ToolStripMenuItem)typeof(MainForm).GetField("m_ToolsToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
                ToolStripItem explorer = tools.DropDownItems.Cast<ToolStripItem>().Single(_item => _item.Text == "Register Explorer...");
                explorer.PerformClick();
                // The main window is enabled again once the tool window is closed.
                Assert.True(_form.Enabled);
                // Opening it a second time shows that the closed window can be opened again.
                explorer.PerformClick();
                Assert.Equal(2, closed);
            });
        }

        [Fact]
        public void SyncFTDIDev_ListsTheAdapterWithTheFirstAnsweringSlave_ItsPortConnects()
        {
            RunProgram(_form =>
            {
                Cmod.FTDIScan(CMOD.FTDIMPSSE);
                using (var sync = new SyncFTDIDevForm("FTDIMPSSE"))
                {
                    sync.Show(_form);
                    ListViewItem adapter = Find<ListView>(sync).Single().Items.Cast<ListViewItem>().Single();
                    // The columns are index, "A", the adapter's ports, and 0x90, the first slave
                    // that answered.
                    Assert.Equal(new[] { "0", "A", "COM1, COM2", "0x90" }, adapter.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(_item => _item.Text));

                    adapter.Checked = true;
                    Find<Button>(sync).Single(_button => _button.Text == "Connect").PerformClick();
                    // Connects on the port the form picked for the checked adapter.
                    Cmod.ConnOpen(CMOD.FTDIMPSSE, sync.FTDIPort);
                }
                Assert.True(Cmod.IsConnected);
            });
        }
    }
}
