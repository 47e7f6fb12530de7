using System.Drawing;
using System.Windows.Forms;
using MaximStyle;

namespace TelneVo.Library.GUI
{
	partial class MsgBox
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
			m_TableLayoutPanelRoot = new TableLayoutPanel();
			tableLayoutPanelBottom = new TableLayoutPanel();
			m_TextBoxErrorDetails = new RichTextBox();
			tableLayoutPanel6 = new TableLayoutPanel();
			m_ButtonCancel = new MaximButton();
			buttonOK = new MaximButton();
			m_ButtonShowDetails = new Button();
			buttonNo = new MaximButton();
			buttonYes = new MaximButton();
			m_ButtonReportBug = new MaximButton();
			m_TableLayoutPanelTop = new TableLayoutPanel();
			m_ProgressBar = new MaximHProgressBar();
			tableLayoutPanel3 = new TableLayoutPanel();
			pictureBox = new PictureBox();
			tableLayoutPanel4 = new TableLayoutPanel();
			m_LabelMessage = new Label();
			m_LabelDescription = new Label();
			m_LabelProgressDetails = new Label();
			m_TableLayoutPanelRoot.SuspendLayout();
			tableLayoutPanelBottom.SuspendLayout();
			tableLayoutPanel6.SuspendLayout();
			m_TableLayoutPanelTop.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
			tableLayoutPanel4.SuspendLayout();
			SuspendLayout();
			// 
			// m_TableLayoutPanelRoot
			// 
			m_TableLayoutPanelRoot.AutoSize = true;
			m_TableLayoutPanelRoot.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			m_TableLayoutPanelRoot.ColumnCount = 1;
			m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			m_TableLayoutPanelRoot.Controls.Add(tableLayoutPanelBottom, 0, 1);
			m_TableLayoutPanelRoot.Controls.Add(m_TableLayoutPanelTop, 0, 0);
			m_TableLayoutPanelRoot.Dock = DockStyle.Fill;
			m_TableLayoutPanelRoot.Location = new Point(0, 0);
			m_TableLayoutPanelRoot.Margin = new Padding(0);
			m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
			m_TableLayoutPanelRoot.RowCount = 2;
			m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle());
			m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle());
			m_TableLayoutPanelRoot.Size = new Size(624, 446);
			m_TableLayoutPanelRoot.TabIndex = 0;
			// 
			// tableLayoutPanelBottom
			// 
			tableLayoutPanelBottom.AutoSize = true;
			tableLayoutPanelBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanelBottom.ColumnCount = 1;
			tableLayoutPanelBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelBottom.Controls.Add(m_TextBoxErrorDetails, 0, 2);
			tableLayoutPanelBottom.Controls.Add(tableLayoutPanel6, 0, 0);
			tableLayoutPanelBottom.Dock = DockStyle.Fill;
			tableLayoutPanelBottom.Location = new Point(0, 139);
			tableLayoutPanelBottom.Margin = new Padding(0);
			tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
			tableLayoutPanelBottom.Padding = new Padding(18, 0, 18, 0);
			tableLayoutPanelBottom.RowCount = 3;
			tableLayoutPanelBottom.RowStyles.Add(new RowStyle());
			tableLayoutPanelBottom.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
			tableLayoutPanelBottom.RowStyles.Add(new RowStyle());
			tableLayoutPanelBottom.Size = new Size(624, 310);
			tableLayoutPanelBottom.TabIndex = 3;
			// 
			// m_TextBoxErrorDetails
			// 
			m_TextBoxErrorDetails.Dock = DockStyle.Fill;
			m_TextBoxErrorDetails.Location = new Point(18, 43);
			m_TextBoxErrorDetails.Margin = new Padding(0, 0, 0, 18);
			m_TextBoxErrorDetails.Name = "m_TextBoxErrorDetails";
			m_TextBoxErrorDetails.ReadOnly = true;
			m_TextBoxErrorDetails.Size = new Size(588, 249);
			m_TextBoxErrorDetails.TabIndex = 0;
			m_TextBoxErrorDetails.TabStop = false;
			m_TextBoxErrorDetails.Text = "";
			// 
			// tableLayoutPanel6
			// 
			tableLayoutPanel6.AutoSize = true;
			tableLayoutPanel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel6.ColumnCount = 8;
			tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel6.Controls.Add(m_ButtonCancel, 7, 0);
			tableLayoutPanel6.Controls.Add(buttonOK, 6, 0);
			tableLayoutPanel6.Controls.Add(m_ButtonShowDetails, 0, 0);
			tableLayoutPanel6.Controls.Add(buttonNo, 5, 0);
			tableLayoutPanel6.Controls.Add(buttonYes, 4, 0);
			tableLayoutPanel6.Controls.Add(m_ButtonReportBug, 2, 0);
			tableLayoutPanel6.Dock = DockStyle.Fill;
			tableLayoutPanel6.Location = new Point(18, 0);
			tableLayoutPanel6.Margin = new Padding(0);
			tableLayoutPanel6.Name = "tableLayoutPanel6";
			tableLayoutPanel6.RowCount = 1;
			tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel6.Size = new Size(588, 25);
			tableLayoutPanel6.TabIndex = 1;
			// 
			// m_ButtonCancel
			// 
			m_ButtonCancel.DialogResult = DialogResult.Cancel;
			m_ButtonCancel.Location = new Point(525, 0);
			m_ButtonCancel.Margin = new Padding(3, 0, 3, 0);
			m_ButtonCancel.Name = "m_ButtonCancel";
			m_ButtonCancel.Size = new Size(60, 23);
			m_ButtonCancel.TabIndex = 0;
			m_ButtonCancel.TabStop = false;
			m_ButtonCancel.Text = "Cancel";
			m_ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(459, 0);
			buttonOK.Margin = new Padding(3, 0, 3, 0);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size(60, 23);
			buttonOK.TabIndex = 0;
			buttonOK.TabStop = false;
			buttonOK.Text = "OK";
			buttonOK.UseVisualStyleBackColor = true;
			// 
			// m_ButtonShowDetails
			// 
			m_ButtonShowDetails.AutoSize = true;
			m_ButtonShowDetails.Dock = DockStyle.Bottom;
			m_ButtonShowDetails.FlatAppearance.BorderSize = 0;
			m_ButtonShowDetails.FlatStyle = FlatStyle.Flat;
			m_ButtonShowDetails.Location = new Point(0, 0);
			m_ButtonShowDetails.Margin = new Padding(0);
			m_ButtonShowDetails.Name = "m_ButtonShowDetails";
			m_ButtonShowDetails.Size = new Size(56, 25);
			m_ButtonShowDetails.TabIndex = 0;
			m_ButtonShowDetails.TabStop = false;
			m_ButtonShowDetails.Text = "Details";
			m_ButtonShowDetails.TextAlign = ContentAlignment.MiddleLeft;
			m_ButtonShowDetails.UseVisualStyleBackColor = true;
			m_ButtonShowDetails.Click += ButtonShowDetails_Click;
			// 
			// buttonNo
			// 
			buttonNo.DialogResult = DialogResult.No;
			buttonNo.Location = new Point(393, 0);
			buttonNo.Margin = new Padding(3, 0, 3, 0);
			buttonNo.Name = "buttonNo";
			buttonNo.Size = new Size(60, 23);
			buttonNo.TabIndex = 0;
			buttonNo.TabStop = false;
			buttonNo.Text = "No";
			buttonNo.UseVisualStyleBackColor = true;
			// 
			// buttonYes
			// 
			buttonYes.DialogResult = DialogResult.Yes;
			buttonYes.Location = new Point(327, 0);
			buttonYes.Margin = new Padding(3, 0, 3, 0);
			buttonYes.Name = "buttonYes";
			buttonYes.Size = new Size(60, 23);
			buttonYes.TabIndex = 0;
			buttonYes.TabStop = false;
			buttonYes.Text = "Yes";
			buttonYes.UseVisualStyleBackColor = true;
			// 
			// m_ButtonReportBug
			// 
			m_ButtonReportBug.AutoSize = true;
			m_ButtonReportBug.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			m_ButtonReportBug.Location = new Point(222, 0);
			m_ButtonReportBug.Margin = new Padding(3, 0, 3, 0);
			m_ButtonReportBug.Name = "m_ButtonReportBug";
			m_ButtonReportBug.Size = new Size(79, 25);
			m_ButtonReportBug.TabIndex = 0;
			m_ButtonReportBug.TabStop = false;
			m_ButtonReportBug.Text = "Report Bug";
			m_ButtonReportBug.UseVisualStyleBackColor = true;
			m_ButtonReportBug.Click += ButtonReportBug_Click;
			// 
			// m_TableLayoutPanelTop
			// 
			m_TableLayoutPanelTop.AutoSize = true;
			m_TableLayoutPanelTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			m_TableLayoutPanelTop.ColumnCount = 1;
			m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			m_TableLayoutPanelTop.Controls.Add(m_ProgressBar, 0, 2);
			m_TableLayoutPanelTop.Controls.Add(tableLayoutPanel3, 0, 0);
			m_TableLayoutPanelTop.Controls.Add(m_LabelProgressDetails, 0, 3);
			m_TableLayoutPanelTop.Dock = DockStyle.Fill;
			m_TableLayoutPanelTop.Location = new Point(0, 0);
			m_TableLayoutPanelTop.Margin = new Padding(0);
			m_TableLayoutPanelTop.Name = "m_TableLayoutPanelTop";
			m_TableLayoutPanelTop.Padding = new Padding(18);
			m_TableLayoutPanelTop.RowCount = 4;
			m_TableLayoutPanelTop.RowStyles.Add(new RowStyle());
			m_TableLayoutPanelTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			m_TableLayoutPanelTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
			m_TableLayoutPanelTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			m_TableLayoutPanelTop.Size = new Size(624, 139);
			m_TableLayoutPanelTop.TabIndex = 1;
			// 
			// m_ProgressBar
			// 
			m_ProgressBar.BarColor = MaximHProgressBar.eColor.Blue;
			m_ProgressBar.Dock = DockStyle.Fill;
			m_ProgressBar.Location = new Point(18, 86);
			m_ProgressBar.Margin = new Padding(0);
			m_ProgressBar.Name = "m_ProgressBar";
			m_ProgressBar.Size = new Size(588, 15);
			m_ProgressBar.TabIndex = 0;
			m_ProgressBar.TabStop = false;
			// 
			// tableLayoutPanel3
			// 
			tableLayoutPanel3.AutoSize = true;
			tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel3.ColumnCount = 2;
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel3.Controls.Add(pictureBox, 0, 0);
			tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 1, 0);
			tableLayoutPanel3.Dock = DockStyle.Fill;
			tableLayoutPanel3.Location = new Point(18, 18);
			tableLayoutPanel3.Margin = new Padding(0);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 1;
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel3.Size = new Size(588, 48);
			tableLayoutPanel3.TabIndex = 0;
			// 
			// pictureBox
			// 
			pictureBox.Image = Properties.Resources.ERROR_48X48;
			pictureBox.Location = new Point(0, 0);
			pictureBox.Margin = new Padding(0, 0, 8, 0);
			pictureBox.Name = "pictureBox";
			pictureBox.Size = new Size(48, 48);
			pictureBox.TabIndex = 0;
			pictureBox.TabStop = false;
			// 
			// tableLayoutPanel4
			// 
			tableLayoutPanel4.AutoSize = true;
			tableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel4.ColumnCount = 1;
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel4.Controls.Add(m_LabelMessage, 0, 0);
			tableLayoutPanel4.Controls.Add(m_LabelDescription, 0, 1);
			tableLayoutPanel4.Dock = DockStyle.Fill;
			tableLayoutPanel4.Location = new Point(56, 0);
			tableLayoutPanel4.Margin = new Padding(0);
			tableLayoutPanel4.Name = "tableLayoutPanel4";
			tableLayoutPanel4.RowCount = 2;
			tableLayoutPanel4.RowStyles.Add(new RowStyle());
			tableLayoutPanel4.RowStyles.Add(new RowStyle());
			tableLayoutPanel4.Size = new Size(532, 48);
			tableLayoutPanel4.TabIndex = 1;
			// 
			// m_LabelMessage
			// 
			m_LabelMessage.AutoSize = true;
			m_LabelMessage.Dock = DockStyle.Fill;
			m_LabelMessage.Location = new Point(0, 6);
			m_LabelMessage.Margin = new Padding(0, 6, 0, 0);
			m_LabelMessage.Name = "m_LabelMessage";
			m_LabelMessage.Size = new Size(532, 15);
			m_LabelMessage.TabIndex = 0;
			m_LabelMessage.Text = "$MESSAGE";
			// 
			// m_LabelDescription
			// 
			m_LabelDescription.AutoSize = true;
			m_LabelDescription.Dock = DockStyle.Fill;
			m_LabelDescription.Location = new Point(2, 33);
			m_LabelDescription.Margin = new Padding(2, 12, 0, 0);
			m_LabelDescription.Name = "m_LabelDescription";
			m_LabelDescription.Size = new Size(530, 15);
			m_LabelDescription.TabIndex = 1;
			m_LabelDescription.Text = "$DESCRIPTION";
			// 
			// m_LabelProgressDetails
			// 
			m_LabelProgressDetails.Dock = DockStyle.Fill;
			m_LabelProgressDetails.Location = new Point(18, 104);
			m_LabelProgressDetails.Margin = new Padding(0, 3, 0, 3);
			m_LabelProgressDetails.Name = "m_LabelProgressDetails";
			m_LabelProgressDetails.Size = new Size(588, 14);
			m_LabelProgressDetails.TabIndex = 3;
			m_LabelProgressDetails.Text = "$PROGRESS_DETAILS";
			m_LabelProgressDetails.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// MsgBox
			// 
			ClientSize = new Size(624, 446);
			ControlBox = false;
			Controls.Add(m_TableLayoutPanelRoot);
			ForeColor = Color.Black;
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			Name = "MsgBox";
			Text = "$CAPTION";
			m_TableLayoutPanelRoot.ResumeLayout(false);
			m_TableLayoutPanelRoot.PerformLayout();
			tableLayoutPanelBottom.ResumeLayout(false);
			tableLayoutPanelBottom.PerformLayout();
			tableLayoutPanel6.ResumeLayout(false);
			tableLayoutPanel6.PerformLayout();
			m_TableLayoutPanelTop.ResumeLayout(false);
			m_TableLayoutPanelTop.PerformLayout();
			tableLayoutPanel3.ResumeLayout(false);
			tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
			tableLayoutPanel4.ResumeLayout(false);
			tableLayoutPanel4.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private TableLayoutPanel m_TableLayoutPanelRoot;
		private TableLayoutPanel tableLayoutPanelBottom;
		private RichTextBox m_TextBoxErrorDetails;
		private TableLayoutPanel tableLayoutPanel6;
		private MaximButton buttonOK;
		private MaximButton buttonNo;
		private MaximButton buttonYes;
		private MaximButton m_ButtonReportBug;
		private TableLayoutPanel m_TableLayoutPanelTop;
		private TableLayoutPanel tableLayoutPanel3;
		private TableLayoutPanel tableLayoutPanel4;
		private Label m_LabelMessage;
		private Label m_LabelDescription;
		private Label m_LabelProgressDetails;
		private MaximButton m_ButtonCancel;
		private MaximHProgressBar m_ProgressBar;
		private Button m_ButtonShowDetails;
		private PictureBox pictureBox;
	}
}
