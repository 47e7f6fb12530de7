namespace TelneVo.Library.GUI
{
	partial class MaximPageControl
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
			this.components = new System.ComponentModel.Container();
			this.m_SplitContainer = new System.Windows.Forms.SplitContainer();
			this.m_PanelLeft = new System.Windows.Forms.Panel();
			this.m_PanelRight = new System.Windows.Forms.Panel();
			this.m_PanelRoot = new TelneVo.Library.GUI.Panel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.m_SplitContainer)).BeginInit();
			this.m_SplitContainer.Panel1.SuspendLayout();
			this.m_SplitContainer.Panel2.SuspendLayout();
			this.m_SplitContainer.SuspendLayout();
			this.m_PanelRoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_SplitContainer
			// 
			this.m_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_SplitContainer.IsSplitterFixed = true;
			this.m_SplitContainer.Location = new System.Drawing.Point(1, 1);
			this.m_SplitContainer.Name = "m_SplitContainer";
			// 
			// m_SplitContainer.Panel1
			// 
			this.m_SplitContainer.Panel1.Controls.Add(this.m_PanelLeft);
			this.m_SplitContainer.Panel1.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.m_SplitContainer.Panel1MinSize = 0;
			// 
			// m_SplitContainer.Panel2
			// 
			this.m_SplitContainer.Panel2.Controls.Add(this.m_PanelRight);
			this.m_SplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.m_SplitContainer.Panel2MinSize = 0;
			this.m_SplitContainer.Size = new System.Drawing.Size(638, 478);
			this.m_SplitContainer.SplitterDistance = 211;
			this.m_SplitContainer.SplitterWidth = 3;
			this.m_SplitContainer.TabIndex = 0;
			this.m_SplitContainer.TabStop = false;
			// 
			// m_PanelLeft
			// 
			this.m_PanelLeft.AutoSize = true;
			this.m_PanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelLeft.Location = new System.Drawing.Point(3, 3);
			this.m_PanelLeft.Name = "m_PanelLeft";
			this.m_PanelLeft.Size = new System.Drawing.Size(208, 472);
			this.m_PanelLeft.TabIndex = 0;
			// 
			// m_PanelRight
			// 
			this.m_PanelRight.AutoSize = true;
			this.m_PanelRight.BackColor = System.Drawing.Color.White;
			this.m_PanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelRight.Location = new System.Drawing.Point(0, 3);
			this.m_PanelRight.Name = "m_PanelRight";
			this.m_PanelRight.Size = new System.Drawing.Size(421, 472);
			this.m_PanelRight.TabIndex = 0;
			// 
			// m_PanelRoot
			// 
			this.m_PanelRoot.AutoSize = true;
			this.m_PanelRoot.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
			this.m_PanelRoot.Controls.Add(this.m_SplitContainer);
			this.m_PanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelRoot.Location = new System.Drawing.Point(0, 0);
			this.m_PanelRoot.Margin = new System.Windows.Forms.Padding(0);
			this.m_PanelRoot.Name = "m_PanelRoot";
			this.m_PanelRoot.Size = new System.Drawing.Size(640, 480);
			this.m_PanelRoot.TabIndex = 1;
			// 
			// MaximPageControl
			// 
			this.Controls.Add(this.m_PanelRoot);
			this.Name = "MaximPageControl";
			this.Size = new System.Drawing.Size(640, 480);
			this.Load += new System.EventHandler(this.MaximPageControl_Load);
			this.SizeChanged += new System.EventHandler(this.MaximPageControl_SizeChanged);
			this.m_SplitContainer.Panel1.ResumeLayout(false);
			this.m_SplitContainer.Panel1.PerformLayout();
			this.m_SplitContainer.Panel2.ResumeLayout(false);
			this.m_SplitContainer.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_SplitContainer)).EndInit();
			this.m_SplitContainer.ResumeLayout(false);
			this.m_PanelRoot.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.SplitContainer m_SplitContainer;
		private System.Windows.Forms.Panel m_PanelRight;
		private System.Windows.Forms.Panel m_PanelLeft;
		private Panel m_PanelRoot;
	}
}
