using TelneVo.Library.GUI;

namespace TelneVo
{
	partial class CmodCommLogForm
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
			this.tableLayoutPanel2 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_ButtonSaveAs = new MaximStyle.MaximButton();
			this.m_TextBoxPath = new TelneVo.Library.GUI.PathTextBox();
			this.tableLayoutPanel3 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_ButtonReset = new MaximStyle.MaximButton();
			this.m_CheckBoxAutoScroll = new MaximStyle.MaximCheckBox();
			this.m_ButtonSave = new MaximStyle.MaximButton();
			this.m_RichTextBox = new System.Windows.Forms.RichTextBox();
			this.m_ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_TimerAutoScroll = new System.Windows.Forms.Timer(this.components);
			this.m_TableLayoutPanelRoot.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TableLayoutPanelRoot
			// 
			this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
			this.m_TableLayoutPanelRoot.ColumnCount = 1;
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelRoot.Controls.Add(this.tableLayoutPanel2, 0, 2);
			this.m_TableLayoutPanelRoot.Controls.Add(this.tableLayoutPanel3, 0, 1);
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_RichTextBox, 0, 0);
			this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
			this.m_TableLayoutPanelRoot.RowCount = 3;
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(944, 562);
			this.m_TableLayoutPanelRoot.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Controls.Add(this.m_ButtonSaveAs, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.m_TextBoxPath, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 530);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(938, 29);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// m_ButtonSaveAs
			// 
			this.m_ButtonSaveAs.Location = new System.Drawing.Point(860, 3);
			this.m_ButtonSaveAs.Name = "m_ButtonSaveAs";
			this.m_ButtonSaveAs.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonSaveAs.TabIndex = 0;
			this.m_ButtonSaveAs.TabStop = false;
			this.m_ButtonSaveAs.Text = "Save As...";
			this.m_ButtonSaveAs.UseVisualStyleBackColor = true;
			this.m_ButtonSaveAs.Click += new System.EventHandler(this.ButtonSaveAs_Click);
			// 
			// m_TextBoxPath
			// 
			this.m_TextBoxPath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TextBoxPath.Location = new System.Drawing.Point(3, 4);
			this.m_TextBoxPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
			this.m_TextBoxPath.Name = "m_TextBoxPath";
			this.m_TextBoxPath.ReadOnly = true;
			this.m_TextBoxPath.Size = new System.Drawing.Size(851, 21);
			this.m_TextBoxPath.TabIndex = 1;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.m_ButtonReset, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.m_CheckBoxAutoScroll, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.m_ButtonSave, 2, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 495);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.Size = new System.Drawing.Size(938, 29);
			this.tableLayoutPanel3.TabIndex = 1;
			// 
			// m_ButtonReset
			// 
			this.m_ButtonReset.Location = new System.Drawing.Point(779, 3);
			this.m_ButtonReset.Name = "m_ButtonReset";
			this.m_ButtonReset.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonReset.TabIndex = 0;
			this.m_ButtonReset.TabStop = false;
			this.m_ButtonReset.Text = "Reset";
			this.m_ButtonReset.UseVisualStyleBackColor = true;
			this.m_ButtonReset.Click += new System.EventHandler(this.ButtonReset_Click);
			// 
			// m_CheckBoxAutoScroll
			// 
			this.m_CheckBoxAutoScroll.AutoSize = true;
			this.m_CheckBoxAutoScroll.Checked = true;
			this.m_CheckBoxAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_CheckBoxAutoScroll.Location = new System.Drawing.Point(3, 3);
			this.m_CheckBoxAutoScroll.Name = "m_CheckBoxAutoScroll";
			this.m_CheckBoxAutoScroll.Size = new System.Drawing.Size(84, 19);
			this.m_CheckBoxAutoScroll.TabIndex = 0;
			this.m_CheckBoxAutoScroll.TabStop = false;
			this.m_CheckBoxAutoScroll.Text = "Auto Scroll";
			this.toolTip.SetToolTip(this.m_CheckBoxAutoScroll, "Check to automatically scroll to the bottom-most entry");
			this.m_CheckBoxAutoScroll.UseVisualStyleBackColor = true;
			this.m_CheckBoxAutoScroll.CheckedChanged += new System.EventHandler(this.CheckBoxAutoScroll_CheckedChanged);
			// 
			// m_ButtonSave
			// 
			this.m_ButtonSave.Location = new System.Drawing.Point(860, 3);
			this.m_ButtonSave.Name = "m_ButtonSave";
			this.m_ButtonSave.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonSave.TabIndex = 0;
			this.m_ButtonSave.TabStop = false;
			this.m_ButtonSave.Text = "Save";
			this.m_ButtonSave.UseVisualStyleBackColor = true;
			this.m_ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
			// 
			// m_RichTextBox
			// 
			this.m_RichTextBox.BackColor = System.Drawing.Color.White;
			this.m_RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_RichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_RichTextBox.HideSelection = false;
			this.m_RichTextBox.Location = new System.Drawing.Point(3, 3);
			this.m_RichTextBox.MaxLength = 10000;
			this.m_RichTextBox.Name = "m_RichTextBox";
			this.m_RichTextBox.ReadOnly = true;
			this.m_RichTextBox.Size = new System.Drawing.Size(938, 486);
			this.m_RichTextBox.TabIndex = 0;
			this.m_RichTextBox.TabStop = false;
			this.m_RichTextBox.Text = "";
			// 
			// m_ColumnHeader
			// 
			this.m_ColumnHeader.Text = "";
			this.m_ColumnHeader.Width = 774;
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 60000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.ReshowDelay = 100;
			// 
			// m_TimerAutoScroll
			// 
			this.m_TimerAutoScroll.Interval = 10;
			this.m_TimerAutoScroll.Tick += new System.EventHandler(this.TimerAutoScroll_Tick);
			// 
			// CmodCommLogForm
			// 
			this.ClientSize = new System.Drawing.Size(944, 562);
			this.Controls.Add(this.m_TableLayoutPanelRoot);
			this.Name = "CmodCommLogForm";
			this.Text = "CModComm Log";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CmodCommLogWin_FormClosing);
			this.m_TableLayoutPanelRoot.ResumeLayout(false);
			this.m_TableLayoutPanelRoot.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private TableLayoutPanel m_TableLayoutPanelRoot;
		private TableLayoutPanel tableLayoutPanel2;
		private TableLayoutPanel tableLayoutPanel3;
        private MaximStyle.MaximCheckBox m_CheckBoxAutoScroll;
		private System.Windows.Forms.RichTextBox m_RichTextBox;
        private System.Windows.Forms.ToolTip toolTip;
        private MaximStyle.MaximButton m_ButtonSaveAs;
		private PathTextBox m_TextBoxPath;
        private MaximStyle.MaximButton m_ButtonReset;
		private System.Windows.Forms.ColumnHeader m_ColumnHeader;
		private System.Windows.Forms.Timer m_TimerAutoScroll;
		private MaximStyle.MaximButton m_ButtonSave;
	}
}
