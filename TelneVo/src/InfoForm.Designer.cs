namespace TelneVo
{
	partial class InfoForm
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
			this.m_LabelCopyright = new System.Windows.Forms.Label();
			this.m_LabelVersion = new System.Windows.Forms.Label();
			this.buttonMaximLogo = new System.Windows.Forms.Button();
			this.m_LinkLabelWebsite = new System.Windows.Forms.LinkLabel();
			this.tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.tableLayoutPanel2 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.tableLayoutPanel3 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_LinkLabelSupport = new System.Windows.Forms.LinkLabel();
			this.buttonOK = new MaximStyle.MaximButton();
			this.m_CheckBoxDisSplashScr = new MaximStyle.MaximCheckBox();
			this.m_RichTextBoxDetail = new System.Windows.Forms.RichTextBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_LabelCopyright
			// 
			this.m_LabelCopyright.AutoSize = true;
			this.m_LabelCopyright.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelCopyright.Location = new System.Drawing.Point(12, 147);
			this.m_LabelCopyright.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this.m_LabelCopyright.Name = "m_LabelCopyright";
			this.m_LabelCopyright.Size = new System.Drawing.Size(609, 15);
			this.m_LabelCopyright.TabIndex = 0;
			this.m_LabelCopyright.Text = "$COPYRIGHT$";
			// 
			// m_LabelVersion
			// 
			this.m_LabelVersion.AutoSize = true;
			this.m_LabelVersion.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelVersion.Location = new System.Drawing.Point(12, 126);
			this.m_LabelVersion.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this.m_LabelVersion.Name = "m_LabelVersion";
			this.m_LabelVersion.Size = new System.Drawing.Size(609, 15);
			this.m_LabelVersion.TabIndex = 0;
			this.m_LabelVersion.Text = "$VERSION$";
			// 
			// buttonMaximLogo
			// 
			this.buttonMaximLogo.AutoSize = true;
			this.buttonMaximLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonMaximLogo.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonMaximLogo.FlatAppearance.BorderSize = 0;
			this.buttonMaximLogo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.buttonMaximLogo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.buttonMaximLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMaximLogo.Image = ((System.Drawing.Image)(global::TelneVo.Properties.Resources.MAXIM_LOGO));
			this.buttonMaximLogo.Location = new System.Drawing.Point(3, 24);
			this.buttonMaximLogo.Margin = new System.Windows.Forms.Padding(3, 24, 3, 18);
			this.buttonMaximLogo.Name = "buttonMaximLogo";
			this.buttonMaximLogo.Size = new System.Drawing.Size(237, 81);
			this.buttonMaximLogo.TabIndex = 0;
			this.buttonMaximLogo.UseVisualStyleBackColor = true;
			this.buttonMaximLogo.Click += new System.EventHandler(this.ButtonMaximLogo_Click);
			// 
			// m_LinkLabelWebsite
			// 
			this.m_LinkLabelWebsite.AutoSize = true;
			this.m_LinkLabelWebsite.LinkColor = System.Drawing.Color.Blue;
			this.m_LinkLabelWebsite.Location = new System.Drawing.Point(3, 0);
			this.m_LinkLabelWebsite.Name = "m_LinkLabelWebsite";
			this.m_LinkLabelWebsite.Size = new System.Drawing.Size(74, 15);
			this.m_LinkLabelWebsite.TabIndex = 4;
			this.m_LinkLabelWebsite.TabStop = true;
			this.m_LinkLabelWebsite.Text = "$WEBSITE$";
			this.m_LinkLabelWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelWebsite_LinkClicked);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.m_LabelCopyright, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.buttonMaximLogo, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.m_LabelVersion, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.m_CheckBoxDisSplashScr, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.m_RichTextBoxDetail, 0, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(624, 446);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonOK, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 407);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(618, 36);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel3.ColumnCount = 1;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Controls.Add(this.m_LinkLabelWebsite, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.m_LinkLabelSupport, 0, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 2;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.Size = new System.Drawing.Size(531, 30);
			this.tableLayoutPanel3.TabIndex = 1;
			// 
			// m_LinkLabelSupport
			// 
			this.m_LinkLabelSupport.AutoSize = true;
			this.m_LinkLabelSupport.LinkColor = System.Drawing.Color.Blue;
			this.m_LinkLabelSupport.Location = new System.Drawing.Point(3, 15);
			this.m_LinkLabelSupport.Name = "m_LinkLabelSupport";
			this.m_LinkLabelSupport.Size = new System.Drawing.Size(79, 15);
			this.m_LinkLabelSupport.TabIndex = 4;
			this.m_LinkLabelSupport.TabStop = true;
			this.m_LinkLabelSupport.Text = "$SUPPORT$";
			this.m_LinkLabelSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelSupport_LinkClicked);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(540, 3);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// m_CheckBoxDisSplashScr
			// 
			this.m_CheckBoxDisSplashScr.AutoSize = true;
			this.m_CheckBoxDisSplashScr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_CheckBoxDisSplashScr.Location = new System.Drawing.Point(12, 382);
			this.m_CheckBoxDisSplashScr.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this.m_CheckBoxDisSplashScr.Name = "m_CheckBoxDisSplashScr";
			this.m_CheckBoxDisSplashScr.Size = new System.Drawing.Size(609, 19);
			this.m_CheckBoxDisSplashScr.TabIndex = 0;
			this.m_CheckBoxDisSplashScr.TabStop = false;
			this.m_CheckBoxDisSplashScr.Text = "Disable Splash Screen";
			this.m_CheckBoxDisSplashScr.UseVisualStyleBackColor = true;
			this.m_CheckBoxDisSplashScr.CheckedChanged += new System.EventHandler(this.CheckBoxDisSplashScr_CheckedChanged);
			// 
			// m_RichTextBoxDetail
			// 
			this.m_RichTextBoxDetail.BackColor = System.Drawing.Color.White;
			this.m_RichTextBoxDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_RichTextBoxDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_RichTextBoxDetail.Location = new System.Drawing.Point(12, 177);
			this.m_RichTextBoxDetail.Margin = new System.Windows.Forms.Padding(12);
			this.m_RichTextBoxDetail.Name = "m_RichTextBoxDetail";
			this.m_RichTextBoxDetail.ReadOnly = true;
			this.m_RichTextBoxDetail.Size = new System.Drawing.Size(600, 190);
			this.m_RichTextBoxDetail.TabIndex = 0;
			this.m_RichTextBoxDetail.TabStop = false;
			this.m_RichTextBoxDetail.Text = "";
			// 
			// InfoForm
			// 
			this.ClientSize = new System.Drawing.Size(624, 446);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(640, 480);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "InfoForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Information";
			this.Load += new System.EventHandler(this.AboutForm_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button buttonMaximLogo;
		private System.Windows.Forms.Label m_LabelVersion;
		private System.Windows.Forms.Label m_LabelCopyright;
		private System.Windows.Forms.LinkLabel m_LinkLabelWebsite;
		private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
		private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel2;
		private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.LinkLabel m_LinkLabelSupport;
		private MaximStyle.MaximButton buttonOK;
		private MaximStyle.MaximCheckBox m_CheckBoxDisSplashScr;
		private System.Windows.Forms.RichTextBox m_RichTextBoxDetail;
	}
}
