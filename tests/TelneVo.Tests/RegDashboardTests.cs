// Tests of the Register Dashboard hosted in a window as the program hosts a tool panel, on
// the sample data file and the command module stand-in (TOP at 8-bit 0x90: CONTROL 0x05 is MODE
// [3:1] and EN [0]; CHARGER at 0xD8: CHG_CNFG 0x11).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Extensions;
using TelneVo.Extensions.RegDashboard;
using TelneVo.Setup;
using Xunit;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Tests
{
    /// <summary>
    /// Shares the module connection and AppData with the other CmodComm tests.
    /// </summary>
    [Collection("CmodComm")]
    public class RegDashboardTests : IDisposable
    {
        static CmodComm Cmod => CmodComm.Current;

        class Host : ExtServerForm { }

        readonly Host m_Host = new Host();
        readonly RegDashboard m_Dashboard;
        readonly AddRegForm m_AddRegForm;
        readonly TableLayoutPanel m_Cells;

        public RegDashboardTests()
        {
            ProgramData data = AppData.ProgramData;
            using (var loader = new DataLoad())
            {
                loader.OpenDataFile(DataFileDescriptor.MatchType(AppData.UserConfigs.ProgramOpts.DataFileType), AppData.UserConfigs.ProgramOpts.DataFilePath);
                data.Initialize(loader.HeaderTable);
                data.Device.AddSlaves(loader.CreateSlaves(data.Header.SlaveDescriptions));
                foreach (Slave slave in data.Device.Slaves)
                {
                    loader.ImportRegisters(slave);
                    loader.ImportRegisterDescriptions(slave);
                }
            }
            if (!Cmod.IsConnected) { Cmod.FTDIScan(CMOD.FTDIMPSSE); Cmod.ConnOpen(CMOD.FTDIMPSSE, 0); }

            m_Dashboard = new RegDashboard { Dock = DockStyle.Fill };
            // This is the order in which the program hosts a tool panel: register, add, attach,
            // ready, show.
            Assert.True(m_Dashboard.Prereq("REGDASHBOARD"));
            m_Host.AddClients(m_Dashboard);
            m_Host.Controls.Add(m_Dashboard);
            m_Host.AttachClients();
            m_Host.GetReadyClients();
            m_Host.Show();
            m_AddRegForm = Field<AddRegForm>("m_AddRegForm");
            m_Cells = Field<TableLayoutPanel>("m_TableLayoutPanelItems");
        }

        public void Dispose()
        {
            m_Host.ResetClients();
            m_Host.Dispose();
            Cmod.ConnClose();
        }

        T Field<T>(string name) => (T)typeof(RegDashboard).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_Dashboard);

        static IEnumerable<T> Find<T>(Control root) where T : Control =>
            root.Controls.Cast<Control>().SelectMany(_child => (_child is T ? new[] { (T)_child } : new T[0]).Concat(Find<T>(_child)));

        /// <summary>
        /// Cells are numbered row by row in two columns: cell 3 is column 1, row 1.
        /// </summary>
        Control Cell(int cell) => m_Cells.GetControlFromPosition(cell % 2, cell / 2);

        /// <summary>
        /// The cell's name and value labels.
        /// </summary>
        string[] CellText(int cell) => Find<Label>(Cell(cell)).OrderBy(_label => _label.Left).Select(_label => _label.Text).ToArray();

        /// <summary>
        /// A node's Tag is the register or bit object itself, and exactly one node must hold it.
        /// </summary>
        void Pick(IRegisterOrBit element)
        {
            TreeView tree = Find<TreeView>(m_AddRegForm).Single();
            IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(_node => new[] { _node }.Concat(Nodes(_node.Nodes)));
            tree.SelectedNode = Nodes(tree.Nodes).Single(_node => _node.Tag == element);
            Find<Button>(m_AddRegForm).Single(_button => _button.Text == "OK").PerformClick();
        }

        void ContextMenu(int cell, string item)
        {
            ContextMenuStrip menu = Field<ContextMenuStrip>("m_ContextMenuStrip");
            // The menu is opened on the cell, so Edit and Remove act on that cell.
            menu.Show(Cell(cell), new Point(5, 5));
            menu.Items.Cast<ToolStripItem>().Single(_item => _item.Text == item).PerformClick();
            menu.Close();
        }

        [Fact]
        public void Cells_ShowAPickedRegisterAndBit_AndFollowTheirValues()
        {
            Register control = ParseRegisterExpression("TOP.CONTROL", null);
            Bit enable = control.Bits.Single(_bit => _bit.Name == "EN");

            ((Button)Cell(0)).PerformClick();
            Assert.True(m_AddRegForm.Visible);
            Pick(control);
            ((Button)Cell(3)).PerformClick();
            Pick(enable);

            Assert.False(m_AddRegForm.Visible);
            // 0x0B is binary 1011, so EN (bit 0) reads 1 and MODE (bits 3:1) reads 5.
            Cmod.I2CWriteBytes(0x90, new byte[] { 0x05, 0x0B });
            control.ReadDev();
            // Pumps messages so the cells pick up the new value.
            Application.DoEvents();
            Assert.Equal(new[] { "TOP.CONTROL", "0x0B" }, CellText(0));
            Assert.Equal(new[] { "TOP.CONTROL.EN", enable.GetBitValueDisplayString(true) }, CellText(3));
            Assert.Equal(1, enable.IntValue);
        }

        [Fact]
        public void Cancel_LeavesTheCellEmpty_EditReplacesAndRemoveEmptiesACell()
        {
            ((Button)Cell(1)).PerformClick();
            Find<Button>(m_AddRegForm).Single(_button => _button.Text == "Cancel").PerformClick();
            Assert.False(m_AddRegForm.Visible);
            Assert.Equal("(Empty)", Cell(1).Text);

            ((Button)Cell(1)).PerformClick();
            Pick(ParseRegisterExpression("TOP.CONTROL", null));
            ContextMenu(1, "Edit...");
            Pick(ParseRegisterExpression("CHARGER.CHG_CNFG", null));
            Assert.Equal("CHARGER.CHG_CNFG", CellText(1)[0]);

            ContextMenu(1, "Remove");
            Assert.Equal("(Empty)", Cell(1).Text);
        }
    }
}
