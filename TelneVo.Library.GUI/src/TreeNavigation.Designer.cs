namespace TelneVo.Library.GUI
{
	partial class TreeNavigation
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Page Title 0");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Sub Page Key 1-A");
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Sub Page Key 1-B");
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Sub Page Key 1-C");
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Page Title 1", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4});
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Page Title 2");
			System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Page Title 3");
			this.m_TreeView = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// m_TreeView
			// 
			this.m_TreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TreeView.FullRowSelect = true;
			this.m_TreeView.HideSelection = false;
			this.m_TreeView.Location = new System.Drawing.Point(0, 0);
			this.m_TreeView.Name = "m_TreeView";
			treeNode1.Name = "Node0";
			treeNode1.Text = "Page Title 0";
			treeNode2.Name = "Node4";
			treeNode2.Text = "Sub Page Key 1-A";
			treeNode3.Name = "Node5";
			treeNode3.Text = "Sub Page Key 1-B";
			treeNode4.Name = "Node6";
			treeNode4.Text = "Sub Page Key 1-C";
			treeNode5.Name = "Node1";
			treeNode5.Text = "Page Title 1";
			treeNode6.Name = "Node2";
			treeNode6.Text = "Page Title 2";
			treeNode7.Name = "Node3";
			treeNode7.Text = "Page Title 3";
			this.m_TreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode5,
            treeNode6,
            treeNode7});
			this.m_TreeView.Size = new System.Drawing.Size(200, 480);
			this.m_TreeView.TabIndex = 0;
			this.m_TreeView.TabStop = false;
			this.m_TreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
			// 
			// TreeNavigation
			// 
			this.Controls.Add(this.m_TreeView);
			this.Name = "TreeNavigation";
			this.Size = new System.Drawing.Size(200, 480);
			this.Load += new System.EventHandler(this.Navigation_Load);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TreeView m_TreeView;
	}
}
