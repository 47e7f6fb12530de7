// Tests of the Python script panels (Run Script, Batch Commands, WP12 demo) created
// by ExtensionManager and hosted in a window as the program does, on the sample data file and the
// command module stand-in (TOP at 8-bit 0x90: CONTROL 0x05), and of the engine's error rule.
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions;
using TelneVo.Library;
using TelneVo.Scripting;
using TelneVo.Setup;
using Xunit;

namespace TelneVo.Tests
{
    /// <summary>
    /// Same collection as ExtensionTests, so tests of the two classes never use CmodComm.Current at
    /// the same time.
    /// </summary>
    [Collection("CmodComm")]
    public class ScriptingTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;

        class Host : ExtServerForm { }

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own host window, which
        /// Dispose removes.
        /// </summary>
        readonly Host m_Host = new Host();

        public ScriptingTests()
        {
            ProgramData data = AppData.ProgramData;
            using (var loader = new DataLoad())
            {
                loader.OpenDataFile(DataFileDescriptor.MatchType(AppData.UserConfigs.ProgramOpts.DataFileType), AppData.UserConfigs.ProgramOpts.DataFilePath);
                data.Initialize(loader.HeaderTable);
                data.Device.AddSlaves(loader.CreateSlaves(data.Header.SlaveDescriptions).Take(2));
                foreach (ProgramData.Slave slave in data.Device.Slaves)
                {
                    loader.ImportRegisters(slave);
                    loader.ImportRegisterDescriptions(slave);
                }
                data.ImportBatchCmd(loader.BatchCmdTables);
            }
            var wp12 = new DataTable("@WP12_DEMO");
            wp12.Columns.Add("KEY");
            wp12.Columns.Add("VALUE");
            wp12.Rows.Add("NAME", "WP12 Demo");
            wp12.Rows.Add("VERSION", "WP12");
            data.ImportExtUIData(new[] { wp12 });
            if (!Cmod.IsConnected) { Cmod.FTDIScan(CMOD.FTDIMPSSE); Cmod.ConnOpen(CMOD.FTDIMPSSE, 0); }
        }

        /// <summary>
        /// Clients are reset while the host still exists, then the host is disposed, and only then
        /// is the connection closed.
        /// </summary>
        public void Dispose()
        {
            m_Host.ResetClients();
            m_Host.Dispose();
            Cmod.ConnClose();
        }

        /// <summary>
        /// The client is added to the host and to its controls, then attached and made ready before
        /// the window is shown.
        /// </summary>
        ExtClient Open(string id)
        {
            ExtClient client = ExtensionManager.CreateClient(id);
            client.Dock = DockStyle.Fill;
            m_Host.AddClients(client);
            m_Host.Controls.Add(client);
            m_Host.AttachClients();
            m_Host.GetReadyClients();
            m_Host.Show();
            return client;
        }

        /// <summary>
        /// Reads a private instance field by name; if the name is not found, GetField returns null
        /// and the call throws a NullReferenceException.
        /// </summary>
        static object Field(object owner, string name) => owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Joins every buffered output piece of the client into one string.
        /// </summary>
        static string Out(ExtClient client) => string.Concat(((StdIOBuffer)Field(client, "m_StdIOBuffer")).Out);

        /// <summary>
        /// Puts the code in the editor and clicks the execution box's Execute button.
        /// </summary>
        static string Execute(ExtClient client, string code)
        {
            ((Control)Field(client, "m_EditorTextBoxCode")).Text = code;
            ((Button)Field(Field(client, "m_EditorExecutionBox"), "m_ButtonExecute")).PerformClick();
            // DoEvents processes pending window messages from the click before the output is read.
            Application.DoEvents();
            return Out(client);
        }

        /// <summary>
        /// Reads one byte of any TOP register straight from the device at 8-bit address 0x90.
        /// </summary>
        static byte Dev(int register) => Cmod.I2CReadBytes(0x90, new byte[] { (byte)register }, 1)[0];

        [Theory]
        [InlineData("RUNSCRIPT2")]
        [InlineData("WP12_DEMO")]
        public void EditorScript_PrintsToTheOutputBox(string id)
        {
            ExtClient client = Open(id);

            // range(4) sums 0 + 1 + 2 + 3 = 6, so the script prints "total 6".
            string output = Execute(client, "total = 0\nfor i in range(4):\n    total += i\nprint('total', total)\n");

            Assert.Contains("total 6\n", output);
            // The same text must also reach the text box of the stdout box, not only the buffer.
            Assert.Contains("total 6", ((Control)Field(Field(client, "m_EditorStdOutBox"), "m_TextBox")).Text);
        }

        [Theory]
        [InlineData("RUNSCRIPT2")]
        [InlineData("WP12_DEMO")]
        public void UserScript_KeepsItsTextAndBaselineAcrossBatchCommands(string id)
        {
            ExtClient client = Open(id);
            var editor = (Control)Field(client, "m_EditorTextBoxCode");
            var scripts = (ComboBox)Field(Field(client, "m_FileBox"), "m_ComboBoxBatchCmds");

            editor.Text = "print('mine')";
            scripts.SelectedIndex = 1;
            // The sample has one batch command; a switch to another runs the same handler again.
            client.GetType().GetMethod("handleFileBoxCurrentScriptChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, null);
            scripts.SelectedIndex = 0;

            // The user's text is still in the editor after switching away and back.
            Assert.Equal("print('mine')", editor.Text);
            // The edit is no clean baseline, so Open still asks before it is lost.
            Assert.Null(Field(client, "m_UserScriptSourceHashCode"));
        }

        [Fact]
        public void RunScript_ScriptReadsAndWritesTheDeviceThroughAppData()
        {
            // 0x04 gives EN 0 and MODE 2; the script reads 4 and writes 4 | 0x0B = 0x0F.
            Cmod.I2CWriteBytes(0x90, new byte[] { 0x05, 0x04 });
            ExtClient client = Open("RUNSCRIPT2");

            string output = Execute(client,
                "from TelneVo.Setup import AppData\n" +
                "reg = AppData.ProgramData.Device.Slave('TOP')['CONTROL']\n" +
                "reg.ReadDev()\n" +
                "print('read', reg.IntValue)\n" +
                "reg.WriteDev(reg.IntValue | 0x0B)\n");

            Assert.Contains("read 4\n", output);
            Assert.Equal(0x0F, Dev(0x05));
        }

        [Fact]
        public void RunScript_ConsoleExpressionValueComesBack_AndHistoryRecallsIt()
        {
            ExtClient client = Open("RUNSCRIPT2");
            object input = Field(client, "m_ConsoleInput");
            ((TelneVo.Library.GUI.ToggleButton)Field(input, "m_ToggleButtonCodeKind")).Checked = true;
            var textBox = (TextBox)Field(input, "m_TextBox");
            MethodInfo keyUp = input.GetType().GetMethod("TextBox_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance);

            textBox.Text = "6 * 7";
            // Enter runs "6 * 7"; Alt+Up then recalls the last entry from history into the text
            // box.
            keyUp.Invoke(input, new object[] { textBox, new KeyEventArgs(Keys.Enter) });
            keyUp.Invoke(input, new object[] { textBox, new KeyEventArgs(Keys.Up | Keys.Alt) });

            // The output ends with the echoed input after ">>> " and its value 42, each followed
            // by Environment.NewLine.
            Assert.EndsWith(">>> 6 * 7" + Environment.NewLine + "42" + Environment.NewLine, Out(client));
            Assert.Equal("6 * 7", textBox.Text);
        }

        [Fact]
        public void BatchCommands_RunsTheSamplesPublicCommand()
        {
            ExtClient client = Open("BATCHCMDS2");
            var combo = (ComboBox)Field(client, "m_ComboBoxBatchCmd");
            // The first batch command shown is the sample's "Hello".
            Assert.Equal("Hello", ((BatchCmd)combo.SelectedItem).Name);

            ((Button)Field(client, "m_ButtonExecute")).PerformClick();
            Application.DoEvents();

            string output = ((TextBox)Field(client, "m_TextBoxOutput")).Text;
            // This output uses "\r\n" line ends, while the console output above uses
            // Environment.NewLine.
            Assert.StartsWith("Executing \"Hello\" ...\r\n", output);
            Assert.EndsWith("\"Hello\" completed\r\n", output);
        }

        [Fact]
        public void PythonError_BecomesRuntimeExceptionWithItsLine()
        {
            var engine = new ScriptEngine();

            var error = Assert.Throws<ScriptEngine.RuntimeException>(() =>
                engine.Execute("def f(a):\n    return a / 0\n\nf(1)\n", ScriptEngine.SourceCodeKind.Statements));

            Assert.Equal("ZeroDivisionError", error.Name);
            Assert.Equal(new[] { "f", "<module>" }, error.StackFrames.Select(_frame => _frame.MethodName));
            Assert.Equal(new[] { 2, 4 }, error.StackFrames.Select(_frame => _frame.FileLineNumber));
        }
    }
}
