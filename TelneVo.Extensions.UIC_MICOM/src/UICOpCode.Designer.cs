namespace TelneVo.Extensions.UIC_MICOM
{
	partial class UICOpCodeHeader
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
			this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_ButtonBin = new MaximStyle.MaximButton();
			this.m_ComboBoxOpCode = new TelneVo.Library.GUI.ComboBox();
			this.m_ButtonWrite = new MaximStyle.MaximButton();
			this.m_ButtonRead = new MaximStyle.MaximButton();
			this.m_TableLayoutPanelRoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TableLayoutPanelRoot
			// 
			this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
			this.m_TableLayoutPanelRoot.ColumnCount = 4;
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonBin, 0, 0);
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_ComboBoxOpCode, 0, 0);
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonWrite, 1, 0);
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonRead, 2, 0);
			this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
			this.m_TableLayoutPanelRoot.RowCount = 1;
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(800, 29);
			this.m_TableLayoutPanelRoot.TabIndex = 1;
			// 
			// m_ButtonBin
			// 
			this.m_ButtonBin.Location = new System.Drawing.Point(562, 3);
			this.m_ButtonBin.Name = "m_ButtonBin";
			this.m_ButtonBin.Size = new System.Drawing.Size(74, 23);
			this.m_ButtonBin.TabIndex = 2;
			this.m_ButtonBin.Text = "Bin";
			this.m_ButtonBin.UseVisualStyleBackColor = true;
			this.m_ButtonBin.Click += new System.EventHandler(this.ButtonBin_Click);
			// 
			// m_ComboBoxOpCode
			// 
			this.m_ComboBoxOpCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ComboBoxOpCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxOpCode.FormattingEnabled = true;
			this.m_ComboBoxOpCode.Location = new System.Drawing.Point(3, 3);
			this.m_ComboBoxOpCode.Name = "m_ComboBoxOpCode";
			this.m_ComboBoxOpCode.Size = new System.Drawing.Size(553, 25);
			this.m_ComboBoxOpCode.TabIndex = 0;
			this.m_ComboBoxOpCode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxOpCode_SelectedIndexChanged);
			// 
			// m_ButtonWrite
			// 
			this.m_ButtonWrite.Location = new System.Drawing.Point(642, 3);
			this.m_ButtonWrite.Name = "m_ButtonWrite";
			this.m_ButtonWrite.Size = new System.Drawing.Size(74, 23);
			this.m_ButtonWrite.TabIndex = 1;
			this.m_ButtonWrite.Text = "Write";
			this.m_ButtonWrite.UseVisualStyleBackColor = true;
			this.m_ButtonWrite.Click += new System.EventHandler(this.ButtonWrite_Click);
			// 
			// m_ButtonRead
			// 
			this.m_ButtonRead.Location = new System.Drawing.Point(722, 3);
			this.m_ButtonRead.Name = "m_ButtonRead";
			this.m_ButtonRead.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonRead.TabIndex = 1;
			this.m_ButtonRead.Text = "Read";
			this.m_ButtonRead.UseVisualStyleBackColor = true;
			this.m_ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
			// 
			// UICOpCodeHeader
			// 
			this.Controls.Add(this.m_TableLayoutPanelRoot);
			this.Name = "UICOpCodeHeader";
			this.Size = new System.Drawing.Size(800, 29);
			this.m_TableLayoutPanelRoot.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
		private TelneVo.Library.GUI.ComboBox m_ComboBoxOpCode;
		private MaximStyle.MaximButton m_ButtonWrite;
		private MaximStyle.MaximButton m_ButtonRead;
		private MaximStyle.MaximButton m_ButtonBin;
	}

	partial class UICOpCodeDataDump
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
			this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_TextBoxAPIn = new System.Windows.Forms.TextBox();
			this.m_TextBoxAPOut = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.m_TableLayoutPanelRoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TableLayoutPanelRoot
			// 
			this.m_TableLayoutPanelRoot.AutoSize = true;
			this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
			this.m_TableLayoutPanelRoot.ColumnCount = 2;
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxAPIn, 1, 1);
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxAPOut, 0, 1);
			this.m_TableLayoutPanelRoot.Controls.Add(this.label1, 0, 0);
			this.m_TableLayoutPanelRoot.Controls.Add(this.label2, 1, 0);
			this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
			this.m_TableLayoutPanelRoot.RowCount = 2;
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(800, 100);
			this.m_TableLayoutPanelRoot.TabIndex = 2;
			// 
			// m_TextBoxAPIn
			// 
			this.m_TextBoxAPIn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TextBoxAPIn.Location = new System.Drawing.Point(403, 18);
			this.m_TextBoxAPIn.Multiline = true;
			this.m_TextBoxAPIn.Name = "m_TextBoxAPIn";
			this.m_TextBoxAPIn.ReadOnly = true;
			this.m_TextBoxAPIn.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.m_TextBoxAPIn.Size = new System.Drawing.Size(394, 79);
			this.m_TextBoxAPIn.TabIndex = 5;
			// 
			// m_TextBoxAPOut
			// 
			this.m_TextBoxAPOut.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TextBoxAPOut.Location = new System.Drawing.Point(3, 18);
			this.m_TextBoxAPOut.Multiline = true;
			this.m_TextBoxAPOut.Name = "m_TextBoxAPOut";
			this.m_TextBoxAPOut.ReadOnly = true;
			this.m_TextBoxAPOut.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_TextBoxAPOut.Size = new System.Drawing.Size(394, 79);
			this.m_TextBoxAPOut.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(394, 15);
			this.label1.TabIndex = 3;
			this.label1.Text = "GUI-Out Data";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Location = new System.Drawing.Point(403, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(394, 15);
			this.label2.TabIndex = 3;
			this.label2.Text = "GUI-In Data";
			// 
			// UICOpCodeDataDump
			// 
			this.Controls.Add(this.m_TableLayoutPanelRoot);
			this.Name = "UICOpCodeDataDump";
			this.Size = new System.Drawing.Size(800, 100);
			this.m_TableLayoutPanelRoot.ResumeLayout(false);
			this.m_TableLayoutPanelRoot.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
		private System.Windows.Forms.TextBox m_TextBoxAPIn;
		private System.Windows.Forms.TextBox m_TextBoxAPOut;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
	}
}
