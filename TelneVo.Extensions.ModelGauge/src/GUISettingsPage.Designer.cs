namespace TelneVo.Extensions.ModelGauge
{
    partial class GUISettingsPage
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
            this.m_GroupBoxModelConfig = new TelneVo.Library.GUI.GroupBox();
            this.m_TableLayoutPanelModelConfig = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_LabelTaskPeriod = new System.Windows.Forms.Label();
            this.m_LabelRsns = new System.Windows.Forms.Label();
            this.m_TextBoxTaskPeriod = new System.Windows.Forms.TextBox();
            this.m_ComboBoxRsns = new TelneVo.Library.GUI.ComboBox();
            this.m_GroupBoxUnitLSB = new TelneVo.Library.GUI.GroupBox();
            this.m_TableLayoutPanelUnitLSB = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TextBoxSOCLSB = new System.Windows.Forms.TextBox();
            this.m_LabelTimeLSB = new System.Windows.Forms.Label();
            this.m_LabelCapLSB = new System.Windows.Forms.Label();
            this.m_LabelLSB = new System.Windows.Forms.Label();
            this.m_LabelVoltLSB = new System.Windows.Forms.Label();
            this.m_LabelTempLSB = new System.Windows.Forms.Label();
            this.m_LabelSOCLSB = new System.Windows.Forms.Label();
            this.m_TextBoxCurrLSB = new System.Windows.Forms.TextBox();
            this.m_TextBoxVoltLSB = new System.Windows.Forms.TextBox();
            this.m_TextBoxCapLSB = new System.Windows.Forms.TextBox();
            this.m_TextBoxTempLSB = new System.Windows.Forms.TextBox();
            this.m_TextBoxTimeLSB = new System.Windows.Forms.TextBox();
            this.m_GroupBoxChartProp = new TelneVo.Library.GUI.GroupBox();
            this.m_TableLayoutPanelChartProp = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_LabelChartMaxPoint = new System.Windows.Forms.Label();
            this.m_LabelChartPointPerMin = new System.Windows.Forms.Label();
            this.m_TextBoxChartMaxPoint = new System.Windows.Forms.TextBox();
            this.m_TextBoxChartPointPerMin = new System.Windows.Forms.TextBox();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_GroupBoxModelConfig.SuspendLayout();
            this.m_TableLayoutPanelModelConfig.SuspendLayout();
            this.m_GroupBoxUnitLSB.SuspendLayout();
            this.m_TableLayoutPanelUnitLSB.SuspendLayout();
            this.m_GroupBoxChartProp.SuspendLayout();
            this.m_TableLayoutPanelChartProp.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxModelConfig, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxUnitLSB, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxChartProp, 0, 2);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 4;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(952, 295);
            this.m_TableLayoutPanelRoot.TabIndex = 4;
            // 
            // m_GroupBoxModelConfig
            // 
            this.m_GroupBoxModelConfig.AutoSize = true;
            this.m_GroupBoxModelConfig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_GroupBoxModelConfig.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxModelConfig.Controls.Add(this.m_TableLayoutPanelModelConfig);
            this.m_GroupBoxModelConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxModelConfig.Location = new System.Drawing.Point(3, 3);
            this.m_GroupBoxModelConfig.Name = "m_GroupBoxModelConfig";
            this.m_GroupBoxModelConfig.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxModelConfig.Size = new System.Drawing.Size(946, 55);
            this.m_GroupBoxModelConfig.TabIndex = 0;
            this.m_GroupBoxModelConfig.TabStop = false;
            this.m_GroupBoxModelConfig.Text = "Model Configurations";
            // 
            // m_TableLayoutPanelModelConfig
            // 
            this.m_TableLayoutPanelModelConfig.AutoSize = true;
            this.m_TableLayoutPanelModelConfig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TableLayoutPanelModelConfig.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelModelConfig.ColumnCount = 4;
            this.m_TableLayoutPanelModelConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.m_TableLayoutPanelModelConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.m_TableLayoutPanelModelConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.m_TableLayoutPanelModelConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.m_TableLayoutPanelModelConfig.Controls.Add(this.m_LabelTaskPeriod, 0, 0);
            this.m_TableLayoutPanelModelConfig.Controls.Add(this.m_LabelRsns, 2, 0);
            this.m_TableLayoutPanelModelConfig.Controls.Add(this.m_TextBoxTaskPeriod, 1, 0);
            this.m_TableLayoutPanelModelConfig.Controls.Add(this.m_ComboBoxRsns, 3, 0);
            this.m_TableLayoutPanelModelConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelModelConfig.Location = new System.Drawing.Point(3, 23);
            this.m_TableLayoutPanelModelConfig.Name = "m_TableLayoutPanelModelConfig";
            this.m_TableLayoutPanelModelConfig.RowCount = 1;
            this.m_TableLayoutPanelModelConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelModelConfig.Size = new System.Drawing.Size(940, 29);
            this.m_TableLayoutPanelModelConfig.TabIndex = 0;
            // 
            // m_LabelTaskPeriod
            // 
            this.m_LabelTaskPeriod.AutoSize = true;
            this.m_LabelTaskPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTaskPeriod.Location = new System.Drawing.Point(3, 0);
            this.m_LabelTaskPeriod.Name = "m_LabelTaskPeriod";
            this.m_LabelTaskPeriod.Size = new System.Drawing.Size(370, 29);
            this.m_LabelTaskPeriod.TabIndex = 7;
            this.m_LabelTaskPeriod.Text = "Task Period (ms)";
            this.m_LabelTaskPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelRsns
            // 
            this.m_LabelRsns.AutoSize = true;
            this.m_LabelRsns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRsns.Location = new System.Drawing.Point(473, 0);
            this.m_LabelRsns.Name = "m_LabelRsns";
            this.m_LabelRsns.Size = new System.Drawing.Size(370, 29);
            this.m_LabelRsns.TabIndex = 5;
            this.m_LabelRsns.Text = "Sense Resistor (mΩ)";
            this.m_LabelRsns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_TextBoxTaskPeriod
            // 
            this.m_TextBoxTaskPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxTaskPeriod.Location = new System.Drawing.Point(379, 3);
            this.m_TextBoxTaskPeriod.Name = "m_TextBoxTaskPeriod";
            this.m_TextBoxTaskPeriod.ReadOnly = true;
            this.m_TextBoxTaskPeriod.Size = new System.Drawing.Size(88, 21);
            this.m_TextBoxTaskPeriod.TabIndex = 8;
            this.m_TextBoxTaskPeriod.TabStop = false;
            this.m_TextBoxTaskPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_ComboBoxRsns
            // 
            this.m_ComboBoxRsns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ComboBoxRsns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxRsns.FormattingEnabled = true;
            this.m_ComboBoxRsns.Items.AddRange(new object[] {
            "5",
            "10"});
            this.m_ComboBoxRsns.Location = new System.Drawing.Point(849, 3);
            this.m_ComboBoxRsns.Name = "m_ComboBoxRsns";
            this.m_ComboBoxRsns.Size = new System.Drawing.Size(88, 23);
            this.m_ComboBoxRsns.TabIndex = 9;
            this.m_ComboBoxRsns.TabStop = false;
            this.m_ComboBoxRsns.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRsns_SelectedIndexChanged);
            // 
            // m_GroupBoxUnitLSB
            // 
            this.m_GroupBoxUnitLSB.AutoSize = true;
            this.m_GroupBoxUnitLSB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_GroupBoxUnitLSB.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxUnitLSB.Controls.Add(this.m_TableLayoutPanelUnitLSB);
            this.m_GroupBoxUnitLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxUnitLSB.Location = new System.Drawing.Point(3, 64);
            this.m_GroupBoxUnitLSB.Name = "m_GroupBoxUnitLSB";
            this.m_GroupBoxUnitLSB.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxUnitLSB.Size = new System.Drawing.Size(946, 107);
            this.m_GroupBoxUnitLSB.TabIndex = 0;
            this.m_GroupBoxUnitLSB.TabStop = false;
            this.m_GroupBoxUnitLSB.Text = "Data Registers Unit/LSB";
            // 
            // m_TableLayoutPanelUnitLSB
            // 
            this.m_TableLayoutPanelUnitLSB.AutoSize = true;
            this.m_TableLayoutPanelUnitLSB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TableLayoutPanelUnitLSB.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelUnitLSB.ColumnCount = 4;
            this.m_TableLayoutPanelUnitLSB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.m_TableLayoutPanelUnitLSB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.m_TableLayoutPanelUnitLSB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.m_TableLayoutPanelUnitLSB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_TextBoxSOCLSB, 1, 0);
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_LabelTimeLSB, 2, 2);
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_LabelCapLSB, 2, 1);
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_LabelLSB, 2, 0);
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_LabelVoltLSB, 0, 1);
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_LabelTempLSB, 0, 2);
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_LabelSOCLSB, 0, 0);
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_TextBoxCurrLSB, 3, 0);
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_TextBoxVoltLSB, 1, 1);
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_TextBoxCapLSB, 3, 1);
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_TextBoxTempLSB, 1, 2);
            this.m_TableLayoutPanelUnitLSB.Controls.Add(this.m_TextBoxTimeLSB, 3, 2);
            this.m_TableLayoutPanelUnitLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelUnitLSB.Location = new System.Drawing.Point(3, 23);
            this.m_TableLayoutPanelUnitLSB.Name = "m_TableLayoutPanelUnitLSB";
            this.m_TableLayoutPanelUnitLSB.RowCount = 3;
            this.m_TableLayoutPanelUnitLSB.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelUnitLSB.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelUnitLSB.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelUnitLSB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelUnitLSB.Size = new System.Drawing.Size(940, 81);
            this.m_TableLayoutPanelUnitLSB.TabIndex = 0;
            // 
            // m_TextBoxSOCLSB
            // 
            this.m_TextBoxSOCLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxSOCLSB.Location = new System.Drawing.Point(379, 3);
            this.m_TextBoxSOCLSB.Name = "m_TextBoxSOCLSB";
            this.m_TextBoxSOCLSB.ReadOnly = true;
            this.m_TextBoxSOCLSB.Size = new System.Drawing.Size(88, 21);
            this.m_TextBoxSOCLSB.TabIndex = 8;
            this.m_TextBoxSOCLSB.TabStop = false;
            this.m_TextBoxSOCLSB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_LabelTimeLSB
            // 
            this.m_LabelTimeLSB.AutoSize = true;
            this.m_LabelTimeLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTimeLSB.Location = new System.Drawing.Point(473, 54);
            this.m_LabelTimeLSB.Name = "m_LabelTimeLSB";
            this.m_LabelTimeLSB.Size = new System.Drawing.Size(370, 27);
            this.m_LabelTimeLSB.TabIndex = 8;
            this.m_LabelTimeLSB.Text = "Time LSB (sec)";
            this.m_LabelTimeLSB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelCapLSB
            // 
            this.m_LabelCapLSB.AutoSize = true;
            this.m_LabelCapLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCapLSB.Location = new System.Drawing.Point(473, 27);
            this.m_LabelCapLSB.Name = "m_LabelCapLSB";
            this.m_LabelCapLSB.Size = new System.Drawing.Size(370, 27);
            this.m_LabelCapLSB.TabIndex = 7;
            this.m_LabelCapLSB.Text = "Capacity LSB (mAh)";
            this.m_LabelCapLSB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelLSB
            // 
            this.m_LabelLSB.AutoSize = true;
            this.m_LabelLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelLSB.Location = new System.Drawing.Point(473, 0);
            this.m_LabelLSB.Name = "m_LabelLSB";
            this.m_LabelLSB.Size = new System.Drawing.Size(370, 27);
            this.m_LabelLSB.TabIndex = 6;
            this.m_LabelLSB.Text = "Current LSB (mA)";
            this.m_LabelLSB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelVoltLSB
            // 
            this.m_LabelVoltLSB.AutoSize = true;
            this.m_LabelVoltLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelVoltLSB.Location = new System.Drawing.Point(3, 27);
            this.m_LabelVoltLSB.Name = "m_LabelVoltLSB";
            this.m_LabelVoltLSB.Size = new System.Drawing.Size(370, 27);
            this.m_LabelVoltLSB.TabIndex = 5;
            this.m_LabelVoltLSB.Text = "Voltage LSB (mV)";
            this.m_LabelVoltLSB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelTempLSB
            // 
            this.m_LabelTempLSB.AutoSize = true;
            this.m_LabelTempLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTempLSB.Location = new System.Drawing.Point(3, 54);
            this.m_LabelTempLSB.Name = "m_LabelTempLSB";
            this.m_LabelTempLSB.Size = new System.Drawing.Size(370, 27);
            this.m_LabelTempLSB.TabIndex = 4;
            this.m_LabelTempLSB.Text = "Temperature LSB (°C)";
            this.m_LabelTempLSB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelSOCLSB
            // 
            this.m_LabelSOCLSB.AutoSize = true;
            this.m_LabelSOCLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelSOCLSB.Location = new System.Drawing.Point(3, 0);
            this.m_LabelSOCLSB.Name = "m_LabelSOCLSB";
            this.m_LabelSOCLSB.Size = new System.Drawing.Size(370, 27);
            this.m_LabelSOCLSB.TabIndex = 2;
            this.m_LabelSOCLSB.Text = "SOC LSB (%)";
            this.m_LabelSOCLSB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_TextBoxCurrLSB
            // 
            this.m_TextBoxCurrLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxCurrLSB.Location = new System.Drawing.Point(849, 3);
            this.m_TextBoxCurrLSB.Name = "m_TextBoxCurrLSB";
            this.m_TextBoxCurrLSB.ReadOnly = true;
            this.m_TextBoxCurrLSB.Size = new System.Drawing.Size(88, 21);
            this.m_TextBoxCurrLSB.TabIndex = 8;
            this.m_TextBoxCurrLSB.TabStop = false;
            this.m_TextBoxCurrLSB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_TextBoxVoltLSB
            // 
            this.m_TextBoxVoltLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxVoltLSB.Location = new System.Drawing.Point(379, 30);
            this.m_TextBoxVoltLSB.Name = "m_TextBoxVoltLSB";
            this.m_TextBoxVoltLSB.ReadOnly = true;
            this.m_TextBoxVoltLSB.Size = new System.Drawing.Size(88, 21);
            this.m_TextBoxVoltLSB.TabIndex = 8;
            this.m_TextBoxVoltLSB.TabStop = false;
            this.m_TextBoxVoltLSB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_TextBoxCapLSB
            // 
            this.m_TextBoxCapLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxCapLSB.Location = new System.Drawing.Point(849, 30);
            this.m_TextBoxCapLSB.Name = "m_TextBoxCapLSB";
            this.m_TextBoxCapLSB.ReadOnly = true;
            this.m_TextBoxCapLSB.Size = new System.Drawing.Size(88, 21);
            this.m_TextBoxCapLSB.TabIndex = 8;
            this.m_TextBoxCapLSB.TabStop = false;
            this.m_TextBoxCapLSB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_TextBoxTempLSB
            // 
            this.m_TextBoxTempLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxTempLSB.Location = new System.Drawing.Point(379, 57);
            this.m_TextBoxTempLSB.Name = "m_TextBoxTempLSB";
            this.m_TextBoxTempLSB.ReadOnly = true;
            this.m_TextBoxTempLSB.Size = new System.Drawing.Size(88, 21);
            this.m_TextBoxTempLSB.TabIndex = 8;
            this.m_TextBoxTempLSB.TabStop = false;
            this.m_TextBoxTempLSB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_TextBoxTimeLSB
            // 
            this.m_TextBoxTimeLSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxTimeLSB.Location = new System.Drawing.Point(849, 57);
            this.m_TextBoxTimeLSB.Name = "m_TextBoxTimeLSB";
            this.m_TextBoxTimeLSB.ReadOnly = true;
            this.m_TextBoxTimeLSB.Size = new System.Drawing.Size(88, 21);
            this.m_TextBoxTimeLSB.TabIndex = 8;
            this.m_TextBoxTimeLSB.TabStop = false;
            this.m_TextBoxTimeLSB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_GroupBoxChartProp
            // 
            this.m_GroupBoxChartProp.AutoSize = true;
            this.m_GroupBoxChartProp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_GroupBoxChartProp.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxChartProp.Controls.Add(this.m_TableLayoutPanelChartProp);
            this.m_GroupBoxChartProp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxChartProp.Location = new System.Drawing.Point(3, 177);
            this.m_GroupBoxChartProp.Name = "m_GroupBoxChartProp";
            this.m_GroupBoxChartProp.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxChartProp.Size = new System.Drawing.Size(946, 53);
            this.m_GroupBoxChartProp.TabIndex = 0;
            this.m_GroupBoxChartProp.TabStop = false;
            this.m_GroupBoxChartProp.Text = "Chart Properties";
            // 
            // m_TableLayoutPanelChartProp
            // 
            this.m_TableLayoutPanelChartProp.AutoSize = true;
            this.m_TableLayoutPanelChartProp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TableLayoutPanelChartProp.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelChartProp.ColumnCount = 4;
            this.m_TableLayoutPanelChartProp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.m_TableLayoutPanelChartProp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.m_TableLayoutPanelChartProp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.m_TableLayoutPanelChartProp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.m_TableLayoutPanelChartProp.Controls.Add(this.m_LabelChartMaxPoint, 0, 0);
            this.m_TableLayoutPanelChartProp.Controls.Add(this.m_LabelChartPointPerMin, 2, 0);
            this.m_TableLayoutPanelChartProp.Controls.Add(this.m_TextBoxChartMaxPoint, 1, 0);
            this.m_TableLayoutPanelChartProp.Controls.Add(this.m_TextBoxChartPointPerMin, 3, 0);
            this.m_TableLayoutPanelChartProp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelChartProp.Location = new System.Drawing.Point(3, 23);
            this.m_TableLayoutPanelChartProp.Name = "m_TableLayoutPanelChartProp";
            this.m_TableLayoutPanelChartProp.RowCount = 1;
            this.m_TableLayoutPanelChartProp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelChartProp.Size = new System.Drawing.Size(940, 27);
            this.m_TableLayoutPanelChartProp.TabIndex = 0;
            // 
            // m_LabelChartMaxPoint
            // 
            this.m_LabelChartMaxPoint.AutoSize = true;
            this.m_LabelChartMaxPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelChartMaxPoint.Location = new System.Drawing.Point(3, 0);
            this.m_LabelChartMaxPoint.Name = "m_LabelChartMaxPoint";
            this.m_LabelChartMaxPoint.Size = new System.Drawing.Size(370, 27);
            this.m_LabelChartMaxPoint.TabIndex = 0;
            this.m_LabelChartMaxPoint.Text = "Maximum Points";
            this.m_LabelChartMaxPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelChartPointPerMin
            // 
            this.m_LabelChartPointPerMin.AutoSize = true;
            this.m_LabelChartPointPerMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelChartPointPerMin.Location = new System.Drawing.Point(473, 0);
            this.m_LabelChartPointPerMin.Name = "m_LabelChartPointPerMin";
            this.m_LabelChartPointPerMin.Size = new System.Drawing.Size(370, 27);
            this.m_LabelChartPointPerMin.TabIndex = 0;
            this.m_LabelChartPointPerMin.Text = "Points Per Minute";
            this.m_LabelChartPointPerMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_TextBoxChartMaxPoint
            // 
            this.m_TextBoxChartMaxPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxChartMaxPoint.Location = new System.Drawing.Point(379, 3);
            this.m_TextBoxChartMaxPoint.Name = "m_TextBoxChartMaxPoint";
            this.m_TextBoxChartMaxPoint.ReadOnly = true;
            this.m_TextBoxChartMaxPoint.Size = new System.Drawing.Size(88, 21);
            this.m_TextBoxChartMaxPoint.TabIndex = 8;
            this.m_TextBoxChartMaxPoint.TabStop = false;
            this.m_TextBoxChartMaxPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_TextBoxChartPointPerMin
            // 
            this.m_TextBoxChartPointPerMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxChartPointPerMin.Location = new System.Drawing.Point(849, 3);
            this.m_TextBoxChartPointPerMin.Name = "m_TextBoxChartPointPerMin";
            this.m_TextBoxChartPointPerMin.ReadOnly = true;
            this.m_TextBoxChartPointPerMin.Size = new System.Drawing.Size(88, 21);
            this.m_TextBoxChartPointPerMin.TabIndex = 8;
            this.m_TextBoxChartPointPerMin.TabStop = false;
            this.m_TextBoxChartPointPerMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GUISettingsPage
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "GUISettingsPage";
            this.Size = new System.Drawing.Size(952, 295);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_GroupBoxModelConfig.ResumeLayout(false);
            this.m_GroupBoxModelConfig.PerformLayout();
            this.m_TableLayoutPanelModelConfig.ResumeLayout(false);
            this.m_TableLayoutPanelModelConfig.PerformLayout();
            this.m_GroupBoxUnitLSB.ResumeLayout(false);
            this.m_GroupBoxUnitLSB.PerformLayout();
            this.m_TableLayoutPanelUnitLSB.ResumeLayout(false);
            this.m_TableLayoutPanelUnitLSB.PerformLayout();
            this.m_GroupBoxChartProp.ResumeLayout(false);
            this.m_GroupBoxChartProp.PerformLayout();
            this.m_TableLayoutPanelChartProp.ResumeLayout(false);
            this.m_TableLayoutPanelChartProp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.GroupBox m_GroupBoxModelConfig;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelModelConfig;
        private System.Windows.Forms.Label m_LabelTaskPeriod;
        private System.Windows.Forms.Label m_LabelRsns;
        private System.Windows.Forms.TextBox m_TextBoxTaskPeriod;
        private TelneVo.Library.GUI.ComboBox m_ComboBoxRsns;
        private TelneVo.Library.GUI.GroupBox m_GroupBoxUnitLSB;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelUnitLSB;
        private System.Windows.Forms.TextBox m_TextBoxSOCLSB;
        private System.Windows.Forms.Label m_LabelTimeLSB;
        private System.Windows.Forms.Label m_LabelCapLSB;
        private System.Windows.Forms.Label m_LabelLSB;
        private System.Windows.Forms.Label m_LabelVoltLSB;
        private System.Windows.Forms.Label m_LabelTempLSB;
        private System.Windows.Forms.Label m_LabelSOCLSB;
        private System.Windows.Forms.TextBox m_TextBoxCurrLSB;
        private System.Windows.Forms.TextBox m_TextBoxVoltLSB;
        private System.Windows.Forms.TextBox m_TextBoxCapLSB;
        private System.Windows.Forms.TextBox m_TextBoxTempLSB;
        private System.Windows.Forms.TextBox m_TextBoxTimeLSB;
        private TelneVo.Library.GUI.GroupBox m_GroupBoxChartProp;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelChartProp;
        private System.Windows.Forms.Label m_LabelChartMaxPoint;
        private System.Windows.Forms.Label m_LabelChartPointPerMin;
        private System.Windows.Forms.TextBox m_TextBoxChartMaxPoint;
        private System.Windows.Forms.TextBox m_TextBoxChartPointPerMin;
    }
}
