// Tests of the main window's admin tools, data conversion, release tool, CUS script editor and
// update forms (TelneVo, TelneVo.Release): the program run as Program.Main starts it on the sample data, or the
// form opened alone; a timer answers the dialogs as a user would (file dialogs get the next path
// of m_Paths, the key dialog m_Key). The update forms talk to the command module stand-in, whose
// device at 8-bit 0x4A (the UIC) and 0x4C (the dongle's target) keeps what is written.
// On a release command line Program.Main runs the release tool instead.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Forms;
using TelneVo.Release;
using TelneVo.Setup;
using TelneVo.User;
using Xunit;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another, so this class and CmodCommTests
    /// never use CmodComm.Current or the module's settings file at the same time.
    /// </summary>
    [Collection("CmodComm")]
    public class AdminToolsTests : IDisposable
    {
        /// <summary>
        /// One connection object is shared by the whole process, so Dispose closes it after each
        /// test and the next test starts disconnected.
        /// </summary>
        static CmodComm Cmod => CmodComm.Current;
        const int UIC = 0x4A;
        const int Target = 0x4C;

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, which
        /// Dispose removes with everything in it.
        /// </summary>
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "TelneVoAdminTests_" + Guid.NewGuid().ToString("N"));
        readonly StandInSettingsFile m_Cfg = new StandInSettingsFile();
        /// <summary>
        /// Paths are handed to file dialogs in the order the dialogs open, so a test must enqueue
        /// one path per dialog; an empty queue makes Dequeue throw inside the timer.
        /// </summary>
        readonly Queue<string> m_Paths = new Queue<string>();
        /// <summary>
        /// Each answered dialog is recorded as its caption, a colon and the clicked button's text,
        /// e.g. "Convert Data:OK"; tests compare these to check which boxes came up.
        /// </summary>
        readonly List<string> m_Answered = new List<string>();
        /// <summary>
        /// The click is posted, so a clicked dialog may still be open on the next tick; this set
        /// keeps it from being answered twice.
        /// </summary>
        readonly HashSet<Form> m_Handled = new HashSet<Form>();
        /// <summary>
        /// Typed into every CryptionKeyForm, so an encryption and a decryption in one test use the
        /// same key.
        /// </summary>
        string m_Key = "key";
        /// <summary>
        /// Gives each dialog a button text that is tried before OK, Open and Save; the default adds
        /// nothing. A test can replace it to read a dialog's contents, as the GUID test does.
        /// </summary>
        Func<Form, string> m_Answer = _dialog => "OK";

        public AdminToolsTests()
        {
            Directory.CreateDirectory(m_Dir);
            // Mono's file dialog opens in the folder it last used, or the desktop once that is gone.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        /// <summary>
        /// The connection is closed first, then the settings file is restored, then the test folder
        /// is removed.
        /// </summary>
        public void Dispose()
        {
            Cmod.ConnClose();
            m_Cfg.Dispose();
            Directory.Delete(m_Dir, true);
        }

        string In(string name) => Path.Combine(m_Dir, name);

        /// <summary>
        /// Yields every control below the given one at any depth, each parent before its children;
        /// the root itself is not included.
        /// </summary>
        static IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(_child => new[] { _child }.Concat(All(_child)));

        /// <summary>
        /// Searches child controls recursively by Name; Single throws when no control or more than
        /// one has the name, so a renamed control makes the test fail at once.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Reads a private ToolStripItem field of the main window by its field name and clicks it
        /// as the menu would; a wrong name leaves GetField null and throws NullReferenceException.
        /// </summary>
        static void Click(MainForm form, string item) =>
            ((ToolStripItem)typeof(MainForm).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();

        /// <summary>
        /// Builds a table of string columns from '|'-separated text; Table("T", "KEY|VALUE",
        /// "PRODUCT|MAX1") gives one row with KEY "PRODUCT" and VALUE "MAX1".
        /// </summary>
        static DataTable Table(string name, string columns, params string[] rows)
        {
            var table = new DataTable(name);
            foreach (var column in columns.Split('|')) table.Columns.Add(column);
            foreach (var row in rows) table.Rows.Add(row.Split('|'));
            return table;
        }

        /// <summary>
        /// Answers every modal dialog once: the key, the next path into a file dialog's name box,
        /// then the button m_Answer names or OK, Open, Save; the click is posted, so a box it
        /// raises is answered too.
        /// </summary>
        Timer Answering()
        {
            // A WinForms timer ticks on the UI thread's message loop, so it runs even while a
            // modal dialog's own loop blocks the code that opened it.
            var answerer = new Timer { Interval = 50 };
            answerer.Tick += (_sender, _e) =>
            {
                // ToArray copies the list first, because a click can close forms and change
                // Application.OpenForms during the loop; only visible modal forms not yet handled
                // are considered.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(_form => _form.Visible && _form.Modal && !m_Handled.Contains(_form)).ToArray())
                {
                    // The array's order is the preference: a button with m_Answer's text beats OK,
                    // OK beats Open, Open beats Save; a dialog with none of them is left for a
                    // later tick.
                    string[] texts = { m_Answer(dialog), "OK", "Open", "Save" };
                    Button button = All(dialog).OfType<Button>().Where(_button => _button.Visible && _button.Enabled && texts.Contains(_button.Text)).OrderBy(_button => Array.IndexOf(texts, _button.Text)).FirstOrDefault();
                    if (button == null) continue;
                    // The key and the path are filled in only after a button was found, so a
                    // dialog that is not ready yet is left untouched and keeps its path for later.
                    if (dialog is CryptionKeyForm) Find<TextBox>(dialog, "m_TextBoxKey").Text = m_Key;
                    // The file-name box is the first control whose exact type is ComboBox with
                    // DropDown style; the exact type test skips derived combo boxes.
                    ComboBox fileName = All(dialog).OfType<ComboBox>().FirstOrDefault(_box => _box.GetType() == typeof(ComboBox) && _box.DropDownStyle == ComboBoxStyle.DropDown);
                    if (fileName != null) fileName.Text = m_Paths.Dequeue();
                    m_Answered.Add(dialog.Text + ":" + button.Text);
                    m_Handled.Add(dialog);
                    // Posting the click with BeginInvoke lets this tick return first, so a message
                    // box that the click opens runs its own loop while the timer can still tick
                    // and answer it.
                    dialog.BeginInvoke((Action)button.PerformClick);
                }
            };
            answerer.Start();
            return answerer;
        }

        /// <summary>
        /// Runs Program.Main and, once the main window is up, the steps; then closes the window.
        /// </summary>
        void RunProgram(Action<MainForm> steps)
        {
            // This stays in place unless the steps run, so the test still fails when Program.Main
            // ends without ever showing a main window.
            Exception failure = new Exception("The main window did not open.");
            using (Answering())
            using (var stepper = new Timer { Interval = 50 })
            {
                stepper.Tick += (_sender, _e) =>
                {
                    // Waits for a single visible main window with no splash screen left; until
                    // then the tick returns and the check is retried 50 ms later.
                    MainForm form = Application.OpenForms.OfType<MainForm>().SingleOrDefault();
                    if (form == null || !form.Visible || Application.OpenForms.OfType<SplashScreenForm>().Any()) return;
                    // Stopping first keeps a later tick from starting the steps again while they
                    // open modal dialogs and pump messages.
                    stepper.Stop();
                    // Closing the main window ends the program's message loop, which lets
                    // ExecuteAssembly below return; any failure is kept and thrown after the
                    // program is gone.
                    try { steps(form); failure = null; } catch (Exception exc) { failure = exc; } finally { form.Close(); }
                };
                stepper.Start();
                // Runs the program's entry point on this thread and returns only when the program
                // ends; both timers tick inside its message loop.
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(MainForm).Assembly.Location);
            }
            // windows the program leaves hidden (e.g. the module log) would otherwise take later tests' messages
            foreach (Form left in Application.OpenForms.Cast<Form>().ToArray()) left.Dispose();
            // Capture and Throw rethrow the steps' own exception with its original stack trace
            // instead of wrapping it.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        [Fact]
        public void CompressThenDecompress_GivesTheFileBack()
        {
            // 3000 bytes that repeat 0 to 9 over and over, so a working compressor must make a.z
            // smaller, as the assertion below requires.
            byte[] bytes = Enumerable.Range(0, 3000).Select(_i => (byte)(_i % 10)).ToArray();
            File.WriteAllBytes(In("a.bin"), bytes);
            // The four paths in dialog order: the source and target of the compression, then the
            // source and target of the decompression.
            foreach (var name in new[] { "a.bin", "a.z", "a.z", "b.bin" }) m_Paths.Enqueue(In(name));

            RunProgram(_form => { Click(_form, "m_CompressToolStripMenuItem"); Click(_form, "m_DecompressToolStripMenuItem"); });

            Assert.True(new FileInfo(In("a.z")).Length < bytes.Length);
            Assert.Equal(bytes, File.ReadAllBytes(In("b.bin")));
        }

        [Fact]
        public void EncryptThenDecrypt_WithTheSameKey_GivesTheFileBack()
        {
            File.WriteAllText(In("a.txt"), "register map");
            foreach (var name in new[] { "a.txt", "a.enc", "a.enc", "b.txt" }) m_Paths.Enqueue(In(name));

            RunProgram(_form => { Click(_form, "m_EncryptToolStripMenuItem"); Click(_form, "m_DecryptToolStripMenuItem"); });

            Assert.DoesNotContain("register map", File.ReadAllText(In("a.enc")));
            Assert.Equal("register map", File.ReadAllText(In("b.txt")));
            // Entries that mention "File" are dropped, so only the key prompts and result boxes
            // are compared; a key prompt comes before each operation's OK box.
            Assert.Equal(new[] { "Encryption Key:OK", "Encrypt:OK", "Encryption Key:OK", "Decrypt:OK" }, m_Answered.Where(_answer => !_answer.Contains("File")));
        }

        [Fact]
        public void GenerateGUID_ShowsTheMD5OfTheProductPhraseAsAGUID()
        {
            string product = null;
            string[] shown = null;
            // Keeps the text of every text box in the dialog and returns "Close", so that button
            // is chosen over OK.
            m_Answer = _dialog => { shown = All(_dialog).OfType<TextBox>().Select(_box => _box.Text).ToArray(); return "Close"; };

            RunProgram(_form => { product = AppData.ProgramData.Header.MaximProductName; Click(_form, "m_GenerateGUIDToolStripMenuItem"); });

            // The expected GUID is built from the MD5 of the ASCII phrase around the product name;
            // its 32 hex digits stay in hash order and are grouped 8-4-4-4-12 below, whereas a
            // Guid built from the hash bytes would reorder the first three groups.
            string hex = string.Concat(MD5.Create().ComputeHash(Encoding.ASCII.GetBytes("Welrevex Integrated " + product + " Evaluation Kit GUI")).Select(_b => _b.ToString("X2")));
            Assert.Contains(product, shown);
            Assert.Contains(string.Join("-", hex.Substring(0, 8), hex.Substring(8, 4), hex.Substring(12, 4), hex.Substring(16, 4), hex.Substring(20)), shown);
        }

        [Fact]
        public void CPPCode_OnceTheRegistersAreLoaded_DefinesEachBlocksRegistersAndBits()
        {
            string code = null;
            RunProgram(_form =>
            {
                // The item is already enabled with the sample data loaded; that data is then
                // replaced with a single slave, so the generated code is short enough to compare
                // line by line.
                Assert.True(((ToolStripItem)typeof(MainForm).GetField("m_CPPCodeToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form)).Enabled);
                ProgramData data = ProgramData.Current;
                // The header names one slave, CHG, at 0x90; below, its register CTRL at 0x10 in
                // block Main gets bits 7:4 named MODE and bit 0 named EN.
                data.Initialize(Table("HEADER", "KEY|VALUE", "PRODUCT|MAX1", "SLAVE|NAME=CHG, ADDRESS=0x90"));
                data.Device.AddSlaves(data.Header.SlaveDescriptions.Select(Importing.CreateSlave));
                Importing.ImportRegisters(data.Device.Slave("CHG"), Table("REGS", "ADDRESS|NAME|BLOCK", "0x10|CTRL|Main"));
                Importing.ImportRegisterDescriptions(data.Device.Slave("CHG"), Table("BITS", "REGISTER|BITS|NAME", "CTRL|7:4|MODE", "CTRL|0|EN"));

                Click(_form, "m_CPPCodeToolStripMenuItem");
                code = All(Application.OpenForms.OfType<CPPCodeForm>().Single()).OfType<TextBox>().Single().Text;
            });

            // Names are padded to the longest one plus a space: CTRL_MODE has 9 characters, so
            // CTRL gets 6 spaces and CTRL_EN gets 3, and every value starts in column 11; BIT is
            // padded to the width of BITS. Empty lines are dropped before the comparison.
            Assert.Equal(new[] { "/* CHG/Main registers */", "#define CTRL      0x10", "#define CTRL_MODE BITS(7,4)", "#define CTRL_EN   BIT (0)" },
                code.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void PEKind_ListsTheProgramAsILOnly_AndModulesMadeAtRunTime()
        {
            // Defined before the program starts, so this AppDomain has a module made at run time
            // for the PE kind list to show.
            AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("MadeAtRunTime"), AssemblyBuilderAccess.Run).DefineDynamicModule("MadeAtRunTime");
            ListViewItem[] items = null;
            RunProgram(_form =>
            {
                Click(_form, "m_PEKindToolStripMenuItem");
                items = All(Application.OpenForms.OfType<PEKindForm>().Single()).OfType<ListView>().Single().Items.Cast<ListViewItem>().ToArray();
            });

            // The third column of the program's row holds its PE kind.
            Assert.Equal("ILOnly", items.Single(_item => _item.Text == "TelneVo").SubItems[2].Text);
            Assert.Contains(items, _item => _item.Text == "MadeAtRunTime");
        }

        [Fact]
        public void ConvertData_ReleasesTheDataFileAsEncZip2_ThatLoadsBack()
        {
            string[] expected = null;
            RunProgram(_form =>
            {
                // Read from the sample data before the conversion, in order, to compare with what
                // loads back from the released file.
                expected = AppData.ProgramData.Device.Slaves.Registers().Select(_register => _register.FullID).ToArray();
                Click(_form, "m_ConvertDataToolStripMenuItem");
                Form convert = Application.OpenForms.OfType<ConvertDataForm>().Single();
                Find<Control>(convert, "m_PathTextBoxOutputDirectory").Text = m_Dir;
                Find<Button>(convert, "m_ButtonConvert").PerformClick();
            });

            // Single fails if the conversion wrote no .DAT file, or more than one, anywhere under
            // the test folder.
            string released = Directory.GetFiles(m_Dir, "*.DAT", SearchOption.AllDirectories).Single();
            ProgramData data = ProgramData.Current;
            using (var loader = new DataLoad())
            {
                // The released file is opened as EncZip2 and loaded in the same steps the program
                // uses: the header table, then slaves from its descriptions, then each slave's
                // registers.
                loader.OpenDataFile(DataFileDescriptor.EncZip2, released);
                data.Initialize(loader.HeaderTable);
                data.Device.AddSlaves(loader.CreateSlaves(data.Header.SlaveDescriptions));
                foreach (Slave slave in data.Device.Slaves) loader.ImportRegisters(slave);
            }
            Assert.Equal(expected, data.Device.Slaves.Registers().Select(_register => _register.FullID));
            // Only the conversion's result box came up; no file dialog was needed because the
            // output folder was typed into the form.
            Assert.Equal(new[] { "Convert Data:OK" }, m_Answered);
        }

        [Fact]
        public void PublishAs_ReleasesAndPublishesTheDataExeEmptyKeyAndSetupScript()
        {
            string name = null, exe = typeof(MainForm).Assembly.Location;
            RunProgram(_form =>
            {
                name = AppData.ProgramData.Header.ReleaseFileName;
                // Release and publishing both target the test folder and CreateProductDirectory is
                // off, so the files asserted below sit directly in that folder.
                using (var release = new ReleaseForm { AutoClose = false, IgnoringDep = true, CreateProductDirectory = false, Config = "RELEASE",
                    MainAssemblySourceFilePath = exe, DataSourceFiles = new[] { AppData.UserConfigs.ProgramOpts.DataAbsolutePath },
                    ReleaseTargetDirectory = m_Dir, PublishingTargetDirectory = m_Dir })
                    release.ShowDialog(_form);
            });

            Assert.Equal(File.ReadAllBytes(exe), File.ReadAllBytes(In(name + ".EXE")));
            Assert.Empty(File.ReadAllBytes(In(name + ".KEY")));
            // MatchFileHeader identifies the format from the file's header, and Same checks that
            // it returns the EncZip2 descriptor object itself.
            Assert.Same(DataFileDescriptor.EncZip2, DataFileDescriptor.MatchFileHeader(In(name + ".DAT")));
            Assert.Contains("Source: \"{#SrcDir}\\" + name + ".EXE\"", File.ReadAllText(In("SETUP.ISS")));
            Assert.True(File.Exists(In("LICENSE.TXT")) && File.Exists(In("SETUPWIZ.BMP")) && File.Exists(In("SETUPWIZ_SMALL.BMP")));
        }

        [Fact]
        public void ReleaseConfigOnTheCommandLine_ReleasesAndPublishesTheProgram_ThenEnds()
        {
            // The parsed values are process-wide, so the finally below clears them and reparses
            // the test process's own arguments for the tests that follow; Skip(1) drops the
            // program path.
            var exec = AppData.UserConfigs.ExecParams;
            exec.Parse(new[] { "CONFIG=RELEASE", "DATASOURCEFILE=" + ProgramOptsSection.DefaultDataFilePath, "RELEASETARGETDIRECTORY=" + In("rel"),
                "PUBLISHINGTARGETDIRECTORY=" + In("pub"), "IGNOREDEP=TRUE" });
            bool ended = true;
            using (var limit = new Timer { Interval = 60000 })
            {
                // After 60 s the program counts as hung: ended is cleared and every open form is
                // closed so that ExecuteAssembly can return.
                limit.Tick += (_sender, _e) => { limit.Stop(); ended = false; foreach (Form left in Application.OpenForms.Cast<Form>().ToArray()) left.Close(); };
                limit.Start();
                // With CONFIG=RELEASE, Main runs the release tool and returns on its own without
                // opening a main window.
                try { AppDomain.CurrentDomain.ExecuteAssembly(typeof(MainForm).Assembly.Location); }
                finally { exec.Clear(); exec.Parse(Environment.GetCommandLineArgs().Skip(1)); }
            }

            Assert.True(ended, "The release tool did not end by itself.");
            // The release folder gets only the data file and an empty key file; the program itself
            // appears only in the publishing folder.
            Assert.Equal(new[] { "DalriRio.KEY", "SAMPLE.DAT" }, Directory.GetFiles(In("rel")).Select(Path.GetFileName).OrderBy(_name => _name));
            Assert.Empty(File.ReadAllBytes(In("rel/DalriRio.KEY")));
            // The published program sits in a folder below pub whose name the test does not fix,
            // so it is found by searching, and its name is reused for the files beside it.
            string exe = Directory.GetFiles(In("pub"), "*.EXE", SearchOption.AllDirectories).Single(), name = Path.GetFileNameWithoutExtension(exe);
            Assert.Equal(File.ReadAllBytes(typeof(MainForm).Assembly.Location), File.ReadAllBytes(exe));
            Assert.Equal(new[] { "LICENSE.TXT", name + ".DAT", name + ".EXE", name + ".KEY", "SETUP.ISS", "SETUPWIZ.BMP", "SETUPWIZ_SMALL.BMP" }.OrderBy(_name => _name),
                Directory.GetFiles(Path.GetDirectoryName(exe)).Select(Path.GetFileName).OrderBy(_name => _name));
            Assert.Empty(File.ReadAllBytes(Path.ChangeExtension(exe, ".KEY")));
        }

        /// <summary>
        /// Converts the script in CUS Script Gen opened alone; the message box's text, and the grid's words.
        /// </summary>
        static string ConvertScript(string script, out string[] words)
        {
            // Disposing the form at the end of the using closes it, so each call starts from a
            // new, empty table.
            using (var table = new ActionTable())
            {
                table.Show();
                // The script is set on the form's only code editor, as if it had been typed.
                All(table).OfType<FastColoredTextBox>().Single().Text = script;

                Find<Button>(table, "button_convert").PerformClick();

                // Takes the first cell of each data row and skips the grid's new-row placeholder;
                // the array is empty when the conversion filled no rows.
                words = Find<DataGridView>(table, "dgv_Data").Rows.Cast<DataGridViewRow>().Where(_row => !_row.IsNewRow).Select(_row => (string)_row.Cells[0].Value).ToArray();
                return Find<RichTextBox>(table, "richTextBox_Message").Text;
            }
        }

        [Fact]
        public void CUSScriptGen_ConvertsAScriptToTheEventTableAndItsWords()
        {
            ConvertScript(".event DET_SDP\n\tgpio_write(2, 1)\n\ti2c_write8(0, 0x16, 0x85)\n.end\n", out string[] words);

            // Index 19 and the words from index 96 on are the parts this script changes; the
            // event's words end with 0x0000.
            Assert.Equal("0x0060", words[19]);
            Assert.Equal(new[] { "0x1021", "0x0116", "0x8500", "0x0000" }, words.Skip(96));
        }

        [Fact]
        public void CUSScriptGen_ReportsAnErrorAtItsOwnLine()
        {
            string message = ConvertScript(".event DET_SDP\n\tgpio_write(2)\n.end\n", out _);

            Assert.Contains("Error: Line[2]  Mismatch between cmd and encode cmd", message);
            // An event directive with no name is reported at its line.
            Assert.Contains("Error: Line[1]  Unknown Custmoization Event.", ConvertScript(".event\n.end\n", out _));
        }

        [Fact]
        public void CUSScriptGen_ResolvesALabelOnTheEventsFirstLineToOffset0_AndAForwardGotoToItsLabel()
        {
            // top is at offset 0 because no command comes before it. done follows gpio_write (one
            // word, 0x1021), goto (two words, 0x3000 0x0064) and gpio_write (one word, 0x1020), so
            // its offset is 4; the goto's 0x0064 equals 96 + 4.
            string message = ConvertScript(".event DET_SDP\n.label top\n\tgpio_write(2, 1)\n\tgoto(done)\n\tgpio_write(2, 0)\n.label done\n.end\n", out string[] words);

            Assert.Contains("top : 0\n", message);
            Assert.Contains("done : 4\n", message);
            Assert.Equal(new[] { "0x1021", "0x3000", "0x0064", "0x1020", "0x0000" }, words.Skip(96));
        }

        [Fact]
        public void CUSScriptGen_RefusesABackwardGoto_AtItsLine()
        {
            string message = ConvertScript(".event DET_SDP\n\tgpio_write(2, 1)\n.label again\n\tgpio_write(2, 0)\n\tgoto(again)\n.end\n", out string[] words);

            Assert.Contains("Error: Line[5]  BackWard Goto is No Allowed. in Action DET_SDP", message);
            // On an error the grid gets no rows at all, not even the words converted before the
            // error line.
            Assert.Empty(words);
        }

        /// <summary>
        /// Connects the stand-in with the UIC and the dongle's target answering, as the update forms need.
        /// </summary>
        void ConnectUIC()
        {
            // The entries are 7-bit addresses and the calls use 8-bit ones, twice as large: 0x25
            // answers at 0x4A (UIC) and 0x26 at 0x4C (Target).
            m_Cfg.Write("I2C = 0x48, 0x6C, 0x25, 0x26");
            Cmod.FTDIScan(CMOD.FTDIMPSSE);
            Cmod.ConnOpen(CMOD.FTDIMPSSE, 0);
        }

        /// <summary>
        /// Reads count bytes from consecutive registers, starting at the given register of the
        /// given 8-bit address.
        /// </summary>
        static byte[] Reg(int slave, byte register, int count) => Cmod.I2CReadBytes(slave, new[] { register }, count);

        /// <summary>
        /// Opens the file with the form's Open, runs its worker with Start to the end; the log.
        /// </summary>
        string RunUpdate(Form form, byte[] file)
        {
            File.WriteAllBytes(In("update.bin"), file);
            m_Paths.Enqueue(In("update.bin"));
            using (form)
            using (Answering())
            {
                form.Show();
                Find<Button>(form, "m_btn_open").PerformClick();
                Find<Button>(form, "m_btn_start").PerformClick();
                FieldInfo worker = form.GetType().GetField("m_ReadWorker", BindingFlags.NonPublic | BindingFlags.Instance);
                // Polls the worker field until it reads null or 60 s pass; DoEvents pumps messages
                // so the worker's calls back into the form and the answering timer keep running.
                // On a timeout the log is returned as it stands, and the test's log assertion then
                // fails.
                for (DateTime end = DateTime.Now.AddSeconds(60); worker.GetValue(form) != null && DateTime.Now < end; ) Application.DoEvents();
                return Find<TextBox>(form, "m_textbox_log").Text;
            }
        }

        [Fact]
        public void FirmwareUpdate_WritesTheRecords_ChecksTheStatusRegister_AndResets()
        {
            ConnectUIC();
            Cmod.I2CWriteBytes(UIC, new byte[] { 0x00, 0x22, 0x05 });   // firmware 0x22 version 5
            Cmod.I2CWriteBytes(UIC, new byte[] { 0x04, 0x80 });         // ready
            Cmod.I2CWriteBytes(UIC, new byte[] { 0x51, 0x12, 0x34 });   // status
            // An 8-byte header, 610 records of 3 + 33 bytes and a 6-byte trailer make 8 + 610 × 36
            // + 6 = 21974 bytes, the size also used by the verify-mismatch test and far from the
            // 1000 bytes of the wrong-size test.
            var image = new List<byte> { 0x58, 0x77, 0, 0, 1, 0, 0x22, 0x05 };
            // Record r carries bytes r to r + 32 cast to byte, so each record differs from the
            // others; the last one, r = 609, is what register 0x21 holds at the end.
            for (int record = 0; record < 610; record++)
                image.AddRange(new byte[] { 0x01, 0x22, 0x21 }.Concat(Enumerable.Range(record, 33).Select(_i => (byte)_i)));
            image.AddRange(new byte[] { 0x03, 0x04, 0, 0, 0x12, 0x34 });

            string log = RunUpdate(new FirmwareUpdateBC58Form(), image.ToArray());

            Assert.EndsWith("Completed.\r\n", log);
            // The values wrap at 256 just as the cast in the record loop does.
            Assert.Equal(Enumerable.Range(609, 33).Select(_i => (byte)_i), Reg(UIC, 0x21, 33));
            Assert.Equal(0x0F, Reg(UIC, 0x80, 1)[0]);
        }

        [Theory]
        [InlineData(typeof(FirmwareUpdateBC58Form), "Failed to update. (length)")]
        [InlineData(typeof(DGFirmwareUpdateForm), "Failed to update. (length??)")]
        public void FirmwareUpdate_OfAWrongImageSize_FailsBeforeWriting(Type form, string message)
        {
            ConnectUIC();
            // Register 0x21 is preset and checked afterwards, so any write to it would show.
            Cmod.I2CWriteBytes(UIC, new byte[] { 0x21, 0x00 });

            string log = RunUpdate((Form)Activator.CreateInstance(form), new byte[1000]);

            Assert.EndsWith(message + "\r\n", log);
            Assert.Equal(0x00, Reg(UIC, 0x21, 1)[0]);
        }

        /// <summary>
        /// The dongle ready, its ID read naming the target (the dongle forms' handshake; the others read none of it).
        /// </summary>
        static void ReadyTheDongle()
        {
            Cmod.I2CWriteBytes(UIC, new byte[] { 0x04, 0x80 });   // ready
            byte[] id = new byte[33];
            // The first byte is the register address, so the 32 ID bytes land at 0x51 to 0x70,
            // with the set ones at 0x56, 0x58 and 0x59 and all others zero.
            id[0] = 0x51; id[6] = 0x01; id[8] = 0x6A; id[9] = 0x0B;
            Cmod.I2CWriteBytes(UIC, id);
        }

        [Theory]
        [InlineData(typeof(ActionTableUpdate), UIC)]
        [InlineData(typeof(DGActionUpdateForm), Target)]
        public void CUSScriptUpdate_WritesThe28ByteBlocks_WhileTheDeviceAcceptsThem(Type form, int chip)
        {
            ConnectUIC();
            ReadyTheDongle();
            Cmod.I2CWriteBytes(chip, new byte[] { 0x53, 0x01 });   // block accepted
            byte[] cus = Enumerable.Range(1, 40).Select(_i => (byte)_i).ToArray();

            string log = RunUpdate((Form)Activator.CreateInstance(form), cus);

            Assert.EndsWith("Completed.\r\n", log);
            // 40 bytes make a 28-byte block and a 12-byte one; after the last write, register 0x21
            // holds 0x60 0x01, then bytes 29 to 40, then 16 zeros, 2 + 12 + 16 = 30 bytes, so the
            // short block is padded out to 28.
            Assert.Equal(new byte[] { 0x60, 0x01 }.Concat(cus.Skip(28)).Concat(new byte[16]), Reg(chip, 0x21, 30));
        }

        [Theory]
        [InlineData(typeof(ActionTableUpdate), UIC)]
        [InlineData(typeof(DGActionUpdateForm), Target)]
        public void CUSScriptUpdate_OnARefusedBlock_StartsOverUntilTheRetryCountIsPassed(Type form, int chip)
        {
            ConnectUIC();
            ReadyTheDongle();
            Cmod.I2CWriteBytes(chip, new byte[] { 0x53, 0xFF });   // block refused

            string log = RunUpdate((Form)Activator.CreateInstance(form), new byte[40]);

            // the first run and its five retries
            Assert.Equal(6, log.Split(new[] { "Failed to update. (verification)" }, StringSplitOptions.None).Length - 1);
            Assert.EndsWith("Failed to update. (exceed rety count)\r\n", log);
        }

        [Theory]
        [InlineData(typeof(CustomDataUpdate), UIC)]
        [InlineData(typeof(DGCustomUpdateForm), Target)]
        public void ConfigBlockUpdate_WritesTheOpcodeFrame_AndTakesTheDevicesAnswer(Type form, int chip)
        {
            ConnectUIC();
            ReadyTheDongle();
            // The answer preset in register 0x51 matches the first byte of the block written
            // below.
            Cmod.I2CWriteBytes(chip, new byte[] { 0x51, 0x56 });   // the device answers opcode 0x56
            byte[] block = { 0x56, 1, 2, 3, 4 };

            string log = RunUpdate((Form)Activator.CreateInstance(form), block);

            Assert.EndsWith("Completed.\r\n", log);
            Assert.Equal(block, Reg(chip, 0x21, 5));
        }

        [Theory]
        [InlineData(typeof(FirmwareUpdateBC58Form))]
        [InlineData(typeof(DGFirmwareUpdateForm))]
        public void FirmwareUpdate_OnAVerifyMismatch_StartsOverUntilTheRetryCountIsPassed(Type form)
        {
            ConnectUIC();
            Cmod.I2CWriteBytes(UIC, new byte[] { 0x00, 0x22, 0x05 });      // firmware 0x22 version 5
            Cmod.I2CWriteBytes(UIC, new byte[] { 0x51, 0x00, 0x00 });      // status, not the image's
            Cmod.I2CWriteBytes(Target, new byte[] { 0x02, 0xFF });         // the dongle's target waits for the image
            Cmod.I2CWriteBytes(Target, new byte[] { 0x51, 0x00, 0x00 });
            // 21974 bytes, the valid size traced in the firmware write test, so the run gets past
            // the length check; the 14 bytes copied to the start are that test's header and
            // trailer bytes, and the rest are zero.
            byte[] image = new byte[21974];
            new byte[] { 0x58, 0x77, 0, 0, 1, 0, 0x22, 0x05, 0x03, 0x04, 0, 0, 0x12, 0x34 }.CopyTo(image, 0);

            string log = RunUpdate((Form)Activator.CreateInstance(form), image);

            // Here five verification failures come before the retry limit, against six for the
            // script update's refused blocks.
            Assert.Equal(5, log.Split(new[] { "Failed to update. (verification)" }, StringSplitOptions.None).Length - 1);
            Assert.EndsWith("Failed to update. (exceed rety count)\r\n", log);
        }
    }
}
