using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.PB38_AMOLED
{
	partial class PB38_AMOLED
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		#region Designer Variables
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
        private TelneVo.Library.GUI.GroupBox m_GroupBoxAVDD;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelAVDD;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel9;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel7;
        private MaximStyle.MaximButton m_ButtonAVDDWrite;
        private GroupBox m_GroupBoxELVSS;
        private TableLayoutPanel m_TableLayoutPanelELVSS;
        private TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label m_LabelELVSS;
        private TableLayoutPanel tableLayoutPanel6;
		private MaximStyle.MaximButton m_ButtonELVSSWrite;
        private TextBoxHTrackBarRW m_TextBoxHTrackBarELVSS;
        private TextBoxHTrackBarRW m_TextBoxHTrackBarAVDD;
        private System.Windows.Forms.Label m_LabelAVDD;
        private GroupBox m_GroupBoxGPIO;
        private TableLayoutPanel m_TableLayoutPanelGPIO;
        private TableLayoutPanel m_TableLayoutPanelSETGPIO;
        private TableLayoutPanel m_TableLayoutPanelENAVDDGPIO;
        private TelneVo.Library.GUI.ToggleButton m_ToggleButtonAVDDENGPIO;
        private System.Windows.Forms.Label m_LabelENAVDDGPIO;
        private TableLayoutPanel m_TableLayoutPanelCTRLGPIO;
        private TelneVo.Library.GUI.ToggleButton m_ToggleButtonCTRLGPIO;
        private System.Windows.Forms.Label m_LabelCTRLGPIO;
        private GroupBox m_GroupBoxFastDischarge;
        private TableLayoutPanel m_TableLayoutPanelFastDischarge;
        private TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label m_LabelFD;
        private TelneVo.Library.GUI.ToggleButton m_ToggleButtonFD;
        private TableLayoutPanel tableLayoutPanel8;
        private MaximStyle.MaximButton m_ButtonFDWrite;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_TextBoxSETGPIO;
		#endregion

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
            this.tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_GroupBoxFastDischarge = new TelneVo.Library.GUI.GroupBox();
            this.m_TableLayoutPanelFastDischarge = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.tableLayoutPanel10 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_LabelFD = new System.Windows.Forms.Label();
            this.m_ToggleButtonFD = new TelneVo.Library.GUI.ToggleButton();
            this.tableLayoutPanel8 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonFDWrite = new MaximStyle.MaximButton();
            this.m_GroupBoxAVDD = new TelneVo.Library.GUI.GroupBox();
            this.m_TableLayoutPanelAVDD = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.tableLayoutPanel9 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TextBoxHTrackBarAVDD = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            this.m_LabelAVDD = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonAVDDWrite = new MaximStyle.MaximButton();
            this.m_GroupBoxELVSS = new TelneVo.Library.GUI.GroupBox();
            this.m_TableLayoutPanelELVSS = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.tableLayoutPanel5 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_LabelELVSS = new System.Windows.Forms.Label();
            this.m_TextBoxHTrackBarELVSS = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            this.tableLayoutPanel6 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonELVSSWrite = new MaximStyle.MaximButton();
            this.m_GroupBoxGPIO = new TelneVo.Library.GUI.GroupBox();
            this.m_TableLayoutPanelGPIO = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelSETGPIO = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.m_TextBoxSETGPIO = new System.Windows.Forms.TextBox();
            this.m_TableLayoutPanelENAVDDGPIO = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ToggleButtonAVDDENGPIO = new TelneVo.Library.GUI.ToggleButton();
            this.m_LabelENAVDDGPIO = new System.Windows.Forms.Label();
            this.m_TableLayoutPanelCTRLGPIO = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ToggleButtonCTRLGPIO = new TelneVo.Library.GUI.ToggleButton();
            this.m_LabelCTRLGPIO = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.m_GroupBoxFastDischarge.SuspendLayout();
            this.m_TableLayoutPanelFastDischarge.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.m_GroupBoxAVDD.SuspendLayout();
            this.m_TableLayoutPanelAVDD.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.m_GroupBoxELVSS.SuspendLayout();
            this.m_TableLayoutPanelELVSS.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.m_GroupBoxGPIO.SuspendLayout();
            this.m_TableLayoutPanelGPIO.SuspendLayout();
            this.m_TableLayoutPanelSETGPIO.SuspendLayout();
            this.m_TableLayoutPanelENAVDDGPIO.SuspendLayout();
            this.m_TableLayoutPanelCTRLGPIO.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.m_GroupBoxFastDischarge, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_GroupBoxAVDD, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_GroupBoxELVSS, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_GroupBoxGPIO, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(640, 480);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_GroupBoxFastDischarge
            // 
            this.m_GroupBoxFastDischarge.AutoSize = true;
            this.m_GroupBoxFastDischarge.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxFastDischarge.Controls.Add(this.m_TableLayoutPanelFastDischarge);
            this.m_GroupBoxFastDischarge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxFastDischarge.Location = new System.Drawing.Point(3, 208);
            this.m_GroupBoxFastDischarge.Name = "m_GroupBoxFastDischarge";
            this.m_GroupBoxFastDischarge.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxFastDischarge.Size = new System.Drawing.Size(634, 64);
            this.m_GroupBoxFastDischarge.TabIndex = 5;
            this.m_GroupBoxFastDischarge.TabStop = false;
            this.m_GroupBoxFastDischarge.Text = "Fast Discharge (Activated when CTRL = High)";
            // 
            // m_TableLayoutPanelFastDischarge
            // 
            this.m_TableLayoutPanelFastDischarge.AutoSize = true;
            this.m_TableLayoutPanelFastDischarge.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelFastDischarge.ColumnCount = 2;
            this.m_TableLayoutPanelFastDischarge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelFastDischarge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelFastDischarge.Controls.Add(this.tableLayoutPanel10, 0, 0);
            this.m_TableLayoutPanelFastDischarge.Controls.Add(this.tableLayoutPanel8, 1, 0);
            this.m_TableLayoutPanelFastDischarge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelFastDischarge.Location = new System.Drawing.Point(3, 23);
            this.m_TableLayoutPanelFastDischarge.Name = "m_TableLayoutPanelFastDischarge";
            this.m_TableLayoutPanelFastDischarge.RowCount = 1;
            this.m_TableLayoutPanelFastDischarge.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelFastDischarge.Size = new System.Drawing.Size(628, 38);
            this.m_TableLayoutPanelFastDischarge.TabIndex = 1;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.m_LabelFD, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.m_ToggleButtonFD, 1, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(535, 32);
            this.tableLayoutPanel10.TabIndex = 2;
            // 
            // m_LabelFD
            // 
            this.m_LabelFD.AutoSize = true;
            this.m_LabelFD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelFD.Location = new System.Drawing.Point(3, 0);
            this.m_LabelFD.Name = "m_LabelFD";
            this.m_LabelFD.Size = new System.Drawing.Size(134, 32);
            this.m_LabelFD.TabIndex = 1;
            this.m_LabelFD.Text = "Fast Discharge";
            this.m_LabelFD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ToggleButtonFD
            // 
            this.m_ToggleButtonFD.AutoCheck = true;
            this.m_ToggleButtonFD.AutoSize = true;
            this.m_ToggleButtonFD.Checked = false;
            this.m_ToggleButtonFD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonFD.Location = new System.Drawing.Point(143, 3);
            this.m_ToggleButtonFD.Name = "m_ToggleButtonFD";
            this.m_ToggleButtonFD.Size = new System.Drawing.Size(389, 26);
            this.m_ToggleButtonFD.TabIndex = 2;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.m_ButtonFDWrite, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(544, 3);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(81, 32);
            this.tableLayoutPanel8.TabIndex = 1;
            // 
            // m_ButtonFDWrite
            // 
            this.m_ButtonFDWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonFDWrite.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonFDWrite.Name = "m_ButtonFDWrite";
            this.m_ButtonFDWrite.Size = new System.Drawing.Size(75, 26);
            this.m_ButtonFDWrite.TabIndex = 0;
            this.m_ButtonFDWrite.Text = "Write";
            this.m_ButtonFDWrite.UseVisualStyleBackColor = true;
            this.m_ButtonFDWrite.Click += new System.EventHandler(this.ButtonFDWrite_Click);
            // 
            // m_GroupBoxAVDD
            // 
            this.m_GroupBoxAVDD.AutoSize = true;
            this.m_GroupBoxAVDD.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxAVDD.Controls.Add(this.m_TableLayoutPanelAVDD);
            this.m_GroupBoxAVDD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxAVDD.Location = new System.Drawing.Point(3, 138);
            this.m_GroupBoxAVDD.Name = "m_GroupBoxAVDD";
            this.m_GroupBoxAVDD.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxAVDD.Size = new System.Drawing.Size(634, 64);
            this.m_GroupBoxAVDD.TabIndex = 1;
            this.m_GroupBoxAVDD.TabStop = false;
            this.m_GroupBoxAVDD.Text = "AVDD (Activated when CTRL = High)";
            // 
            // m_TableLayoutPanelAVDD
            // 
            this.m_TableLayoutPanelAVDD.AutoSize = true;
            this.m_TableLayoutPanelAVDD.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelAVDD.ColumnCount = 2;
            this.m_TableLayoutPanelAVDD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelAVDD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelAVDD.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.m_TableLayoutPanelAVDD.Controls.Add(this.tableLayoutPanel7, 1, 0);
            this.m_TableLayoutPanelAVDD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelAVDD.Location = new System.Drawing.Point(3, 23);
            this.m_TableLayoutPanelAVDD.Name = "m_TableLayoutPanelAVDD";
            this.m_TableLayoutPanelAVDD.RowCount = 1;
            this.m_TableLayoutPanelAVDD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelAVDD.Size = new System.Drawing.Size(628, 38);
            this.m_TableLayoutPanelAVDD.TabIndex = 1;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.m_TextBoxHTrackBarAVDD, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.m_LabelAVDD, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(535, 32);
            this.tableLayoutPanel9.TabIndex = 2;
            // 
            // m_TextBoxHTrackBarAVDD
            // 
            this.m_TextBoxHTrackBarAVDD.AutoSize = true;
            this.m_TextBoxHTrackBarAVDD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarAVDD.Location = new System.Drawing.Point(143, 3);
            this.m_TextBoxHTrackBarAVDD.Maximum = 10;
            this.m_TextBoxHTrackBarAVDD.Minimum = 0;
            this.m_TextBoxHTrackBarAVDD.Name = "m_TextBoxHTrackBarAVDD";
            this.m_TextBoxHTrackBarAVDD.Size = new System.Drawing.Size(389, 26);
            this.m_TextBoxHTrackBarAVDD.TabIndex = 4;
            this.m_TextBoxHTrackBarAVDD.Unit = "mV";
            this.m_TextBoxHTrackBarAVDD.Value = 0;
            // 
            // m_LabelAVDD
            // 
            this.m_LabelAVDD.AutoSize = true;
            this.m_LabelAVDD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelAVDD.Location = new System.Drawing.Point(3, 0);
            this.m_LabelAVDD.Name = "m_LabelAVDD";
            this.m_LabelAVDD.Size = new System.Drawing.Size(134, 32);
            this.m_LabelAVDD.TabIndex = 2;
            this.m_LabelAVDD.Text = "AVDD Output";
            this.m_LabelAVDD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.m_ButtonAVDDWrite, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(544, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(81, 32);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // m_ButtonAVDDWrite
            // 
            this.m_ButtonAVDDWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonAVDDWrite.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonAVDDWrite.Name = "m_ButtonAVDDWrite";
            this.m_ButtonAVDDWrite.Size = new System.Drawing.Size(75, 26);
            this.m_ButtonAVDDWrite.TabIndex = 0;
            this.m_ButtonAVDDWrite.Text = "Write";
            this.m_ButtonAVDDWrite.UseVisualStyleBackColor = true;
            this.m_ButtonAVDDWrite.Click += new System.EventHandler(this.ButtonAVDDWrite_Click);
            // 
            // m_GroupBoxELVSS
            // 
            this.m_GroupBoxELVSS.AutoSize = true;
            this.m_GroupBoxELVSS.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxELVSS.Controls.Add(this.m_TableLayoutPanelELVSS);
            this.m_GroupBoxELVSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxELVSS.Location = new System.Drawing.Point(3, 68);
            this.m_GroupBoxELVSS.Name = "m_GroupBoxELVSS";
            this.m_GroupBoxELVSS.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxELVSS.Size = new System.Drawing.Size(634, 64);
            this.m_GroupBoxELVSS.TabIndex = 0;
            this.m_GroupBoxELVSS.TabStop = false;
            this.m_GroupBoxELVSS.Text = "ELVSS (Activated when CTRL = High)";
            // 
            // m_TableLayoutPanelELVSS
            // 
            this.m_TableLayoutPanelELVSS.AutoSize = true;
            this.m_TableLayoutPanelELVSS.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelELVSS.ColumnCount = 2;
            this.m_TableLayoutPanelELVSS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelELVSS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelELVSS.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.m_TableLayoutPanelELVSS.Controls.Add(this.tableLayoutPanel6, 1, 0);
            this.m_TableLayoutPanelELVSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelELVSS.Location = new System.Drawing.Point(3, 23);
            this.m_TableLayoutPanelELVSS.Name = "m_TableLayoutPanelELVSS";
            this.m_TableLayoutPanelELVSS.RowCount = 1;
            this.m_TableLayoutPanelELVSS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelELVSS.Size = new System.Drawing.Size(628, 38);
            this.m_TableLayoutPanelELVSS.TabIndex = 0;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.m_LabelELVSS, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.m_TextBoxHTrackBarELVSS, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(535, 32);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // m_LabelELVSS
            // 
            this.m_LabelELVSS.AutoSize = true;
            this.m_LabelELVSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelELVSS.Location = new System.Drawing.Point(3, 0);
            this.m_LabelELVSS.Name = "m_LabelELVSS";
            this.m_LabelELVSS.Size = new System.Drawing.Size(134, 32);
            this.m_LabelELVSS.TabIndex = 1;
            this.m_LabelELVSS.Text = "ELVSS Output (Type A)";
            this.m_LabelELVSS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxHTrackBarELVSS
            // 
            this.m_TextBoxHTrackBarELVSS.AutoSize = true;
            this.m_TextBoxHTrackBarELVSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarELVSS.Location = new System.Drawing.Point(143, 3);
            this.m_TextBoxHTrackBarELVSS.Maximum = 10;
            this.m_TextBoxHTrackBarELVSS.Minimum = 0;
            this.m_TextBoxHTrackBarELVSS.Name = "m_TextBoxHTrackBarELVSS";
            this.m_TextBoxHTrackBarELVSS.Size = new System.Drawing.Size(389, 26);
            this.m_TextBoxHTrackBarELVSS.TabIndex = 2;
            this.m_TextBoxHTrackBarELVSS.Unit = "mV";
            this.m_TextBoxHTrackBarELVSS.Value = 0;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.m_ButtonELVSSWrite, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(544, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(81, 32);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // m_ButtonELVSSWrite
            // 
            this.m_ButtonELVSSWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonELVSSWrite.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonELVSSWrite.Name = "m_ButtonELVSSWrite";
            this.m_ButtonELVSSWrite.Size = new System.Drawing.Size(75, 26);
            this.m_ButtonELVSSWrite.TabIndex = 0;
            this.m_ButtonELVSSWrite.Text = "Write";
            this.m_ButtonELVSSWrite.UseVisualStyleBackColor = true;
            this.m_ButtonELVSSWrite.Click += new System.EventHandler(this.ButtonELVSSWrite_Click);
            // 
            // m_GroupBoxGPIO
            // 
            this.m_GroupBoxGPIO.AutoSize = true;
            this.m_GroupBoxGPIO.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxGPIO.Controls.Add(this.m_TableLayoutPanelGPIO);
            this.m_GroupBoxGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxGPIO.Location = new System.Drawing.Point(3, 3);
            this.m_GroupBoxGPIO.Name = "m_GroupBoxGPIO";
            this.m_GroupBoxGPIO.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxGPIO.Size = new System.Drawing.Size(634, 59);
            this.m_GroupBoxGPIO.TabIndex = 4;
            this.m_GroupBoxGPIO.TabStop = false;
            this.m_GroupBoxGPIO.Text = "GPIO";
            // 
            // m_TableLayoutPanelGPIO
            // 
            this.m_TableLayoutPanelGPIO.AutoSize = true;
            this.m_TableLayoutPanelGPIO.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelGPIO.ColumnCount = 3;
            this.m_TableLayoutPanelGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_TableLayoutPanelGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_TableLayoutPanelGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_TableLayoutPanelGPIO.Controls.Add(this.m_TableLayoutPanelSETGPIO, 2, 0);
            this.m_TableLayoutPanelGPIO.Controls.Add(this.m_TableLayoutPanelENAVDDGPIO, 1, 0);
            this.m_TableLayoutPanelGPIO.Controls.Add(this.m_TableLayoutPanelCTRLGPIO, 0, 0);
            this.m_TableLayoutPanelGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelGPIO.Location = new System.Drawing.Point(3, 23);
            this.m_TableLayoutPanelGPIO.Name = "m_TableLayoutPanelGPIO";
            this.m_TableLayoutPanelGPIO.RowCount = 1;
            this.m_TableLayoutPanelGPIO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelGPIO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelGPIO.Size = new System.Drawing.Size(628, 33);
            this.m_TableLayoutPanelGPIO.TabIndex = 0;
            // 
            // m_TableLayoutPanelSETGPIO
            // 
            this.m_TableLayoutPanelSETGPIO.AutoSize = true;
            this.m_TableLayoutPanelSETGPIO.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelSETGPIO.ColumnCount = 2;
            this.m_TableLayoutPanelSETGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelSETGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelSETGPIO.Controls.Add(this.label1, 0, 0);
            this.m_TableLayoutPanelSETGPIO.Controls.Add(this.m_TextBoxSETGPIO, 1, 0);
            this.m_TableLayoutPanelSETGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelSETGPIO.Location = new System.Drawing.Point(421, 3);
            this.m_TableLayoutPanelSETGPIO.Name = "m_TableLayoutPanelSETGPIO";
            this.m_TableLayoutPanelSETGPIO.RowCount = 1;
            this.m_TableLayoutPanelSETGPIO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelSETGPIO.Size = new System.Drawing.Size(204, 27);
            this.m_TableLayoutPanelSETGPIO.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 27);
            this.label1.TabIndex = 3;
            this.label1.Text = "SET";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxSETGPIO
            // 
            this.m_TextBoxSETGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxSETGPIO.Location = new System.Drawing.Point(39, 3);
            this.m_TextBoxSETGPIO.Name = "m_TextBoxSETGPIO";
            this.m_TextBoxSETGPIO.ReadOnly = true;
            this.m_TextBoxSETGPIO.Size = new System.Drawing.Size(162, 21);
            this.m_TextBoxSETGPIO.TabIndex = 4;
            // 
            // m_TableLayoutPanelENAVDDGPIO
            // 
            this.m_TableLayoutPanelENAVDDGPIO.AutoSize = true;
            this.m_TableLayoutPanelENAVDDGPIO.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelENAVDDGPIO.ColumnCount = 2;
            this.m_TableLayoutPanelENAVDDGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelENAVDDGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelENAVDDGPIO.Controls.Add(this.m_ToggleButtonAVDDENGPIO, 0, 0);
            this.m_TableLayoutPanelENAVDDGPIO.Controls.Add(this.m_LabelENAVDDGPIO, 0, 0);
            this.m_TableLayoutPanelENAVDDGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelENAVDDGPIO.Location = new System.Drawing.Point(212, 3);
            this.m_TableLayoutPanelENAVDDGPIO.Name = "m_TableLayoutPanelENAVDDGPIO";
            this.m_TableLayoutPanelENAVDDGPIO.RowCount = 1;
            this.m_TableLayoutPanelENAVDDGPIO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelENAVDDGPIO.Size = new System.Drawing.Size(203, 27);
            this.m_TableLayoutPanelENAVDDGPIO.TabIndex = 1;
            // 
            // m_ToggleButtonAVDDENGPIO
            // 
            this.m_ToggleButtonAVDDENGPIO.AutoCheck = true;
            this.m_ToggleButtonAVDDENGPIO.AutoSize = true;
            this.m_ToggleButtonAVDDENGPIO.Checked = false;
            this.m_ToggleButtonAVDDENGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonAVDDENGPIO.Location = new System.Drawing.Point(64, 3);
            this.m_ToggleButtonAVDDENGPIO.Name = "m_ToggleButtonAVDDENGPIO";
            this.m_ToggleButtonAVDDENGPIO.Size = new System.Drawing.Size(136, 21);
            this.m_ToggleButtonAVDDENGPIO.TabIndex = 4;
            this.m_ToggleButtonAVDDENGPIO.CheckedChanged += new System.EventHandler(this.ToggleButtonAVDDENGPIO_CheckedChanged);
            // 
            // m_LabelENAVDDGPIO
            // 
            this.m_LabelENAVDDGPIO.AutoSize = true;
            this.m_LabelENAVDDGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelENAVDDGPIO.Location = new System.Drawing.Point(3, 0);
            this.m_LabelENAVDDGPIO.Name = "m_LabelENAVDDGPIO";
            this.m_LabelENAVDDGPIO.Size = new System.Drawing.Size(55, 27);
            this.m_LabelENAVDDGPIO.TabIndex = 2;
            this.m_LabelENAVDDGPIO.Text = "ENAVDD";
            this.m_LabelENAVDDGPIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TableLayoutPanelCTRLGPIO
            // 
            this.m_TableLayoutPanelCTRLGPIO.AutoSize = true;
            this.m_TableLayoutPanelCTRLGPIO.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelCTRLGPIO.ColumnCount = 2;
            this.m_TableLayoutPanelCTRLGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelCTRLGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelCTRLGPIO.Controls.Add(this.m_ToggleButtonCTRLGPIO, 0, 0);
            this.m_TableLayoutPanelCTRLGPIO.Controls.Add(this.m_LabelCTRLGPIO, 0, 0);
            this.m_TableLayoutPanelCTRLGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelCTRLGPIO.Location = new System.Drawing.Point(3, 3);
            this.m_TableLayoutPanelCTRLGPIO.Name = "m_TableLayoutPanelCTRLGPIO";
            this.m_TableLayoutPanelCTRLGPIO.RowCount = 1;
            this.m_TableLayoutPanelCTRLGPIO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelCTRLGPIO.Size = new System.Drawing.Size(203, 27);
            this.m_TableLayoutPanelCTRLGPIO.TabIndex = 0;
            // 
            // m_ToggleButtonCTRLGPIO
            // 
            this.m_ToggleButtonCTRLGPIO.AutoCheck = true;
            this.m_ToggleButtonCTRLGPIO.AutoSize = true;
            this.m_ToggleButtonCTRLGPIO.Checked = false;
            this.m_ToggleButtonCTRLGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonCTRLGPIO.Location = new System.Drawing.Point(48, 3);
            this.m_ToggleButtonCTRLGPIO.Name = "m_ToggleButtonCTRLGPIO";
            this.m_ToggleButtonCTRLGPIO.Size = new System.Drawing.Size(152, 21);
            this.m_ToggleButtonCTRLGPIO.TabIndex = 5;
            this.m_ToggleButtonCTRLGPIO.CheckedChanged += new System.EventHandler(this.ToggleButtonCTRLGPIO_CheckedChanged);
            // 
            // m_LabelCTRLGPIO
            // 
            this.m_LabelCTRLGPIO.AutoSize = true;
            this.m_LabelCTRLGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCTRLGPIO.Location = new System.Drawing.Point(3, 0);
            this.m_LabelCTRLGPIO.Name = "m_LabelCTRLGPIO";
            this.m_LabelCTRLGPIO.Size = new System.Drawing.Size(39, 27);
            this.m_LabelCTRLGPIO.TabIndex = 2;
            this.m_LabelCTRLGPIO.Text = "CTRL";
            this.m_LabelCTRLGPIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PB38_AMOLED
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PB38_AMOLED";
            this.Size = new System.Drawing.Size(640, 480);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.m_GroupBoxFastDischarge.ResumeLayout(false);
            this.m_GroupBoxFastDischarge.PerformLayout();
            this.m_TableLayoutPanelFastDischarge.ResumeLayout(false);
            this.m_TableLayoutPanelFastDischarge.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.m_GroupBoxAVDD.ResumeLayout(false);
            this.m_GroupBoxAVDD.PerformLayout();
            this.m_TableLayoutPanelAVDD.ResumeLayout(false);
            this.m_TableLayoutPanelAVDD.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.m_GroupBoxELVSS.ResumeLayout(false);
            this.m_GroupBoxELVSS.PerformLayout();
            this.m_TableLayoutPanelELVSS.ResumeLayout(false);
            this.m_TableLayoutPanelELVSS.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.m_GroupBoxGPIO.ResumeLayout(false);
            this.m_GroupBoxGPIO.PerformLayout();
            this.m_TableLayoutPanelGPIO.ResumeLayout(false);
            this.m_TableLayoutPanelGPIO.PerformLayout();
            this.m_TableLayoutPanelSETGPIO.ResumeLayout(false);
            this.m_TableLayoutPanelSETGPIO.PerformLayout();
            this.m_TableLayoutPanelENAVDDGPIO.ResumeLayout(false);
            this.m_TableLayoutPanelENAVDDGPIO.PerformLayout();
            this.m_TableLayoutPanelCTRLGPIO.ResumeLayout(false);
            this.m_TableLayoutPanelCTRLGPIO.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
