namespace TelneVo.Extensions.RegDashboard
{
    partial class AddRegForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TreeView = new System.Windows.Forms.TreeView();
            this.m_ButtonOK = new System.Windows.Forms.Button();
            this.m_ButtonCancel = new System.Windows.Forms.Button();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.ColumnCount = 3;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TreeView, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonOK, 1, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonCancel, 2, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(324, 401);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_TreeView
            // 
            this.m_TableLayoutPanelRoot.SetColumnSpan(this.m_TreeView, 3);
            this.m_TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TreeView.HideSelection = false;
            this.m_TreeView.Location = new System.Drawing.Point(3, 3);
            this.m_TreeView.Name = "m_TreeView";
            this.m_TreeView.Size = new System.Drawing.Size(318, 365);
            this.m_TreeView.TabIndex = 0;
            this.m_TreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.m_TreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonOK.Enabled = false;
            this.m_ButtonOK.Location = new System.Drawing.Point(167, 374);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new System.Drawing.Size(74, 24);
            this.m_ButtonOK.TabIndex = 1;
            this.m_ButtonOK.Text = "OK";
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            this.m_ButtonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonCancel.Location = new System.Drawing.Point(247, 374);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(74, 24);
            this.m_ButtonCancel.TabIndex = 2;
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            this.m_ButtonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // AddRegForm
            // 
            this.AcceptButton = this.m_ButtonOK;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(324, 401);
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "AddRegForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Register/Bit";
            this.Load += new System.EventHandler(this.AddRegForm_Load);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.TreeView m_TreeView;
        private System.Windows.Forms.Button m_ButtonOK;
        private System.Windows.Forms.Button m_ButtonCancel;
    }
}
