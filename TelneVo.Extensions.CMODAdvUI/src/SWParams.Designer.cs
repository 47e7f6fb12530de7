namespace TelneVo.Extensions.CMODAdvUI
{
    partial class SWParams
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
            this.m_ToggleButtonEdge = new TelneVo.Library.GUI.ToggleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_ComboBoxPin = new TelneVo.Library.GUI.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_TextBoxHTrackBarInitDelay = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            this.m_TextBoxHTrackBarResetDelay = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            this.m_TextBoxHTrackBarShdnDelay = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            this.m_TextBoxHTrackBarHiTime = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            this.m_TextBoxHTrackBarLoTime = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 2;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ToggleButtonEdge, 1, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.label1, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.label3, 0, 2);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ComboBoxPin, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.label2, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.label4, 0, 3);
            this.m_TableLayoutPanelRoot.Controls.Add(this.label5, 0, 4);
            this.m_TableLayoutPanelRoot.Controls.Add(this.label6, 0, 5);
            this.m_TableLayoutPanelRoot.Controls.Add(this.label7, 0, 6);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxHTrackBarInitDelay, 1, 2);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxHTrackBarResetDelay, 1, 3);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxHTrackBarShdnDelay, 1, 4);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxHTrackBarHiTime, 1, 5);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxHTrackBarLoTime, 1, 6);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 8;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(774, 249);
            this.m_TableLayoutPanelRoot.TabIndex = 2;
            // 
            // m_ToggleButtonEdge
            // 
            this.m_ToggleButtonEdge.AutoCheck = true;
            this.m_ToggleButtonEdge.AutoSize = true;
            this.m_ToggleButtonEdge.Checked = false;
            this.m_ToggleButtonEdge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonEdge.Location = new System.Drawing.Point(127, 30);
            this.m_ToggleButtonEdge.Name = "m_ToggleButtonEdge";
            this.m_ToggleButtonEdge.Size = new System.Drawing.Size(644, 21);
            this.m_ToggleButtonEdge.TabIndex = 2;
            this.m_ToggleButtonEdge.Text = "Falling / Negative";
            this.m_ToggleButtonEdge.TextOnChecked = "Rising / Positive";
            this.m_ToggleButtonEdge.TextOnUnchecked = "Falling / Negative";
            this.m_ToggleButtonEdge.CheckedChanged += new System.EventHandler(this.ToggleButtonEdge_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Edge Triggering";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 27);
            this.label3.TabIndex = 0;
            this.label3.Text = "Initial Turn-On Delay";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ComboBoxPin
            // 
            this.m_ComboBoxPin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ComboBoxPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPin.FormattingEnabled = true;
            this.m_ComboBoxPin.Location = new System.Drawing.Point(127, 3);
            this.m_ComboBoxPin.Name = "m_ComboBoxPin";
            this.m_ComboBoxPin.ReadOnlyTextField = false;
            this.m_ComboBoxPin.Size = new System.Drawing.Size(644, 23);
            this.m_ComboBoxPin.TabIndex = 1;
            this.m_ComboBoxPin.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxPin.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxPin.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPin_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 27);
            this.label2.TabIndex = 0;
            this.label2.Text = "Interface Pin";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 27);
            this.label4.TabIndex = 0;
            this.label4.Text = "Reset Delay";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(3, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 27);
            this.label5.TabIndex = 0;
            this.label5.Text = "Shutdown Delay";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(3, 135);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(118, 27);
            this.label6.TabIndex = 0;
            this.label6.Text = "Signal High Time";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(3, 162);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(118, 27);
            this.label7.TabIndex = 0;
            this.label7.Text = "Signal Low Time";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxHTrackBarInitDelay
            // 
            this.m_TextBoxHTrackBarInitDelay.AutoSize = true;
            this.m_TextBoxHTrackBarInitDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarInitDelay.LargeChange = 100;
            this.m_TextBoxHTrackBarInitDelay.Location = new System.Drawing.Point(127, 57);
            this.m_TextBoxHTrackBarInitDelay.Maximum = 2000;
            this.m_TextBoxHTrackBarInitDelay.Minimum = 10;
            this.m_TextBoxHTrackBarInitDelay.Name = "m_TextBoxHTrackBarInitDelay";
            this.m_TextBoxHTrackBarInitDelay.Size = new System.Drawing.Size(644, 21);
            this.m_TextBoxHTrackBarInitDelay.SmallChange = 10;
            this.m_TextBoxHTrackBarInitDelay.TabIndex = 1;
            this.m_TextBoxHTrackBarInitDelay.Unit = "usec";
            this.m_TextBoxHTrackBarInitDelay.Value = 200;
            // 
            // m_TextBoxHTrackBarResetDelay
            // 
            this.m_TextBoxHTrackBarResetDelay.AutoSize = true;
            this.m_TextBoxHTrackBarResetDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarResetDelay.LargeChange = 100;
            this.m_TextBoxHTrackBarResetDelay.Location = new System.Drawing.Point(127, 84);
            this.m_TextBoxHTrackBarResetDelay.Maximum = 2000;
            this.m_TextBoxHTrackBarResetDelay.Minimum = 10;
            this.m_TextBoxHTrackBarResetDelay.Name = "m_TextBoxHTrackBarResetDelay";
            this.m_TextBoxHTrackBarResetDelay.Size = new System.Drawing.Size(644, 21);
            this.m_TextBoxHTrackBarResetDelay.SmallChange = 10;
            this.m_TextBoxHTrackBarResetDelay.TabIndex = 1;
            this.m_TextBoxHTrackBarResetDelay.Unit = "usec";
            this.m_TextBoxHTrackBarResetDelay.Value = 100;
            // 
            // m_TextBoxHTrackBarShdnDelay
            // 
            this.m_TextBoxHTrackBarShdnDelay.AutoSize = true;
            this.m_TextBoxHTrackBarShdnDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarShdnDelay.LargeChange = 100;
            this.m_TextBoxHTrackBarShdnDelay.Location = new System.Drawing.Point(127, 111);
            this.m_TextBoxHTrackBarShdnDelay.Maximum = 2000;
            this.m_TextBoxHTrackBarShdnDelay.Minimum = 10;
            this.m_TextBoxHTrackBarShdnDelay.Name = "m_TextBoxHTrackBarShdnDelay";
            this.m_TextBoxHTrackBarShdnDelay.Size = new System.Drawing.Size(644, 21);
            this.m_TextBoxHTrackBarShdnDelay.SmallChange = 10;
            this.m_TextBoxHTrackBarShdnDelay.TabIndex = 1;
            this.m_TextBoxHTrackBarShdnDelay.Unit = "usec";
            this.m_TextBoxHTrackBarShdnDelay.Value = 50;
            // 
            // m_TextBoxHTrackBarHiTime
            // 
            this.m_TextBoxHTrackBarHiTime.AutoSize = true;
            this.m_TextBoxHTrackBarHiTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarHiTime.LargeChange = 50;
            this.m_TextBoxHTrackBarHiTime.Location = new System.Drawing.Point(127, 138);
            this.m_TextBoxHTrackBarHiTime.Maximum = 100;
            this.m_TextBoxHTrackBarHiTime.Minimum = 10;
            this.m_TextBoxHTrackBarHiTime.Name = "m_TextBoxHTrackBarHiTime";
            this.m_TextBoxHTrackBarHiTime.Size = new System.Drawing.Size(644, 21);
            this.m_TextBoxHTrackBarHiTime.SmallChange = 10;
            this.m_TextBoxHTrackBarHiTime.TabIndex = 1;
            this.m_TextBoxHTrackBarHiTime.Unit = "usec";
            this.m_TextBoxHTrackBarHiTime.Value = 10;
            this.m_TextBoxHTrackBarHiTime.ValueChanged += new System.EventHandler(this.TextBoxHTrackBarHiTime_ValueChanged);
            // 
            // m_TextBoxHTrackBarLoTime
            // 
            this.m_TextBoxHTrackBarLoTime.AutoSize = true;
            this.m_TextBoxHTrackBarLoTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarLoTime.LargeChange = 50;
            this.m_TextBoxHTrackBarLoTime.Location = new System.Drawing.Point(127, 165);
            this.m_TextBoxHTrackBarLoTime.Maximum = 100;
            this.m_TextBoxHTrackBarLoTime.Minimum = 10;
            this.m_TextBoxHTrackBarLoTime.Name = "m_TextBoxHTrackBarLoTime";
            this.m_TextBoxHTrackBarLoTime.Size = new System.Drawing.Size(644, 21);
            this.m_TextBoxHTrackBarLoTime.SmallChange = 10;
            this.m_TextBoxHTrackBarLoTime.TabIndex = 1;
            this.m_TextBoxHTrackBarLoTime.Unit = "usec";
            this.m_TextBoxHTrackBarLoTime.Value = 10;
            this.m_TextBoxHTrackBarLoTime.ValueChanged += new System.EventHandler(this.TextBoxHTrackBarLoTime_ValueChanged);
            // 
            // SWParams
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "SWParams";
            this.Size = new System.Drawing.Size(774, 249);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.ToggleButton m_ToggleButtonEdge;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private TelneVo.Library.GUI.ComboBox m_ComboBoxPin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarInitDelay;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarResetDelay;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarShdnDelay;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarHiTime;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarLoTime;
    }
}
