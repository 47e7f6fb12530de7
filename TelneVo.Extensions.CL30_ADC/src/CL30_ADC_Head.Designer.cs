namespace TelneVo.Extensions.CL30_ADC
{
    partial class CL30_ADC_Head
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.ComboBox m_ComboBoxAMUX;
        private System.Windows.Forms.Label m_LabelIBattRange;
        private System.Windows.Forms.Label m_LabelAMUXSel;
        private TelneVo.Library.GUI.DualTextToggleButton m_ToggleButtonIBATTRange;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ComboBoxAMUX = new TelneVo.Library.GUI.ComboBox();
            this.m_LabelIBattRange = new System.Windows.Forms.Label();
            this.m_LabelAMUXSel = new System.Windows.Forms.Label();
            this.m_ToggleButtonIBATTRange = new TelneVo.Library.GUI.DualTextToggleButton();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 6;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ComboBoxAMUX, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelIBattRange, 3, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelAMUXSel, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ToggleButtonIBATTRange, 4, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(581, 27);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_ComboBoxAMUX
            // 
            this.m_ComboBoxAMUX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ComboBoxAMUX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxAMUX.FormattingEnabled = true;
            this.m_ComboBoxAMUX.Location = new System.Drawing.Point(93, 0);
            this.m_ComboBoxAMUX.Margin = new System.Windows.Forms.Padding(0);
            this.m_ComboBoxAMUX.Name = "m_ComboBoxAMUX";
            this.m_ComboBoxAMUX.ReadOnlyTextField = false;
            this.m_ComboBoxAMUX.Size = new System.Drawing.Size(180, 23);
            this.m_ComboBoxAMUX.TabIndex = 0;
            this.m_ComboBoxAMUX.TabStop = false;
            this.m_ComboBoxAMUX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxAMUX.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxAMUX.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAMUX_SelectedIndexChanged);
            // 
            // m_LabelIBattRange
            // 
            this.m_LabelIBattRange.AutoSize = true;
            this.m_LabelIBattRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelIBattRange.Location = new System.Drawing.Point(293, 0);
            this.m_LabelIBattRange.Margin = new System.Windows.Forms.Padding(0);
            this.m_LabelIBattRange.Name = "m_LabelIBattRange";
            this.m_LabelIBattRange.Size = new System.Drawing.Size(78, 23);
            this.m_LabelIBattRange.TabIndex = 3;
            this.m_LabelIBattRange.Text = "IBATT Range";
            this.m_LabelIBattRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelAMUXSel
            // 
            this.m_LabelAMUXSel.AutoSize = true;
            this.m_LabelAMUXSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelAMUXSel.Location = new System.Drawing.Point(0, 0);
            this.m_LabelAMUXSel.Margin = new System.Windows.Forms.Padding(0);
            this.m_LabelAMUXSel.Name = "m_LabelAMUXSel";
            this.m_LabelAMUXSel.Size = new System.Drawing.Size(93, 23);
            this.m_LabelAMUXSel.TabIndex = 3;
            this.m_LabelAMUXSel.Text = "AMUX Selection";
            this.m_LabelAMUXSel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ToggleButtonIBATTRange
            // 
            this.m_ToggleButtonIBATTRange.AutoSize = true;
            this.m_ToggleButtonIBATTRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonIBATTRange.Location = new System.Drawing.Point(371, 0);
            this.m_ToggleButtonIBATTRange.Margin = new System.Windows.Forms.Padding(0);
            this.m_ToggleButtonIBATTRange.Name = "m_ToggleButtonIBATTRange";
            this.m_ToggleButtonIBATTRange.Size = new System.Drawing.Size(160, 23);
            this.m_ToggleButtonIBATTRange.TabIndex = 0;
            this.m_ToggleButtonIBATTRange.TabStop = false;
            this.m_ToggleButtonIBATTRange.TextIfFalse = "±6mA";
            this.m_ToggleButtonIBATTRange.TextIfTrue = "±600mA";
            this.m_ToggleButtonIBATTRange.CheckedChanged += new System.EventHandler(this.ToggleButtonIBATTRange_CheckedChanged);
            // 
            // CL30_ADC_Head
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "CL30_ADC_Head";
            this.Size = new System.Drawing.Size(581, 27);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
