// Tests of the Register Explorer hosted in a window as the program hosts a panel, on the
// sample data file and the command module stand-in (TOP at 8-bit 0x90: CONTROL 0x05; CHARGER at
// 0xD8: CHG_CNFG 0x11, reset 0x14). Under Mono Excel is not registered, so Import/Export works on
// CSV files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions;
using TelneVo.Extensions.RegExplorer2;
using TelneVo.Setup;
using Xunit;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Tests
{
    /// <summary>
    /// Shares the module connection and AppData with the other CmodComm tests.
    /// </summary>
    [Collection("CmodComm")]
    public class RegExplorerTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;

        class Host : ExtServerForm { }

        readonly string m_Csv = Path.Combine(Path.GetTempPath(), "RegExplorerTests_" + Guid.NewGuid().ToString("N") + ".csv");
        readonly Host m_Host = new Host();
        readonly RegExplorer2 m_Explorer;
        readonly Register m_Control, m_ChgCnfg;

        public RegExplorerTests()
        {
            ProgramData data = AppData.ProgramData;
            using (var loader = new DataLoad())
            {
                loader.OpenDataFile(DataFileDescriptor.MatchType(AppData.UserConfigs.ProgramOpts.DataFileType), AppData.UserConfigs.ProgramOpts.DataFilePath);
                data.Initialize(loader.HeaderTable);
                // the sample's first two slaves, TOP and CHARGER
                data.Device.AddSlaves(loader.CreateSlaves(data.Header.SlaveDescriptions).Take(2));
                foreach (Slave slave in data.Device.Slaves)
                {
                    loader.ImportRegisters(slave);
                    loader.ImportRegisterDescriptions(slave);
                }
            }
            if (!Cmod.IsConnected) { Cmod.FTDIScan(CMOD.FTDIMPSSE); Cmod.ConnOpen(CMOD.FTDIMPSSE, 0); }
            m_Control = ParseRegisterExpression("TOP.CONTROL", null);
            m_ChgCnfg = ParseRegisterExpression("CHARGER.CHG_CNFG", null);
            // These settings keep confirmation prompts from blocking the tests. Import errors
            // start unsuppressed because SuppressImportErrors expects one click to check the item.
            AppData.UserConfigs["REGEXPLORER"]["NO PROMPT TO IO"] = "TRUE";
            AppData.UserConfigs["REGEXPLORER"]["NO PROMPT TO IMPORT"] = "TRUE";
            AppData.UserConfigs["REGEXPLORER"]["SUPPRESS IMPORT ERRORS"] = "FALSE";

            m_Explorer = new RegExplorer2 { Dock = DockStyle.Fill };
            m_Host.AddClients(m_Explorer);
            m_Host.Controls.Add(m_Explorer);
            m_Host.AttachClients();
            m_Host.GetReadyClients();
            m_Host.Show();
        }

        public void Dispose()
        {
            m_Host.ResetClients();
            m_Host.Dispose();
            Cmod.ConnClose();
            File.Delete(m_Csv);
        }

        T Field<T>(string name) => (T)typeof(RegExplorer2).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_Explorer);

        ExtClientButton Button(string text) => m_Explorer.Buttons.Single(_button => _button.Text == text);

        void Menu(string button, string text) => Button(button).MenuItems.Single(_item => _item.Text == text).PerformClick();

        static byte Dev(int slave, int register) => Cmod.I2CReadBytes(slave, new byte[] { (byte)register }, 1)[0];

        static void SetDev(int slave, int register, int value) => Cmod.I2CWriteBytes(slave, new byte[] { (byte)register, (byte)value });

        static IEnumerable<T> Find<T>(Control root) where T : Control =>
            root.Controls.Cast<Control>().SelectMany(_child => (_child is T ? new[] { (T)_child } : new T[0]).Concat(Find<T>(_child)));

        RegisterGridView Grid(string name) => Field<RegisterGridView>(name);

        void SelectRows(RegisterGridView grid, params Register[] registers)
        {
            // Every other row is deselected, so only the given registers are acted on.
            DataGridView view = Find<DataGridView>(grid).Single();
            view.ClearSelection();
            foreach (DataGridViewRow row in view.Rows)
                row.Selected = registers.Contains(((IHasRegisterOrBit<Register>)row.DataBoundItem).RegisterOrBit);
        }

        /// <summary>
        /// With import errors suppressed a line that names no register is skipped, where an error
        /// box would wait for the user.
        /// </summary>
        void SuppressImportErrors()
        {
            var item = (ExtClientMenu)Button("Settings").MenuItems.Single(_item => _item.Text == "Suppress importing errors");
            item.PerformClick();
            Assert.True(item.Checked);
        }

        void SelectTab(string name) => Field<TabControl>("tabControl").SelectedTab = Field<TabPage>(name);

        /// <summary>
        /// With no lines given, the file already at the path is reloaded, such as the one the
        /// export wrote.
        /// </summary>
        void Reload(params string[] lines)
        {
            if (lines.Length > 0)
                File.WriteAllLines(m_Csv, lines);
            Field<Control>("m_PathTextBoxCSVFile").Text = m_Csv;
            Field<Button>("buttonReload").PerformClick();
        }

        [Fact]
        public void All_ShowsTheDevice_AndReadsWritesResetsSelectedOrAll()
        {
            // Other nodes are filtered out and the names sorted, so the tree's order and depth do
            // not matter.
            Assert.Equal(new[] { "CHARGER", "TOP" }, Find<TreeView>(Field<Control>("slaveTreeViewAll")).Single().Nodes.Cast<TreeNode>()
                .SelectMany(_node => new[] { _node }.Concat(_node.Nodes.Cast<TreeNode>())).Select(_node => _node.Text).Where(_text => _text == "TOP" || _text == "CHARGER").OrderBy(_text => _text));
            Assert.Equal(AppData.ProgramData.Device.Slaves.Registers().Visible(), Grid("m_RegisterGridViewAll").ShowingRegisters);

            SetDev(0x90, 0x05, 0x0B);
            SetDev(0xD8, 0x11, 0x33);
            SelectRows(Grid("m_RegisterGridViewAll"), m_Control);
            Menu("Read", "Read selected");
            // Read selected reads only CONTROL, so CHG_CNFG must not yet hold 0x33.
            Assert.Equal(0x0B, m_Control.IntValue);
            Assert.NotEqual(0x33, m_ChgCnfg.IntValue);
            Menu("Read", "Read all in list");
            Assert.Equal(0x33, m_ChgCnfg.IntValue);

            // A hex edit of the selected row, then Write selected.
            RegisterGridView grid = Grid("m_RegisterGridViewAll");
            DataGridView view = Find<DataGridView>(grid).Single();
            // The context menu acts on the row set here, so it must be set before the click.
            grid.ContextMenuStrip.DataGridViewRow = view.SelectedRows[0];
            grid.ContextMenuStrip.PerformClick(RegisterGridView.ContextMenuKey.EditHEX);
            view.EditingControl.Text = "0x06";
            view.EndEdit();
            Menu("Write", "Write selected");
            Assert.Equal(0x06, Dev(0x90, 0x05));

            m_ChgCnfg.IntValue = 0x21;
            Menu("Write", "Write all in list");
            Assert.Equal(0x21, Dev(0xD8, 0x11));
            Menu("Reset", "Reset all in list");
            // The values expected after Reset are the reset values, 0x00 for CONTROL and 0x14 for
            // CHG_CNFG.
            Assert.Equal(new byte[] { 0x00, 0x14 }, new[] { Dev(0x90, 0x05), Dev(0xD8, 0x11) });
        }

        [Fact]
        public void Export_ThenReload_RestoresTheRegisterValuesOnTheDevice()
        {
            // Excel is not registered under Mono: its setting is off and greyed out.
            Assert.False(Button("Settings").MenuItems.Single(_item => _item.Text == "Interact with Microsoft Excel").Enabled);
            SuppressImportErrors();
            SelectRows(Grid("m_RegisterGridViewAll"), m_Control, m_ChgCnfg);
            Button("Select").PerformClick();
            SelectTab("tabPagePort");
            // Sorted by slave address (0x90 before 0xD8), so the order of the list does not
            // matter.
            Assert.Equal(new[] { m_Control, m_ChgCnfg }, Grid("m_RegisterGridViewPort").ShowingRegisters.OrderBy(_register => _register.Slave.Address));

            SetDev(0x90, 0x05, 0x0B);
            SetDev(0xD8, 0x11, 0x33);
            Menu("Read", "Read all in list");
            Field<Control>("m_PathTextBoxCSVFile").Text = m_Csv;
            Field<ToolStripMenuItem>("toolStripMenuItemSave").PerformClick();
            Assert.Equal("Slave,Address,Name,Hex", File.ReadLines(m_Csv).First());

            // The registers are read as 0 first, so only the reload can bring back 0x0B and 0x33.
            SetDev(0x90, 0x05, 0x00);
            SetDev(0xD8, 0x11, 0x00);
            Menu("Read", "Read all in list");
            Reload();
            Menu("Write", "Write all in list");
            Assert.Equal(new byte[] { 0x0B, 0x33 }, new[] { Dev(0x90, 0x05), Dev(0xD8, 0x11) });
        }

        /// <summary>
        /// A register is matched by slave address or slave name, with its name compared without
        /// case. A line without Hex is listed but leaves the value at 0x01. A wrong name or an
        /// unknown slave skips the line, while the CHG_CNFG line is still imported.
        /// </summary>
        [Theory]
        [InlineData("0x90,0x05,CONTROL,0x0B", true, 0x0B)]
        [InlineData("TOP,,control,0x0B", true, 0x0B)]
        [InlineData("0x90,0x05,CONTROL", true, 0x01)]
        [InlineData("0x90,0x05,CHG_CNFG,0x0B", false, 0x01)]
        [InlineData("0x92,0x05,CONTROL,0x0B", false, 0x01)]
        public void Reload_ImportsTheLinesThatNameARegister_AndSkipsTheOthersWhenErrorsAreSuppressed(string line, bool listed, int value)
        {
            SuppressImportErrors();
            // A known starting value, so a value the import did not set can be seen.
            m_Control.IntValue = 0x01;
            SelectTab("tabPagePort");

            Reload("Slave,Address,Name,Hex", line, "0xD8,0x11,CHG_CNFG,0x21");

            Assert.Equal(listed ? new[] { m_Control, m_ChgCnfg } : new[] { m_ChgCnfg }, Grid("m_RegisterGridViewPort").ShowingRegisters.OrderBy(_register => _register.Slave.Address));
            Assert.Equal(new[] { value, 0x21 }, new[] { m_Control.IntValue, m_ChgCnfg.IntValue });
        }

        /// <summary>
        /// Matching ignores case unless asked. "enab" finds CHG_CNFG only through its bits, and the
        /// whole word "en" finds CONTROL through its EN bit.
        /// </summary>
        [Theory]
        [InlineData("chg_cnfg", false, false, "CHG_CNFG")]
        [InlineData("chg_cnfg", true, false, "")]
        [InlineData("CHG_*", true, false, "CHG_CNFG,CHG_STATUS")]
        [InlineData("enab", false, false, "CHG_CNFG,CONTROL")]
        [InlineData("enab", false, true, "")]
        [InlineData("en", false, true, "CONTROL")]
        public void Find_ListsTheRegistersWhoseNameOrBitsMatch(string pattern, bool matchCase, bool wholeWord, string names)
        {
            SelectTab("tabPageSearch");
            Field<TextBox>("m_TextBoxFindWhat").Text = pattern;
            Field<CheckBox>("m_CheckBoxMatchCase").Checked = matchCase;
            Field<CheckBox>("checkBoxMatchWholeWord").Checked = wholeWord;
            Field<Button>("buttonFind").PerformClick();

            Assert.Equal(names.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(_name => _name),
                Grid("m_RegisterGridViewSearch").ShowingRegisters.Select(_register => _register.Name).OrderBy(_name => _name));
        }

        [Fact]
        public void Copy_ThenPaste_AddsTheCopiedRegistersToTheImportExportList()
        {
            SuppressImportErrors();
            SelectRows(Grid("m_RegisterGridViewAll"), m_ChgCnfg);
            Button("Copy").PerformClick();
            // The copy is tab-separated and has the same header as the CSV.
            Assert.StartsWith("Slave\tAddress\tName\tHex", Clipboard.GetText());

            SelectTab("tabPagePort");
            Button("Paste").PerformClick();

            Assert.Equal(new[] { m_ChgCnfg }, Grid("m_RegisterGridViewPort").ShowingRegisters);
        }

        [Fact]
        public void ShowBits_TogglesTheBitRowsAndTheButton()
        {
            // The button is then looked up as "Hide Bits", so the lookup fails unless the click
            // renamed it.
            Button("Show Bits").PerformClick();

            Assert.True(Grid("m_RegisterGridViewAll").ShowBits);
            Assert.Equal("Hide Bits", Button("Hide Bits").Text);
        }
    }
}
