namespace TelneVo.Extensions
{
    partial class SlaveTreeView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_TreeView = new System.Windows.Forms.TreeView();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ExploreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ReadAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_WriteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ResetAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TreeView
            // 
            this.m_TreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.m_TreeView.FullRowSelect = true;
            this.m_TreeView.HideSelection = false;
            this.m_TreeView.Indent = 16;
            this.m_TreeView.Location = new System.Drawing.Point(0, 0);
            this.m_TreeView.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.m_TreeView.Name = "m_TreeView";
            this.m_TreeView.PathSeparator = "/";
            this.m_TreeView.ShowPlusMinus = false;
            this.m_TreeView.Size = new System.Drawing.Size(200, 400);
            this.m_TreeView.TabIndex = 0;
            this.m_TreeView.TabStop = false;
            this.m_TreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView_BeforeCollapse);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ExploreToolStripMenuItem,
            this.m_ToolStripSeparator1,
            this.m_ReadAllToolStripMenuItem,
            this.m_WriteAllToolStripMenuItem,
            this.m_ResetAllToolStripMenuItem});
            this.m_ContextMenuStrip.Name = "treeNodeContextMenu";
            this.m_ContextMenuStrip.ShowItemToolTips = false;
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(118, 98);

            // 
            // m_ExploreToolStripMenuItem
            //
            this.m_ExploreToolStripMenuItem.Name = "m_ExploreToolStripMenuItem";
            this.m_ExploreToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.m_ExploreToolStripMenuItem.Text = "Explore";
            this.m_ExploreToolStripMenuItem.Click += new System.EventHandler(this.ExploreToolStripMenuItem_Click);
            // 
            // m_ToolStripSeparator1
            // 
            this.m_ToolStripSeparator1.Name = "m_ToolStripSeparator1";
            this.m_ToolStripSeparator1.Size = new System.Drawing.Size(114, 6);
            // 
            // m_ReadAllToolStripMenuItem
            // 
            this.m_ReadAllToolStripMenuItem.Name = "m_ReadAllToolStripMenuItem";
            this.m_ReadAllToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.m_ReadAllToolStripMenuItem.Text = "Read all";
            this.m_ReadAllToolStripMenuItem.Click += new System.EventHandler(this.IOToolStripMenuItem_Click);
            // 
            // m_WriteAllToolStripMenuItem
            // 
            this.m_WriteAllToolStripMenuItem.Name = "m_WriteAllToolStripMenuItem";
            this.m_WriteAllToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.m_WriteAllToolStripMenuItem.Text = "Write all";
            this.m_WriteAllToolStripMenuItem.Click += new System.EventHandler(this.IOToolStripMenuItem_Click);
            // 
            // m_ResetAllToolStripMenuItem
            //
            this.m_ResetAllToolStripMenuItem.Name = "m_ResetAllToolStripMenuItem";
            this.m_ResetAllToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.m_ResetAllToolStripMenuItem.Text = "Reset all";
            this.m_ResetAllToolStripMenuItem.Click += new System.EventHandler(this.IOToolStripMenuItem_Click);
            // 
            // SlaveTreeView
            //
            this.Controls.Add(this.m_TreeView);
            this.Name = "SlaveTreeView";
            this.Size = new System.Drawing.Size(200, 400);
            this.Load += new System.EventHandler(this.SlaveTreeView_Load);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip m_ToolTip;
        private System.Windows.Forms.TreeView m_TreeView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ExploreToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator m_ToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_ReadAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_WriteAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ResetAllToolStripMenuItem;
        #endregion
    }
}
