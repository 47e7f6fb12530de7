namespace TelneVo.Extensions.UIC_MICOM
{
	partial class UIC_MICOM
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
			this.SuspendLayout();
			// 
			// m_ToolTip
			// 
			this.m_ToolTip.AutoPopDelay = 60000;
			this.m_ToolTip.InitialDelay = 500;
			this.m_ToolTip.ReshowDelay = 100;
			// 
			// UIC
			// 
			this.Name = "UIC";
			this.Size = new System.Drawing.Size(622, 542);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ToolTip m_ToolTip;
	}
}
