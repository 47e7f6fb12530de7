// The form a dashboard cell opens to pick what it watches: a tree of the visible slaves, their
// registers and the registers' bits. The form is made once and reused for every cell. OK keeps the
// picked register or bit in SelectedDevElement, hides the form and then closes it, so the
// dashboard's FormClosing finds it hidden and fills Cell; Cancel closes it while still visible,
// which the dashboard turns into a plain hide.
using System;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Data;
using static TelneVo.Data.ProgramData;

using TelneVo.Library;

namespace TelneVo.Extensions.RegDashboard
{
    public partial class AddRegForm : ExtFormBase
    {
        #region Constructor
        public AddRegForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The dashboard cell the form was opened for.
        /// </summary>
        public int Cell { get; private set; }

        /// <summary>
        /// The register or bit picked with OK; null until one is picked.
        /// </summary>
        public IRegisterOrBit SelectedDevElement { get; private set; }
        #endregion

        #region Public Methods
        public void Show(IWin32Window owner, int cell)
        {
            Cell = cell;
            Text = string.Format("Cell {0}: Add Register/Bit", cell + 1);
            Show(owner);
        }
        #endregion

        #region Event Handlers
        private void AddRegForm_Load(object sender, EventArgs e)
        {
            // Delegable bits are left out: their register stands for them.
            m_TreeView.BeginUpdate();
            foreach (Slave slave in TelneVo.Setup.AppData.ProgramData.Device.Slaves.Visible())
            {
                TreeNode slaveNode = m_TreeView.Nodes.Add(slave.GetAddressHexString() + " " + slave.Name);
                foreach (Register register in slave.Registers.Visible())
                {
                    TreeNode registerNode = slaveNode.Nodes.Add(register.GetAddressHexString() + " " + register.Name);
                    registerNode.Tag = register;
                    foreach (Bit bit in register.Bits.Visible().Where(_bit => !_bit.IsDelegableBit))
                    {
                        registerNode.Nodes.Add(bit.GetBitIndexString() + " " + bit.Name).Tag = bit;
                    }
                }
            }
            m_TreeView.EndUpdate();
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_ButtonOK.Enabled = e.Node.Tag is IRegisterOrBit;
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag is IRegisterOrBit)
            {
                m_ButtonOK.PerformClick();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SelectedDevElement = m_TreeView.SelectedNode?.Tag as IRegisterOrBit;
            Hide();
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
