namespace TelneVo
{
	partial class ExtServerWin
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtServerWin));
			this.m_PanelRoot = new System.Windows.Forms.Panel();
			this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// m_PanelRoot
			// 
			this.m_PanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelRoot.Location = new System.Drawing.Point(0, 0);
			this.m_PanelRoot.Name = "m_PanelRoot";
			this.m_PanelRoot.Size = new System.Drawing.Size(624, 420);
			this.m_PanelRoot.TabIndex = 2;
			// 
			// ExtServerWin
			// 
			this.ClientSize = new System.Drawing.Size(624, 442);
			this.Controls.Add(this.m_PanelRoot);
			this.Name = "ExtServerWin";
			this.Text = "ExtServerWin";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExtServerWin_FormClosing);
			this.Load += new System.EventHandler(this.ExtServerWin_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Panel m_PanelRoot;
		private System.Windows.Forms.ToolTip m_ToolTip;
	}
}
