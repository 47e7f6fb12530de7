/*
 * Shows the slaves behind a set of registers as a tree: one root, one child per slave and one
 * grandchild per location used by that slave's registers. Callers change the register set through
 * AddSource, RemoveSource or ReplaceSource inside a BeginDataSourceEdit/EndDataSourceEdit pair.
 * The end call rebuilds the nodes from the set, then sorts, expands and reselects the node whose
 * path was last saved. Selecting a node filters an attached IRegisterListView to that slave and
 * location, and a right-click menu offers explore, read, write and reset on every register under
 * the clicked node. TopNode must be called first, because lookups and rebuilding do nothing
 * without a root.
 */
using static TelneVo.Data.ProgramData;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TelneVo.Extensions
{
    public partial class SlaveTreeView : ExtUserControlBase
    {
        private const int VSCROLLBAR_WIDTH = 18;

        /// <summary>
        /// Set by AddSource, RemoveSource and ReplaceSource, and cleared only in EndDataSourceEdit.
        /// Source changes made outside a Begin/End pair therefore stay invisible in the tree until
        /// the next EndDataSourceEdit.
        /// </summary>
        private bool m_SourceChanged;
        /// <summary>
        /// Holds a path string rather than a node, so the selection can be found again after
        /// SyncTreeNodes removes and recreates nodes.
        /// </summary>
        private string m_LastSelectedNodePath;
        private TreeNode m_TopNode;

        public event EventHandler<TreeViewEventArgs> AfterSelect;
        /// <summary>
        /// Subscriptions go straight to the context menu's Prompt event, so handlers attach to the
        /// menu object itself and not to this control.
        /// </summary>
        public event EventHandler<CancelEventArgs> ContextMenuItemPrompt
        {
            add    { ContextMenu.Prompt += value; }
            remove { ContextMenu.Prompt -= value; }
        }

        public IRegisterListView RegisterListView { get; set; }

        public bool ContextMenuEnabled
        {
            get { return m_ContextMenuEnabled; }
            set { m_ContextMenuEnabled = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RegisterExplorerView.SlaveTreeViewContextMenu ContextMenu { get; private set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeNode SelectedNode { get { return m_TreeView.SelectedNode; } set { m_TreeView.SelectedNode = value; } }

        public SlaveTreeView()
        {
            // Both taps are created before InitializeComponent, so they exist before any
            // designer-wired handler could run.
            m_TreeViewUpdateSuspendResumeControl = new Tap(null, null, null);
            m_SourceUpdateSuspendResumeControl   = new Tap(null, null, null);
            m_ContextMenuEnabled = true;
            m_SourceRegisters = new List<Register>();
            InitializeComponent();
            // Shows Explore in bold among the menu items.
            m_ExploreToolStripMenuItem.Font = new Font(this.Font, FontStyle.Bold);
            // Passing the designer's container ties the menu's lifetime to it, so the designer
            // Dispose also disposes the menu.
            ContextMenu = new RegisterExplorerView.SlaveTreeViewContextMenu(components);
            ContextMenu.SlaveTreeView = this;
            ContextMenu.Closed += ContextMenu_Closed;
            // Each item is registered under a ContextMenuKey, and IOToolStripMenuItem_Click later
            // recovers that key through GetItemKey to tell Read, Write and Reset apart.
            ContextMenu.AddItem(m_ExploreToolStripMenuItem, ContextMenuKey.Explore,  ExploreToolStripMenuItem_Click);
            ContextMenu.AddItem(m_ReadAllToolStripMenuItem, ContextMenuKey.Read,         IOToolStripMenuItem_Click);
            ContextMenu.AddItem(m_WriteAllToolStripMenuItem, ContextMenuKey.Write,       IOToolStripMenuItem_Click);
            ContextMenu.AddItem(m_ResetAllToolStripMenuItem, ContextMenuKey.Reset, IOToolStripMenuItem_Click);
            // Sort uses this comparer only when ResumeUpdate calls it, so nodes added in between
            // stay in insertion order until then.
            m_TreeView.TreeViewNodeSorter = new TreeNodeComparer();
            m_TreeView.DrawNode += TreeView_DrawNode;
            m_TreeView.BeforeCollapse += TreeView_BeforeCollapse;
            m_TreeView.AfterSelect += TreeView_AfterSelect;
            m_TreeView.MouseUp += TreeView_MouseUp;
        }

        #region Update
        private Tap m_TreeViewUpdateSuspendResumeControl;
        private Tap m_SourceUpdateSuspendResumeControl;

        /// <summary>
        /// Calls must be balanced by ResumeUpdate.
        /// </summary>
        public void SuspendUpdate()
        {
            m_TreeView.BeginUpdate();
            m_TreeViewUpdateSuspendResumeControl.Suspend();
        }

        public void ResumeUpdate()
        {
            m_TreeViewUpdateSuspendResumeControl.Resume();
            m_TreeView.EndUpdate();
            // The sort, expand and reselect run only once the tap reports it is no longer
            // suspended, so they are skipped while the tap still reports a suspension.
            if (m_TreeViewUpdateSuspendResumeControl.IsSuspended == false)
            {
                m_TreeView.Sort();
                m_TreeView.ExpandAll();
                m_TreeView.EndUpdate();
                // The reselect raises AfterSelect with the same path, and TreeView_AfterSelect
                // returns early on that, so the register list is not filtered again. If the saved
                // node no longer exists, FindNode returns null and nothing is selected.
                m_TreeView.SelectedNode = FindNode(m_LastSelectedNodePath);
            }
        }

        /// <summary>
        /// Must be paired with EndDataSourceEdit, which also performs the matching ResumeUpdate.
        /// </summary>
        public void BeginDataSourceEdit()
        {
            // I have to distinguish the update of the data source from the update of the entire tree view
            SuspendUpdate();
            m_SourceUpdateSuspendResumeControl.Suspend();
        }

        public void EndDataSourceEdit()
        {
            // The source tap is resumed before ResumeUpdate, so the nodes are rebuilt while the
            // tree is still inside BeginUpdate, and only afterwards sorted, expanded and
            // reselected.
            m_SourceUpdateSuspendResumeControl.Resume();
            // Without a change since the last rebuild, the costly SyncTreeNodes step is skipped.
            if (m_SourceUpdateSuspendResumeControl.IsSuspended == false && m_SourceChanged == true)
            {
                SetServerWaitCursor(true);
                SyncTreeNodes();
                SetServerWaitCursor(false);
                m_SourceChanged = false;
            }
            ResumeUpdate();
        }
        #endregion

        #region Appearance
        public void ExpandAll()
        {
            m_TreeView.ExpandAll();
        }

        public void TopNode(string topNodeName)
        {
            // Image index 0 is used normally and 1 when selected. The root is recognised elsewhere
            // by having no parent, not by its null Tag.
            TreeNode topNode = m_TreeView.Nodes.Add(topNodeName, topNodeName, 0, 1);
            topNode.Tag = null;
            // FindNode and SyncTreeNodes start from m_TopNode.
            m_TopNode = topNode;
            m_TreeView.TopNode = topNode;
            m_TreeView.SelectedNode = topNode;
        }
        #endregion

        #region Source
        private List<Register> m_SourceRegisters;

        /// <summary>
        /// Null or empty input is ignored and leaves m_SourceChanged untouched.
        /// </summary>
        public void AddSource(IEnumerable<Register> registers)
        {
            if (registers.NullOrEmpty())
            {
                return;
            }
            // Except also drops duplicates within the input, so a register passed twice is added
            // once.
            IEnumerable<Register> addends = registers.Except(m_SourceRegisters);
            if (addends.NullOrEmpty())
            {
                return;
            }
            m_SourceRegisters.AddRange(addends);
            m_SourceChanged = true;
        }

        public void RemoveSource(IEnumerable<Register> registers)
        {
            if (registers.NullOrEmpty())
            {
                return;
            }
            // ToArray takes a snapshot before anything is removed. This matters because
            // ReplaceSource passes a lazy query over m_SourceRegisters itself. m_SourceChanged is
            // set even if none of the given registers were present.
            m_SourceRegisters.Remove(registers.ToArray());
            m_SourceChanged = true;
        }

        /// <summary>
        /// Null or empty input clears the whole set. Otherwise registers missing from the new set
        /// are removed first, then new ones are added. Example: current {A, B} and new {B, C}
        /// removes A and adds C.
        /// </summary>
        public void ReplaceSource(IEnumerable<Register> registers)
        {
            if (registers.NullOrEmpty())
            {
                m_SourceRegisters.Clear();
                m_SourceChanged = true;
                return;
            }
            RemoveSource(m_SourceRegisters.Except(registers));
            AddSource(registers);
        }

        /// <summary>
        /// The Begin/End pair makes the replace rebuild the tree once. Without a RegisterListView,
        /// nothing happens.
        /// </summary>
        public void SyncRegisterListView()
        {
            if (this.RegisterListView == null)
            {
                return;
            }
            BeginDataSourceEdit();
            ReplaceSource(this.RegisterListView.SourceRegisters);
            EndDataSourceEdit();
        }
        #endregion

        #region Node
        public TreeNode FindNode(string path)
        {
            if (m_TopNode == null)
            {
                return null;
            }
            // Visits the root and every descendant, comparing paths case-insensitively. Example:
            // the path "S1/Inputs" matches location node "Inputs" under slave node "S1".
            return m_TopNode.SelfAndDescendants().FirstOrDefault
            (
                _treeNode => GetNodePath(_treeNode).InsensitivelyEquals(path)
            );
        }

        public TreeNode FindNode(Slave slave)
        {
            if (m_TopNode == null)
            {
                return null;
            }
            // Slave nodes are keyed by slave.Name when added, and only direct children of the root
            // are searched.
            return m_TopNode.Nodes.Find(slave.Name, false).FirstOrDefault();
        }

        public TreeNode FindNode(Slave slave, string location)
        {
            TreeNode slaveTreeNode = FindNode(slave);
            // An empty or meaningless location returns the slave node itself.
            if (location.IsNotMeaningful())
            {
                return slaveTreeNode;
            }
            if (slaveTreeNode != null)
            {
                return slaveTreeNode.Nodes.Find(location, false).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// The set of registers depends on the node's depth. The root yields the whole source, a
        /// slave node yields that slave's registers, and a location node yields the registers of
        /// the parent's slave found at the node's text. Null yields an empty sequence.
        /// </summary>
        public IEnumerable<Register> Registers(TreeNode treeNode)
        {
            if (treeNode == null)
            {
                return Enumerable.Empty<Register>();
            }

            // If the device tree node is the root node
            if (treeNode.Parent == null)
            {
                return m_SourceRegisters;
            }
            
            // If the device tree node is a parent node
            if (treeNode.Tag is Slave)
            {
                return m_SourceRegisters.ChildrenOf((Slave) treeNode.Tag);
            }
            
            // Otherwise the device tree node is a child node
            if (treeNode.Parent.Tag is Slave)
            {
                return m_SourceRegisters.ChildrenOf((Slave)treeNode.Parent.Tag).LocateAt(treeNode.Text);
            }
            
            return Enumerable.Empty<Register>();
        }

        public IEnumerable<Register> SelectedRegisters()
        {
            return Registers(SelectedNode);
        }
        #endregion

        #region Node View
        /// <summary>
        /// The root path is just its text, and a slave path is the slave's name without the root
        /// prefix. A location path is joined to its slave's path with the tree's PathSeparator "/"
        /// from the designer, for example "S1/Inputs".
        /// </summary>
        public string GetNodePath(TreeNode treeNode)
        {
            if (treeNode.Parent == null)
            {
                return treeNode.Text;
            }
            if (treeNode.Tag is Slave)
            {
                return treeNode.Text;
            }
            return MyString.New(GetNodePath(treeNode.Parent), m_TreeView.PathSeparator, treeNode.Text);
        }

        /// <summary>
        /// Gives (null, null) for the root, (slave, null) for a slave node and (parent's slave,
        /// node text) for a location node. This pair is handed to the register list as its filter.
        /// </summary>
        private void GetNodeDevPath(TreeNode treeNode, out Slave slave, out string location)
        {
            if (treeNode.Parent == null)
            {
                slave = null;
                location = null;
                return;
            }
            if (treeNode.Tag is Slave)
            {
                slave = (Slave)treeNode.Tag;
                location = null;
                return;
            }
            // Otherwise the tree node is a child node
            slave = (Slave)treeNode.Parent.Tag;
            location = treeNode.Text;
        }
        #endregion

        #region Node Modification
        // There is no point in having duplicates because the node specifies the slave and its locations
        // Therefore, I find the registers based on the nodes instead of finding nodes based on the registers
        private void SyncTreeNodes()
        {
            // Without a root there is nothing to attach nodes to.
            if (m_TopNode == null)
            {
                return;
            }

            // ---------------------------------------
            // Remove slave nodes that are no longer needed
            // ---------------------------------------
            Slave[] slaves = m_SourceRegisters.Slaves().ToArray();
            // Iterates over a copied array because removing from a TreeNodeCollection while
            // enumerating it is not allowed. Every root child is expected to carry a Slave in its
            // Tag.
            foreach (TreeNode treeNode in m_TopNode.Nodes.Cast<TreeNode>().ToArray())
            {
                if (slaves.Contains((Slave)treeNode.Tag) == false)
                {
                    m_TopNode.Nodes.Remove(treeNode);
                }
            }

            foreach (Slave slave in slaves)
            {
                // ---------------------------------------
                // Add the new slave nodes
                // ---------------------------------------
                TreeNode treeNode = FindNode(slave);
                if (treeNode == null)
                {
                    // The key is the slave name, so FindNode(slave) can find this node by key on
                    // the next sync.
                    treeNode = m_TopNode.Nodes.Add(slave.Name, slave.Name);
                    treeNode.Tag = slave;
                }
                // ---------------------------------------
                // Locations of the slave
                // ---------------------------------------
                string[] locations = m_SourceRegisters.ChildrenOf(slave).Locations().ToArray();

                // ---------------------------------------
                // Remove location nodes that are not children of the slave node anymore
                // ---------------------------------------
                foreach (TreeNode locationTreeNode in treeNode.Nodes.Cast<TreeNode>().ToArray())
                {
                    // The comparison ignores case, so a location that differs only in letter case
                    // keeps its node.
                    if (locations.InsensitivelyContains(locationTreeNode.Text) == false)
                    {
                        treeNode.Nodes.Remove(locationTreeNode);
                    }
                }
                // ---------------------------------------
                // Add new location nodes
                // ---------------------------------------
                foreach (string location in locations)
                {
                    // New location nodes are keyed by their location text, which lets
                    // FindNode(slave, location) find them by key.
                    if (FindNode(slave, location) == null)
                    {
                        treeNode.Nodes.Add(location, location).Tag = null;
                    }
                }
            }
        }
        #endregion

        #region Event Handling
        private bool m_ContextMenuEnabled;

        private void TreeView_DrawNode(object sender, EventArgs e)
        {
            TreeNode treeNode = ((DrawTreeNodeEventArgs)e).Node;
            if (treeNode == null)
            {
                return;
            }

            // Without focus, only the selected node is custom-drawn, so the selection stays
            // highlighted. With focus, only the node the visible context menu was opened on is
            // custom-drawn, and the selected node uses the default system look.
            if (m_TreeView.Focused == false)
            {
                ((DrawTreeNodeEventArgs)e).DrawDefault = ((DrawTreeNodeEventArgs)e).State.HasFlag(TreeNodeStates.Selected) == false;
            }
            else
            {
                ((DrawTreeNodeEventArgs)e).DrawDefault = ContextMenu.Visible == false || 
                                                         ContextMenu.TreeNode != treeNode;
            }

            if (((DrawTreeNodeEventArgs)e).DrawDefault)
            {
                return;
            }

            Color fore = BradaTec.Background;
            // The node's bounds are filled with the teal brush and the text is drawn in the
            // background colour over it.
            SolidBrush back = new SolidBrush(BradaTec.Teal);

            // First, draw the background rectangle
            ((DrawTreeNodeEventArgs)e).Graphics.FillRectangle(back, treeNode.Bounds);

            // Then, draw the text of the node
            TextRenderer.DrawText(((DrawTreeNodeEventArgs)e).Graphics,
                                  treeNode.Text,
                                  treeNode.NodeFont ?? m_TreeView.Font,
                                  treeNode.Bounds,
                                  fore,
                                  TextFormatFlags.Default);
        }

        private void TreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Every collapse is cancelled; with ShowPlusMinus off and ExpandAll on load, the tree
            // always stays fully expanded.
            e.Cancel = true;
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (SelectedNode == null)
            {
                return;
            }
            string path = GetNodePath(SelectedNode);
            // Skips re-filtering when the same path is selected again, for example by ResumeUpdate
            // restoring the previous selection.
            if (path.InsensitivelyEquals(m_LastSelectedNodePath))
            {
                return;
            }
            m_LastSelectedNodePath = path;
            SetServerWaitCursor(true);
            if (this.RegisterListView != null)
            {
                Slave slave;
                string location;
                GetNodeDevPath(SelectedNode, out slave, out location);
                // The list's update tap and data-source edit wrap the group, filter and sort
                // steps, so the list refreshes once.
                this.RegisterListView.UpdateTap.Suspend();
                this.RegisterListView.BeginDataSourceEdit();
                this.RegisterListView.ShowingGroup = GetNodePath(SelectedNode);
                this.RegisterListView.FilterList(slave, location);
                this.RegisterListView.SortList();
                this.RegisterListView.EndDataSourceEdit();
                this.RegisterListView.UpdateTap.Resume();
            }
            // Raised whenever the selected path changes, with or without an attached register
            // list.
            AfterSelect.RaiseEvent(this, e);
            SetServerWaitCursor(false);
        }

        private void TreeView_MouseUp(object seder, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            // The point is in tree coordinates. It also fits this control because the borderless
            // tree is docked to fill it at (0, 0).
            ShowContextMenu(e.Location);
        }

        #region Context Menu
        /// <summary>
        /// Bit 0 holds Explore, while bits 8 and 9 hold the IO operations.
        /// </summary>
        [Flags()]
        public enum ContextMenuKey : int
        {
            None  =  0,
            Explore = 1 << 0,
            Read = 1 << 8,
            Write = 1 << 9,
            // The panels' name for the IO items; it stands before Reset so that Enum.GetName of
            // Reset's value still gives "Reset".
            ByMask = IOMask,
            /// <summary>
            /// Reset has both IO bits set: 256 | 512 = 768.
            /// </summary>
            Reset = 1 << 9 | 1 << 8,
            IOMask =        (1 << 9) | (1 << 8)
        }

        public bool PromptContextMenuItem(ContextMenuKey key, TreeNode treeNode)
        {
            // Masking with Reset's value (768) tests for either IO bit. Read gives 256 & 768 =
            // 256, so it is prompted, while Explore gives 1 & 768 = 0 and is allowed without a
            // prompt.
            if ((key & ContextMenuKey.Reset) != 0)
            {
                return PromptToIOContextMenuItem(key, treeNode);
            }
            return true;
        }

        private bool PromptToIOContextMenuItem(ContextMenuKey key, TreeNode treeNode)
        {
            // The key's enum name, such as "Read", becomes the operation label in the prompt.
            string ioLabel = Enum.GetName(typeof(ContextMenuKey), key);
            string nodeLabel = GetNodePath(treeNode).EncloseDoubleQutoes();
            return RegisterExplorerView.PromptToIO(this.FindForm(), ioLabel, "all in", nodeLabel);
        }

        private class TreeNodeComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode a = x as TreeNode;
                TreeNode b = y as TreeNode;
                // Compares node texts ignoring case, so "io" and "IO" sort as equal. Sort applies
                // this comparer at every level of the tree.
                return string.Compare(a.Text, b.Text, true);
            }
        }

        private void ShowContextMenu(System.Drawing.Point point)
        {
            if (ContextMenuEnabled == false)
            {
                return;
            }

            // -------------------------------------------------------------------------------------------
            // Cannot confirm if the node has been found from node.Bounds.Contains(point)
            // -------------------------------------------------------------------------------------------
            TreeNode treeNode = m_TreeView.GetNodeAt(point);
            if (treeNode == null)
            {
                return;
            }
            // The clicked node, not the selected one, becomes the menu's target for drawing,
            // Explore and the IO handlers.
            ContextMenu.TreeNode = treeNode;

            ContextMenu.ExcludeAllItems();

            string nodePath = GetNodePath(treeNode).EncloseDoubleQutoes();
            m_ExploreToolStripMenuItem.Text = "Explore " + nodePath + " registers";
            // Explore is disabled on the node that is already selected, since choosing it would
            // change nothing.
            m_ExploreToolStripMenuItem.Enabled = (treeNode != SelectedNode);
            m_ReadAllToolStripMenuItem.Text = "Read all "  + nodePath + " registers";
            m_WriteAllToolStripMenuItem.Text = "Write all "  + nodePath + " registers";
            m_ResetAllToolStripMenuItem.Text = "Reset all " + nodePath + " registers";

            ContextMenu.IncludeItem(m_ExploreToolStripMenuItem);
            ContextMenu.SeparateItem();
            ContextMenu.IncludeItem(m_ReadAllToolStripMenuItem);
            ContextMenu.IncludeItem(m_WriteAllToolStripMenuItem);
            ContextMenu.IncludeItem(m_ResetAllToolStripMenuItem);

            // No menu is shown when the rebuild leaves no item included.
            if (ContextMenu.Empty)
            {
                return;
            }
            ContextMenu.Show(this, point);
        }

        private void ContextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (ContextMenu.TreeNode == null)
            {
                return;
            }
            // Repaints only the targeted node so its menu highlight gives way to default drawing.
            m_TreeView.Invalidate(ContextMenu.TreeNode.Bounds);
        }

        private void ExploreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting SelectedNode runs TreeView_AfterSelect, which filters the register list to
            // the chosen node.
            SelectedNode = ContextMenu.TreeNode;
        }

        private void IOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ContextMenuKey key = ContextMenu.GetItemKey((ToolStripItem) sender);
            // Explore's key has no IO bit and is ignored here.
            if ((key & ContextMenuKey.Reset) == 0)
            {
                return;
            }
            TreeNode treeNode = ContextMenu.TreeNode;
            string ioLabel = Enum.GetName(typeof(ContextMenuKey), key);
            string nodeLabel = GetNodePath(treeNode).EncloseDoubleQutoes();
            if (this.RegisterListView != null)
            {
                // List updates are held back while the IO runs on every register under the node,
                // then released.
                this.RegisterListView.UpdateTap.Suspend();
            }
            Form parent = this.FindForm();
            // The registers are copied into an array of IRegisterOrBit before being handed to
            // PerformIO.
            IRegisterOrBit[] registers = Registers(treeNode).ToArray();
            RegisterExplorerView.PerformIO(parent, registers, ioLabel, "all in", nodeLabel);
            if (this.RegisterListView != null)
            {
                this.RegisterListView.UpdateTap.Resume();
            }
        }
        #endregion
        #endregion

        private void SlaveTreeView_Load(object sender, EventArgs e)
        {
            // Nodes added before the control loads are shown expanded, since collapsing is never
            // allowed.
            m_TreeView.ExpandAll();
        }
    }
}
