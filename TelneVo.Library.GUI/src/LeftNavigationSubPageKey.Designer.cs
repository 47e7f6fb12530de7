namespace TelneVo.Library.GUI
{
	partial class LeftNavigationSubPageKey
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
			this.m_LabelText = new System.Windows.Forms.Label();
			this.m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_PictureBox = new System.Windows.Forms.PictureBox();
			this.m_LabelPlusMinus = new System.Windows.Forms.Label();
			this.m_TableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// m_LabelText
			// 
			this.m_LabelText.AutoSize = true;
			this.m_LabelText.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_LabelText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelText.Location = new System.Drawing.Point(32, 0);
			this.m_LabelText.Margin = new System.Windows.Forms.Padding(0);
			this.m_LabelText.Name = "m_LabelText";
			this.m_LabelText.Size = new System.Drawing.Size(68, 16);
			this.m_LabelText.TabIndex = 0;
			this.m_LabelText.Text = "TEXT";
			this.m_LabelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_LabelText.Click += new System.EventHandler(this.LabelText_Click);
			this.m_LabelText.MouseEnter += new System.EventHandler(this.LabelText_MouseEnter);
			this.m_LabelText.MouseLeave += new System.EventHandler(this.LabelText_MouseLeave);
			// 
			// m_TableLayoutPanel
			// 
			this.m_TableLayoutPanel.AutoSize = true;
			this.m_TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_TableLayoutPanel.ColumnCount = 3;
			this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_TableLayoutPanel.Controls.Add(this.m_LabelText, 1, 0);
			this.m_TableLayoutPanel.Controls.Add(this.m_PictureBox, 0, 0);
			this.m_TableLayoutPanel.Controls.Add(this.m_LabelPlusMinus, 2, 0);
			this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
			this.m_TableLayoutPanel.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
			this.m_TableLayoutPanel.RowCount = 1;
			this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanel.Size = new System.Drawing.Size(120, 16);
			this.m_TableLayoutPanel.TabIndex = 1;
			this.m_TableLayoutPanel.SizeChanged += new System.EventHandler(this.TableLayoutPanel_SizeChanged);
			// 
			// m_PictureBox
			// 
			this.m_PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PictureBox.Image = global::TelneVo.Library.GUI.Properties.Resources.BULLET_16X16;
			this.m_PictureBox.Location = new System.Drawing.Point(16, 0);
			this.m_PictureBox.Margin = new System.Windows.Forms.Padding(0);
			this.m_PictureBox.Name = "m_PictureBox";
			this.m_PictureBox.Size = new System.Drawing.Size(16, 16);
			this.m_PictureBox.TabIndex = 1;
			this.m_PictureBox.TabStop = false;
			// 
			// m_LabelPlusMinus
			// 
			this.m_LabelPlusMinus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelPlusMinus.Location = new System.Drawing.Point(100, 0);
			this.m_LabelPlusMinus.Margin = new System.Windows.Forms.Padding(0);
			this.m_LabelPlusMinus.Name = "m_LabelPlusMinus";
			this.m_LabelPlusMinus.Size = new System.Drawing.Size(20, 16);
			this.m_LabelPlusMinus.TabIndex = 0;
			this.m_LabelPlusMinus.Text = "+";
			this.m_LabelPlusMinus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_LabelPlusMinus.Visible = false;
			// 
			// LeftNavigationSubPageKey
			// 
			this.Controls.Add(this.m_TableLayoutPanel);
			this.Name = "LeftNavigationSubPageKey";
			this.Size = new System.Drawing.Size(120, 16);
			this.Load += new System.EventHandler(this.LeftNavigationPageTitle_Load);
			this.m_TableLayoutPanel.ResumeLayout(false);
			this.m_TableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label m_LabelText;
		private TableLayoutPanel m_TableLayoutPanel;
		private System.Windows.Forms.PictureBox m_PictureBox;
		private System.Windows.Forms.Label m_LabelPlusMinus;
	}
}
