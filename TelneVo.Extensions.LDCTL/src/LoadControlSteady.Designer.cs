namespace TelneVo.Extensions.LDCTL
{
    partial class LoadControlSteady
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanel;
        private System.Windows.Forms.Label m_LabelLoadCurrent;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBar;
        private TelneVo.Library.GUI.CheckBox m_CheckBoxEnable;
        private TelneVo.Library.GUI.ToggleButton m_ToggleButton;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_CheckBoxEnable = new TelneVo.Library.GUI.CheckBox();
            this.m_LabelLoadCurrent = new System.Windows.Forms.Label();
            this.m_TextBoxHTrackBar = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            this.m_ToggleButton = new TelneVo.Library.GUI.ToggleButton();
            this.m_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanel
            // 
            this.m_TableLayoutPanel.AutoSize = true;
            this.m_TableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanel.ColumnCount = 3;
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Controls.Add(this.m_CheckBoxEnable, 0, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_LabelLoadCurrent, 0, 1);
            this.m_TableLayoutPanel.Controls.Add(this.m_TextBoxHTrackBar, 2, 1);
            this.m_TableLayoutPanel.Controls.Add(this.m_ToggleButton, 2, 0);
            this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.m_TableLayoutPanel.RowCount = 3;
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Size = new System.Drawing.Size(420, 180);
            this.m_TableLayoutPanel.TabIndex = 0;
            // 
            // m_CheckBoxEnable
            // 
            this.m_CheckBoxEnable.AutoSize = true;
            this.m_CheckBoxEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBoxEnable.Location = new System.Drawing.Point(3, 5);
            this.m_CheckBoxEnable.Margin = new System.Windows.Forms.Padding(3);
            this.m_CheckBoxEnable.Name = "m_CheckBoxEnable";
            this.m_CheckBoxEnable.Size = new System.Drawing.Size(114, 19);
            this.m_CheckBoxEnable.TabIndex = 1;
            this.m_CheckBoxEnable.Text = "Enable";
            this.m_CheckBoxEnable.UseVisualStyleBackColor = true;
            // 
            // m_LabelLoadCurrent
            // 
            this.m_LabelLoadCurrent.AutoSize = true;
            this.m_LabelLoadCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelLoadCurrent.Location = new System.Drawing.Point(3, 27);
            this.m_LabelLoadCurrent.Name = "m_LabelLoadCurrent";
            this.m_LabelLoadCurrent.Size = new System.Drawing.Size(114, 27);
            this.m_LabelLoadCurrent.TabIndex = 0;
            this.m_LabelLoadCurrent.Text = "Load Current";
            this.m_LabelLoadCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_LabelLoadCurrent.MouseEnter += new System.EventHandler(this.LabelCurrent_MouseEnter);
            this.m_LabelLoadCurrent.MouseLeave += new System.EventHandler(this.LabelCurrent_MouseLeave);
            // 
            // m_TextBoxHTrackBar
            // 
            this.m_TextBoxHTrackBar.AutoSize = true;
            this.m_TextBoxHTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBar.Location = new System.Drawing.Point(143, 30);
            this.m_TextBoxHTrackBar.Maximum = 400;
            this.m_TextBoxHTrackBar.Minimum = 2;
            this.m_TextBoxHTrackBar.Name = "m_TextBoxHTrackBar";
            this.m_TextBoxHTrackBar.Size = new System.Drawing.Size(274, 21);
            this.m_TextBoxHTrackBar.TabIndex = 0;
            this.m_TextBoxHTrackBar.TabStop = false;
            this.m_TextBoxHTrackBar.Unit = "mA";
            this.m_TextBoxHTrackBar.Value = 2;
            // 
            // m_ToggleButton
            // 
            this.m_ToggleButton.AutoCheck = true;
            this.m_ToggleButton.Checked = false;
            this.m_ToggleButton.Enabled = false;
            this.m_ToggleButton.Location = new System.Drawing.Point(143, 3);
            this.m_ToggleButton.Name = "m_ToggleButton";
            this.m_ToggleButton.Size = new System.Drawing.Size(274, 21);
            this.m_ToggleButton.TabIndex = 4;
            this.m_ToggleButton.Visible = false;
            // 
            // LoadControlSteady
            // 
            this.Controls.Add(this.m_TableLayoutPanel);
            this.Name = "LoadControlSteady";
            this.Size = new System.Drawing.Size(420, 180);
            this.m_TableLayoutPanel.ResumeLayout(false);
            this.m_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
