using TelneVo.Library.GUI;

namespace TelneVo.Extensions.CMODAdvUI
{
    partial class SWControl
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel m_TableLayoutPanelControl;
        private MaximStyle.MaximButton m_ButtonPulseWrite;
        private ToggleButton m_ToggleButtonGPIO;
        private System.Windows.Forms.Label m_LabelGPIO;
        private System.Windows.Forms.Label m_LabelPulse;
        private TextBoxHTrackBarRW m_TextBoxHTrackBarPulse;
        private TableLayoutPanel m_TableLayoutPanelRoot;
        private TextLogBox m_LogBox;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelControl = new TableLayoutPanel(this.components);
            this.m_ButtonPulseWrite = new MaximStyle.MaximButton();
            this.m_ToggleButtonGPIO = new TelneVo.Library.GUI.ToggleButton();
            this.m_LabelGPIO = new System.Windows.Forms.Label();
            this.m_LabelPulse = new System.Windows.Forms.Label();
            this.m_TextBoxHTrackBarPulse = new TextBoxHTrackBarRW();
            this.m_TableLayoutPanelRoot = new TableLayoutPanel(this.components);
            this.m_LogBox = new TelneVo.Library.GUI.TextLogBox();
            this.m_TableLayoutPanelControl.SuspendLayout();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelControl
            // 
            this.m_TableLayoutPanelControl.AutoSize = true;
            this.m_TableLayoutPanelControl.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelControl.ColumnCount = 3;
            this.m_TableLayoutPanelControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.m_TableLayoutPanelControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.m_TableLayoutPanelControl.Controls.Add(this.m_ButtonPulseWrite, 2, 1);
            this.m_TableLayoutPanelControl.Controls.Add(this.m_ToggleButtonGPIO, 1, 0);
            this.m_TableLayoutPanelControl.Controls.Add(this.m_LabelGPIO, 0, 0);
            this.m_TableLayoutPanelControl.Controls.Add(this.m_LabelPulse, 0, 1);
            this.m_TableLayoutPanelControl.Controls.Add(this.m_TextBoxHTrackBarPulse, 1, 1);
            this.m_TableLayoutPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelControl.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelControl.Name = "m_TableLayoutPanelControl";
            this.m_TableLayoutPanelControl.RowCount = 3;
            this.m_TableLayoutPanelControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanelControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanelControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelControl.Size = new System.Drawing.Size(640, 54);
            this.m_TableLayoutPanelControl.TabIndex = 0;
            // 
            // m_ButtonPulseWrite
            // 
            this.m_ButtonPulseWrite.AutoSize = true;
            this.m_ButtonPulseWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonPulseWrite.Location = new System.Drawing.Point(567, 30);
            this.m_ButtonPulseWrite.Name = "m_ButtonPulseWrite";
            this.m_ButtonPulseWrite.Size = new System.Drawing.Size(70, 21);
            this.m_ButtonPulseWrite.TabIndex = 0;
            this.m_ButtonPulseWrite.Text = "Write";
            this.m_ButtonPulseWrite.UseVisualStyleBackColor = true;
            this.m_ButtonPulseWrite.Click += new System.EventHandler(this.ButtonPulseWrite_Click);
            // 
            // m_ToggleButtonGPIO
            // 
            this.m_ToggleButtonGPIO.AutoCheck = false;
            this.m_ToggleButtonGPIO.AutoSize = true;
            this.m_ToggleButtonGPIO.Checked = false;
            this.m_ToggleButtonGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonGPIO.Location = new System.Drawing.Point(127, 3);
            this.m_ToggleButtonGPIO.Name = "m_ToggleButtonGPIO";
            this.m_ToggleButtonGPIO.Size = new System.Drawing.Size(434, 21);
            this.m_ToggleButtonGPIO.TabIndex = 1;
            this.m_ToggleButtonGPIO.Text = "Low";
            this.m_ToggleButtonGPIO.TextOnChecked = "High";
            this.m_ToggleButtonGPIO.TextOnUnchecked = "Low";
            this.m_ToggleButtonGPIO.Click += new System.EventHandler(this.ToggleButtonGPIO_Click);
            // 
            // m_LabelGPIO
            // 
            this.m_LabelGPIO.AutoSize = true;
            this.m_LabelGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelGPIO.Location = new System.Drawing.Point(3, 0);
            this.m_LabelGPIO.Name = "m_LabelGPIO";
            this.m_LabelGPIO.Size = new System.Drawing.Size(118, 27);
            this.m_LabelGPIO.TabIndex = 3;
            this.m_LabelGPIO.Text = "$GPIO";
            this.m_LabelGPIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelPulse
            // 
            this.m_LabelPulse.AutoSize = true;
            this.m_LabelPulse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelPulse.Location = new System.Drawing.Point(3, 27);
            this.m_LabelPulse.Name = "m_LabelPulse";
            this.m_LabelPulse.Size = new System.Drawing.Size(118, 27);
            this.m_LabelPulse.TabIndex = 3;
            this.m_LabelPulse.Text = "Pulse";
            this.m_LabelPulse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxHTrackBarPulse
            // 
            this.m_TextBoxHTrackBarPulse.AutoSize = true;
            this.m_TextBoxHTrackBarPulse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarPulse.IsUnitHidden = true;
            this.m_TextBoxHTrackBarPulse.LargeChange = 8;
            this.m_TextBoxHTrackBarPulse.Location = new System.Drawing.Point(127, 30);
            this.m_TextBoxHTrackBarPulse.Maximum = 255;
            this.m_TextBoxHTrackBarPulse.Minimum = 1;
            this.m_TextBoxHTrackBarPulse.Name = "m_TextBoxHTrackBarPulse";
            this.m_TextBoxHTrackBarPulse.Size = new System.Drawing.Size(434, 21);
            this.m_TextBoxHTrackBarPulse.TabIndex = 4;
            this.m_TextBoxHTrackBarPulse.Unit = "";
            this.m_TextBoxHTrackBarPulse.Value = 1;
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelControl, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LogBox, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(640, 240);
            this.m_TableLayoutPanelRoot.TabIndex = 1;
            // 
            // m_TextLogBox
            // 
            this.m_LogBox.AutoScrollCheckBoxChecked = true;
            this.m_LogBox.AutoSize = true;
            this.m_LogBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LogBox.EnableCheckBoxVisible = false;
            this.m_LogBox.Location = new System.Drawing.Point(3, 57);
            this.m_LogBox.Name = "m_TextLogBox";
            this.m_LogBox.Size = new System.Drawing.Size(634, 180);
            this.m_LogBox.TabIndex = 1;
            this.m_LogBox.TimestampColor = System.Drawing.Color.Empty;
            // 
            // SWControl
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "SWControl";
            this.Size = new System.Drawing.Size(640, 240);
            this.m_TableLayoutPanelControl.ResumeLayout(false);
            this.m_TableLayoutPanelControl.PerformLayout();
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
