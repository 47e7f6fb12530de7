// Tests of the program data files and the setup (TelneVo.Setup, UserConfigs, the library's stream
// extensions): the sample data file as MainForm loads it, conversion to the released form, the
// error paths of unknown and headerless files, the command line and the kept user options, and a
// published program's default data file.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Setup;
using TelneVo.User;
using Xunit;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Tests
{
    /// <summary>
    /// Shares ProgramData.Current with the other CmodComm classes, so these tests do not run in
    /// parallel with them.
    /// </summary>
    [Collection("CmodComm")]
    public class SetupTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own empty directory. Dispose
        /// deletes it recursively.
        /// </summary>
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "TelneVoSetupTests_" + Guid.NewGuid().ToString("N"));

        public SetupTests() => Directory.CreateDirectory(m_Dir);

        public void Dispose() => Directory.Delete(m_Dir, true);

        /// <summary>
        /// Every call with no arguments reads the same file. A second call therefore sees what the
        /// first one stored.
        /// </summary>
        UserConfigCollection NewConfigs(params string[] args) => new UserConfigCollection(Path.Combine(m_Dir, "cfg", "UserConfigs.ini"), args);

        /// <summary>
        /// Loads a data file in the steps of MainForm_Load and MainForm_LoadProgramData.
        /// </summary>
        static ProgramData Load(DataFileDescriptor descriptor, string path)
        {
            // Slaves are created before their registers are imported. The program-wide tables are
            // imported after all slaves.
            ProgramData data = ProgramData.Current;
            using (var loader = new DataLoad())
            {
                loader.OpenDataFile(descriptor, path);
                data.Initialize(loader.HeaderTable);
                data.Device.AddSlaves(loader.CreateSlaves(data.Header.SlaveDescriptions));
                foreach (Slave slave in data.Device.Slaves)
                {
                    loader.ImportRegisters(slave);
                    loader.ImportRegisterDescriptions(slave);
                    loader.ImportUIData(slave);
                    loader.RemoveDeprecated(slave);
                }
                data.ImportBatchCmd(loader.BatchCmdTables);
                data.ImportUIData(loader.UIDataTables);
                data.ImportExtUIData(loader.ExtUIDataTables);
            }
            return data;
        }

        /// <summary>
        /// A text fingerprint of the loaded data. It holds each register as FullID=reset[bits], the
        /// batch commands as name:text, and the ext UI data keys. It compares data before and after
        /// conversion.
        /// </summary>
        static string Content(ProgramData data) =>
            string.Join(";", data.Device.Slaves.SelectMany(_slave => _slave.Registers).Select(_register =>
                _register.FullID + "=" + _register.ResetValue + "[" + string.Join(",", _register.Bits.Select(_bit => _bit.Name)) + "]")) +
            "|" + string.Join(",", data.BatchCmds.Select(_cmd => _cmd.Name + ":" + _cmd.Text)) +
            "|" + string.Join(",", data.SearchExtUIData(".").SelectMany(_pair => _pair.Value.Keys));

        [Fact]
        public void SampleDataFile_OpensThroughTheDefaultOptions()
        {
            UserConfigCollection configs = NewConfigs();
            // The default options point at a sample file that exists.
            Assert.True(File.Exists(configs.ProgramOpts.DataFilePath));

            ProgramData data = Load(DataFileDescriptor.MatchType(configs.ProgramOpts.DataFileType), configs.ProgramOpts.DataFilePath);

            Assert.Equal(new[] { "TOP", "CHARGER", "UIC", "CHGR", "FG" }, data.Device.Slaves.Select(_slave => _slave.Name));
            Register config = ParseRegisterExpression("CHARGER.CHG_CNFG", null);
            Assert.Equal(0x14, config.ResetValue);
            // Sorted, so only the set of bit names is checked and not their order.
            Assert.Equal(new[] { "CHG_EN", "ICHG" }, config.Bits.Select(_bit => _bit.Name).OrderBy(_name => _name));
            Assert.Same(ParseRegisterExpression("TOP.DEVICE_ID", null), data.DevIDReference);
            ExtUIData plainUI = data.SearchExtUIData("@PLAINUI$").Single().Value;
            // The first two keys are not checked.
            Assert.Equal(new[] { "CONTROL", "CONTROL_1", "STATUS", "INTERRUPT", "VERSION" }, plainUI.Keys.Skip(2));
            Assert.Same(data.Device.Slave("TOP"), plainUI.DefaultSlave);
            BatchCmd command = data.BatchCmds.Single();
            Assert.Equal("Hello", command.Name);
            Assert.False(command.Secret);

            // The sample header's user config overrides set MAIN CLIENTS to PLAINUI.
            configs.ProgramConsts.Override(data.Header.UsrCfgOvrs);
            Assert.Equal("PLAINUI", configs.ProgramConsts["MAIN CLIENTS"]);
        }

        [Fact]
        public void PublishedProgram_DefaultsToTheReleasedDataNamedAfterIt()
        {
            // A .DAT named after the assembly and placed beside it becomes the default data file.
            // It is deleted in finally, or every later NewConfigs would default to it instead of
            // the sample.
            string published = Path.ChangeExtension(typeof(ProgramOptsSection).Assembly.Location, ".DAT");
            DataLoad.Convert(DataFileDescriptor.Xls, NewConfigs().ProgramOpts.DataFilePath, DataFileDescriptor.EncZip2, m_Dir, out string[] inputFiles, out string[] outputFiles);
            File.Copy(outputFiles.Single(), published);
            try
            {
                ProgramOptsSection options = NewConfigs().ProgramOpts;
                Assert.Equal(published, options.DataFilePath);
                Assert.Same(DataFileDescriptor.EncZip2, DataFileDescriptor.MatchType(options.DataFileType));
            }
            finally
            {
                File.Delete(published);
            }
        }

        [Fact]
        public void Convert_XlsToEncZip2_KeepsTheContent()
        {
            string sample = NewConfigs().ProgramOpts.DataFilePath;
            string expected = Content(Load(DataFileDescriptor.Xls, sample));

            DataLoad.Convert(DataFileDescriptor.Xls, sample, DataFileDescriptor.EncZip2, m_Dir, out string[] inputFiles, out string[] outputFiles);

            // Conversion writes a single file, SAMPLE.DAT, into the target directory.
            string released = Path.Combine(m_Dir, "SAMPLE.DAT");
            Assert.Equal(new[] { released }, outputFiles);
            Assert.Same(DataFileDescriptor.EncZip2, DataFileDescriptor.MatchFileHeader(released));
            // The released form holds no plain-text copy of the header value, yet the value reads
            // back through the header table.
            Assert.DoesNotContain("TVS100", Encoding.UTF8.GetString(File.ReadAllBytes(released)));
            Assert.Equal("TVS100", new HeaderDictionary(DataLoad.GetHeaderTable(DataFileDescriptor.EncZip2, released)).GardaRel);
            Assert.Equal(expected, Content(Load(DataFileDescriptor.EncZip2, released)));
        }

        [Fact]
        public void UnknownFile_MatchesNoType()
        {
            // The name ends in .xls but the content is not a workbook. No type matches it, it is
            // not enumerated, and opening it throws FormatException.
            string path = Path.Combine(m_Dir, "PLAIN.xls");
            File.WriteAllText(path, "not a workbook");

            Assert.Null(DataFileDescriptor.MatchFileHeader(path));
            Assert.Empty(DataFileDescriptor.Xls.EnumerateFiles(m_Dir));
            Assert.Throws<FormatException>(() => new DataLoad().OpenDataFile(DataFileDescriptor.Xls, path));
        }

        [Fact]
        public void FileWithoutHeaderTable_IsRefused()
        {
            // An EncZip2 file holding only a register table and no HEADER table. It is still
            // enumerated as EncZip2, but it has no header table, also when the descriptor passed
            // is null.
            var table = new DataTable("TOP.REGISTERS");
            table.Columns.Add("A");
            table.Rows.Add("ADDRESS");
            string path = Path.Combine(m_Dir, "NOHEADER.DAT");
            DataFileDescriptor.EncZip2.WriteTables(new[] { table }, path);

            Assert.Equal(new[] { path }, DataFileDescriptor.EncZip2.EnumerateFiles(m_Dir));
            Assert.False(DataLoad.ContainsHeaderTable(DataFileDescriptor.EncZip2, path));
            Assert.False(DataLoad.ContainsHeaderTable(null, path));
            Assert.Throws<FormatException>(() => DataLoad.GetHeaderTable(DataFileDescriptor.EncZip2, path));
        }

        [Fact]
        public void CommandLine_SetsExecParams()
        {
            // Switches take either "/" or "-". A repeated KEY=VALUE keeps every value, joined by
            // new lines.
            ExecParamsSection exec = NewConfigs("/EngMode", "-CMODTOOLMODE", "CONFIG=RELEASE", "DATASOURCEFILE=a.xls", "DATASOURCEFILE=b.xls").ExecParams;

            Assert.True(exec.EngMode);
            Assert.True(exec.CmodToolMode);
            Assert.False(exec.RegExplorerMode);
            // Keys are looked up regardless of case. A key never given reads as null.
            Assert.Equal("RELEASE", exec["config"]);
            Assert.Equal(new[] { "a.xls", "b.xls" }, exec["DATASOURCEFILE"].SplitByNewLine());
            Assert.Null(exec["IGNOREDEP"]);
        }

        [Fact]
        public void SavedOption_SurvivesReload_AndResetAndSaveRestoresDefault()
        {
            UserConfigCollection configs = NewConfigs();
            // Setting an option stores it at once; the reload below sees it without a save call.
            configs.ProgramOpts.NoDataFile = true;
            configs.ProgramOpts.DataFilePath = "OTHER.DAT";
            configs["LDCTL"]["CH1 EGAIN"] = "1.5";
            // Constant overrides are not stored, so the reload reads null.
            configs.ProgramConsts.Override(new[] { new System.Collections.Generic.KeyValuePair<string, string>("MAIN CLIENTS", "X") });

            UserConfigCollection reloaded = NewConfigs();
            Assert.True(reloaded.ProgramOpts.NoDataFile);
            Assert.Equal("OTHER.DAT", reloaded.ProgramOpts.DataFilePath);
            Assert.Equal("1.5", reloaded["LDCTL"]["CH1 EGAIN"]);
            Assert.Null(reloaded.ProgramConsts["MAIN CLIENTS"]);

            // Restores the default options and drops other stored keys, as the next reload shows.
            reloaded.ResetAndSave();
            UserConfigCollection reset = NewConfigs();
            Assert.False(reset.ProgramOpts.NoDataFile);
            Assert.Equal(ProgramOptsSection.DefaultDataFilePath, reset.ProgramOpts.DataFilePath);
            Assert.Null(reset["LDCTL"]["CH1 EGAIN"]);
        }

        [Fact]
        public void Streams_ZipAndEncrypt_RoundTrip()
        {
            // Values 0..6 repeat, so the zipped form comes out shorter than the 1000 bytes.
            byte[] bytes = Enumerable.Range(0, 1000).Select(_i => (byte)(_i % 7)).ToArray();

            byte[] zipped = new MemoryStream(bytes).Zip().ReadBytes();
            Assert.True(zipped.Length < bytes.Length);
            Assert.Equal(bytes, new MemoryStream(zipped).Unzip().ReadBytes());

            byte[] encrypted = new MemoryStream(bytes).Encrypt("key").ReadBytes();
            // Encrypting the same bytes with the same key twice gives different output, yet each
            // decrypts back.
            Assert.NotEqual(encrypted, new MemoryStream(bytes).Encrypt("key").ReadBytes());
            Assert.Equal(bytes, new MemoryStream(encrypted).Decrypt("key").ReadBytes());
        }
    }
}
