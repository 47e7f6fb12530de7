namespace TelneVo.Extensions.ModelGauge
{
    partial class BottomControl
    {
        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;


        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code


        /// Required method for Designer support.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.m_TableLayoutPanelUsrInputs = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonRegisterSnapshot = new MaximStyle.MaximButton();
            this.m_EveryTimeBoxLog = new TelneVo.Library.GUI.EveryTimeBox();
            this.m_ReadWorkerControl = new TelneVo.Extensions.ModelGauge.ReadWorkerControl();
            this.m_LogFileControl = new TelneVo.Extensions.ModelGauge.LogFileControl();
            this.m_LabelConfigured = new System.Windows.Forms.Label();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelUsrInputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ProgressBar, 0, 2);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelUsrInputs, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelConfigured, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 4;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(960, 65);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_ProgressBar
            // 
            this.m_ProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ProgressBar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_ProgressBar.Location = new System.Drawing.Point(3, 57);
            this.m_ProgressBar.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.m_ProgressBar.MarqueeAnimationSpeed = 10;
            this.m_ProgressBar.Name = "m_ProgressBar";
            this.m_ProgressBar.Size = new System.Drawing.Size(954, 8);
            this.m_ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.m_ProgressBar.TabIndex = 7;
            this.m_ProgressBar.Value = 50;
            // 
            // m_TableLayoutPanelUsrInputs
            // 
            this.m_TableLayoutPanelUsrInputs.AutoSize = true;
            this.m_TableLayoutPanelUsrInputs.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelUsrInputs.ColumnCount = 7;
            this.m_TableLayoutPanelUsrInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_TableLayoutPanelUsrInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelUsrInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelUsrInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelUsrInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.m_TableLayoutPanelUsrInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelUsrInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelUsrInputs.Controls.Add(this.m_ButtonRegisterSnapshot, 0, 0);
            this.m_TableLayoutPanelUsrInputs.Controls.Add(this.m_EveryTimeBoxLog, 4, 0);
            this.m_TableLayoutPanelUsrInputs.Controls.Add(this.m_ReadWorkerControl, 2, 0);
            this.m_TableLayoutPanelUsrInputs.Controls.Add(this.m_LogFileControl, 6, 0);
            this.m_TableLayoutPanelUsrInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelUsrInputs.Location = new System.Drawing.Point(0, 24);
            this.m_TableLayoutPanelUsrInputs.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelUsrInputs.Name = "m_TableLayoutPanelUsrInputs";
            this.m_TableLayoutPanelUsrInputs.RowCount = 1;
            this.m_TableLayoutPanelUsrInputs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelUsrInputs.Size = new System.Drawing.Size(960, 33);
            this.m_TableLayoutPanelUsrInputs.TabIndex = 4;
            // 
            // m_ButtonRegisterSnapshot
            // 
            this.m_ButtonRegisterSnapshot.AutoSize = true;
            this.m_ButtonRegisterSnapshot.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ButtonRegisterSnapshot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonRegisterSnapshot.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonRegisterSnapshot.Name = "m_ButtonRegisterSnapshot";
            this.m_ButtonRegisterSnapshot.Size = new System.Drawing.Size(64, 27);
            this.m_ButtonRegisterSnapshot.TabIndex = 3;
            this.m_ButtonRegisterSnapshot.Text = "Snapshot";
            this.m_ButtonRegisterSnapshot.UseVisualStyleBackColor = true;
            this.m_ButtonRegisterSnapshot.Click += new System.EventHandler(this.ButtonRegisterSnapshot_Click);
            // 
            // m_EveryTimeBoxLog
            // 
            this.m_EveryTimeBoxLog.AutoSize = true;
            this.m_EveryTimeBoxLog.CheckBoxText = "Log";
            this.m_EveryTimeBoxLog.CheckBoxVisible = true;
            this.m_EveryTimeBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_EveryTimeBoxLog.Location = new System.Drawing.Point(323, 3);
            this.m_EveryTimeBoxLog.MaxTime = 60;
            this.m_EveryTimeBoxLog.MinTime = 1;
            this.m_EveryTimeBoxLog.Name = "m_EveryTimeBoxLog";
            this.m_EveryTimeBoxLog.Size = new System.Drawing.Size(114, 27);
            this.m_EveryTimeBoxLog.TabIndex = 0;
            this.m_EveryTimeBoxLog.TabStop = false;
            this.m_EveryTimeBoxLog.TimeIncrement = 1;
            this.m_EveryTimeBoxLog.TimeValue = 1;
            this.m_EveryTimeBoxLog.UnitText = "sec";
            this.m_EveryTimeBoxLog.CheckedChanged += new System.EventHandler(this.EveryTimeBoxLog_CheckedChanged);
            this.m_EveryTimeBoxLog.TimeValueChanged += new System.EventHandler(this.EveryTimeBoxLog_TimeValueChanged);
            // 
            // m_ReadWorkerControl
            // 
            this.m_ReadWorkerControl.AutoSize = true;
            this.m_ReadWorkerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ReadWorkerControl.Location = new System.Drawing.Point(90, 0);
            this.m_ReadWorkerControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_ReadWorkerControl.Name = "m_ReadWorkerControl";
            this.m_ReadWorkerControl.Size = new System.Drawing.Size(210, 33);
            this.m_ReadWorkerControl.TabIndex = 8;
            this.m_ReadWorkerControl.ContinuousReadingChanged += new System.EventHandler(this.ReadWorkerControl_ContinuousReadingChanged);
            // 
            // m_LogFileControl
            // 
            this.m_LogFileControl.AutoSize = true;
            this.m_LogFileControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LogFileControl.Location = new System.Drawing.Point(460, 0);
            this.m_LogFileControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_LogFileControl.Name = "m_LogFileControl";
            this.m_LogFileControl.Size = new System.Drawing.Size(500, 33);
            this.m_LogFileControl.TabIndex = 9;
            this.m_LogFileControl.LogFilePathChanged += new System.EventHandler(this.LogFileControl_LogFilePathChanged);
            // 
            // m_LabelConfigured
            // 
            this.m_LabelConfigured.AutoSize = true;
            this.m_LabelConfigured.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelConfigured.Location = new System.Drawing.Point(3, 3);
            this.m_LabelConfigured.Margin = new System.Windows.Forms.Padding(3);
            this.m_LabelConfigured.Name = "m_LabelConfigured";
            this.m_LabelConfigured.Size = new System.Drawing.Size(954, 18);
            this.m_LabelConfigured.TabIndex = 1;
            this.m_LabelConfigured.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BottomControl
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "BottomControl";
            this.Size = new System.Drawing.Size(960, 65);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelUsrInputs.ResumeLayout(false);
            this.m_TableLayoutPanelUsrInputs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion


        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.Label m_LabelConfigured;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelUsrInputs;
        private MaximStyle.MaximButton m_ButtonRegisterSnapshot;
        private TelneVo.Library.GUI.EveryTimeBox m_EveryTimeBoxLog;
        private System.Windows.Forms.ProgressBar m_ProgressBar;
        private TelneVo.Extensions.ModelGauge.ReadWorkerControl m_ReadWorkerControl;
        private TelneVo.Extensions.ModelGauge.LogFileControl m_LogFileControl;
    }
}
