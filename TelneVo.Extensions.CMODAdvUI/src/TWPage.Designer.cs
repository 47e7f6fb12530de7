namespace TelneVo.Extensions.CMODAdvUI
{
    partial class TWPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            this.m_TWTargetDevBox = new TelneVo.Extensions.CMODAdvUI.TWTargetDevBox();
            this.m_TabControlTW = new TelneVo.Library.GUI.TabControl();
            this.m_TabPageTWGeneralCmd = new System.Windows.Forms.TabPage();
            this.m_TableLayoutPanelTWGeneralCmd = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TWGeneralCmdTextLogBox = new TelneVo.Library.GUI.TextLogBox();
            this.m_TWGeneralCmdBox = new TelneVo.Extensions.CMODAdvUI.TWGeneralCmdBox();
            this.m_TabPageTWLowLevelCmd = new System.Windows.Forms.TabPage();
            this.m_TableLayoutPanelTWLowLevelCmd = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TWLowLevelCmdBox = new TelneVo.Extensions.CMODAdvUI.TWLowLevelCmdBox();
            this.m_TabPageTWSCLFreq = new System.Windows.Forms.TabPage();
            this.m_TableLayoutPanelTWSCLFreq = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TWSCLFreqBox = new TelneVo.Extensions.CMODAdvUI.TWSCLFreqBox();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TabControlTW.SuspendLayout();
            this.m_TabPageTWGeneralCmd.SuspendLayout();
            this.m_TableLayoutPanelTWGeneralCmd.SuspendLayout();
            this.m_TabPageTWLowLevelCmd.SuspendLayout();
            this.m_TableLayoutPanelTWLowLevelCmd.SuspendLayout();
            this.m_TabPageTWSCLFreq.SuspendLayout();
            this.m_TableLayoutPanelTWSCLFreq.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TWTargetDevBox, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TabControlTW, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(640, 480);
            this.m_TableLayoutPanelRoot.TabIndex = 1;
            // 
            // m_TWTargetDevBox
            // 
            this.m_TWTargetDevBox.AutoSize = true;
            this.m_TWTargetDevBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TWTargetDevBox.Location = new System.Drawing.Point(3, 3);
            this.m_TWTargetDevBox.Name = "m_TWTargetDevBox";
            this.m_TWTargetDevBox.Size = new System.Drawing.Size(634, 105);
            this.m_TWTargetDevBox.TabIndex = 0;
            this.m_TWTargetDevBox.ProbeStarted += new System.EventHandler(this.TWTargetDevBox_ProbeStarted);
            this.m_TWTargetDevBox.ProbeCompleted += new System.EventHandler(this.TWTargetDevBox_ProbeCompleted);
            this.m_TWTargetDevBox.CommandBitsChanged += new System.EventHandler(this.TWTargetDevBox_CommandBitsChanged);
            // 
            // m_TabControlTW
            // 
            this.m_TabControlTW.Controls.Add(this.m_TabPageTWGeneralCmd);
            this.m_TabControlTW.Controls.Add(this.m_TabPageTWLowLevelCmd);
            this.m_TabControlTW.Controls.Add(this.m_TabPageTWSCLFreq);
            this.m_TabControlTW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControlTW.Font = new System.Drawing.Font("Arial", 9F);
            this.m_TabControlTW.Location = new System.Drawing.Point(0, 111);
            this.m_TabControlTW.Margin = new System.Windows.Forms.Padding(0);
            this.m_TabControlTW.Name = "m_TabControlTW";
            this.m_TabControlTW.SelectedIndex = 0;
            this.m_TabControlTW.Size = new System.Drawing.Size(640, 369);
            this.m_TabControlTW.TabIndex = 4;
            this.m_TabControlTW.SelectedIndexChanged += new System.EventHandler(this.TabControlTW_SelectedIndexChanged);
            // 
            // m_TabPageTWGeneralCmd
            // 
            this.m_TabPageTWGeneralCmd.BackColor = System.Drawing.Color.White;
            this.m_TabPageTWGeneralCmd.Controls.Add(this.m_TableLayoutPanelTWGeneralCmd);
            this.m_TabPageTWGeneralCmd.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageTWGeneralCmd.Name = "m_TabPageTWGeneralCmd";
            this.m_TabPageTWGeneralCmd.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageTWGeneralCmd.Size = new System.Drawing.Size(632, 339);
            this.m_TabPageTWGeneralCmd.TabIndex = 0;
            this.m_TabPageTWGeneralCmd.Text = "General Commands";
            // 
            // m_TableLayoutPanelTWGeneralCmd
            // 
            this.m_TableLayoutPanelTWGeneralCmd.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelTWGeneralCmd.ColumnCount = 1;
            this.m_TableLayoutPanelTWGeneralCmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTWGeneralCmd.Controls.Add(this.m_TWGeneralCmdTextLogBox, 0, 1);
            this.m_TableLayoutPanelTWGeneralCmd.Controls.Add(this.m_TWGeneralCmdBox, 0, 0);
            this.m_TableLayoutPanelTWGeneralCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelTWGeneralCmd.Location = new System.Drawing.Point(3, 3);
            this.m_TableLayoutPanelTWGeneralCmd.Name = "m_TableLayoutPanelTWGeneralCmd";
            this.m_TableLayoutPanelTWGeneralCmd.RowCount = 2;
            this.m_TableLayoutPanelTWGeneralCmd.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelTWGeneralCmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTWGeneralCmd.Size = new System.Drawing.Size(626, 333);
            this.m_TableLayoutPanelTWGeneralCmd.TabIndex = 1;
            // 
            // m_TWGeneralCmdTextLogBox
            // 
            this.m_TWGeneralCmdTextLogBox.AutoScrollCheckBoxChecked = true;
            this.m_TWGeneralCmdTextLogBox.AutoSize = true;
            this.m_TWGeneralCmdTextLogBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TWGeneralCmdTextLogBox.EnableCheckBoxChecked = true;
            this.m_TWGeneralCmdTextLogBox.EnableCheckBoxVisible = false;
            this.m_TWGeneralCmdTextLogBox.Location = new System.Drawing.Point(3, 102);
            this.m_TWGeneralCmdTextLogBox.Name = "m_TWGeneralCmdTextLogBox";
            this.m_TWGeneralCmdTextLogBox.Size = new System.Drawing.Size(620, 228);
            this.m_TWGeneralCmdTextLogBox.TabIndex = 4;
            this.m_TWGeneralCmdTextLogBox.TimestampColor = System.Drawing.Color.Empty;
            // 
            // m_TWGeneralCmdBox
            // 
            this.m_TWGeneralCmdBox.AutoSize = true;
            this.m_TWGeneralCmdBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TWGeneralCmdBox.Location = new System.Drawing.Point(0, 0);
            this.m_TWGeneralCmdBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_TWGeneralCmdBox.Name = "m_TWGeneralCmdBox";
            this.m_TWGeneralCmdBox.Size = new System.Drawing.Size(626, 99);
            this.m_TWGeneralCmdBox.TabIndex = 3;
            this.m_TWGeneralCmdBox.ExecuteButtonClick += new System.EventHandler(this.TWGeneralCmdBox_ExecuteButtonClick);
            // 
            // m_TabPageTWLowLevelCmd
            // 
            this.m_TabPageTWLowLevelCmd.BackColor = System.Drawing.Color.White;
            this.m_TabPageTWLowLevelCmd.Controls.Add(this.m_TableLayoutPanelTWLowLevelCmd);
            this.m_TabPageTWLowLevelCmd.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageTWLowLevelCmd.Name = "m_TabPageTWLowLevelCmd";
            this.m_TabPageTWLowLevelCmd.Size = new System.Drawing.Size(192, 70);
            this.m_TabPageTWLowLevelCmd.TabIndex = 2;
            this.m_TabPageTWLowLevelCmd.Text = "Low Level Commands";
            // 
            // m_TableLayoutPanelTWLowLevelCmd
            // 
            this.m_TableLayoutPanelTWLowLevelCmd.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelTWLowLevelCmd.ColumnCount = 1;
            this.m_TableLayoutPanelTWLowLevelCmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTWLowLevelCmd.Controls.Add(this.m_TWLowLevelCmdBox, 0, 0);
            this.m_TableLayoutPanelTWLowLevelCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelTWLowLevelCmd.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelTWLowLevelCmd.Name = "m_TableLayoutPanelTWLowLevelCmd";
            this.m_TableLayoutPanelTWLowLevelCmd.RowCount = 2;
            this.m_TableLayoutPanelTWLowLevelCmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTWLowLevelCmd.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelTWLowLevelCmd.Size = new System.Drawing.Size(192, 70);
            this.m_TableLayoutPanelTWLowLevelCmd.TabIndex = 0;
            // 
            // m_TWLowLevelCmdBox
            // 
            this.m_TWLowLevelCmdBox.AutoSize = true;
            this.m_TWLowLevelCmdBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TWLowLevelCmdBox.Location = new System.Drawing.Point(3, 3);
            this.m_TWLowLevelCmdBox.Name = "m_TWLowLevelCmdBox";
            this.m_TWLowLevelCmdBox.Size = new System.Drawing.Size(186, 64);
            this.m_TWLowLevelCmdBox.TabIndex = 2;
            // 
            // m_TabPageTWSCLFreq
            // 
            this.m_TabPageTWSCLFreq.Controls.Add(this.m_TableLayoutPanelTWSCLFreq);
            this.m_TabPageTWSCLFreq.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageTWSCLFreq.Name = "m_TabPageTWSCLFreq";
            this.m_TabPageTWSCLFreq.Size = new System.Drawing.Size(192, 70);
            this.m_TabPageTWSCLFreq.TabIndex = 3;
            this.m_TabPageTWSCLFreq.Text = "SCL Frequency";
            this.m_TabPageTWSCLFreq.UseVisualStyleBackColor = true;
            // 
            // m_TableLayoutPanelTWSCLFreq
            // 
            this.m_TableLayoutPanelTWSCLFreq.AutoSize = true;
            this.m_TableLayoutPanelTWSCLFreq.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelTWSCLFreq.ColumnCount = 1;
            this.m_TableLayoutPanelTWSCLFreq.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTWSCLFreq.Controls.Add(this.m_TWSCLFreqBox, 0, 0);
            this.m_TableLayoutPanelTWSCLFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelTWSCLFreq.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelTWSCLFreq.Name = "m_TableLayoutPanelTWSCLFreq";
            this.m_TableLayoutPanelTWSCLFreq.RowCount = 2;
            this.m_TableLayoutPanelTWSCLFreq.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelTWSCLFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTWSCLFreq.Size = new System.Drawing.Size(192, 70);
            this.m_TableLayoutPanelTWSCLFreq.TabIndex = 0;
            // 
            // m_TWSCLFreqBox
            // 
            this.m_TWSCLFreqBox.AutoSize = true;
            this.m_TWSCLFreqBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TWSCLFreqBox.Location = new System.Drawing.Point(3, 3);
            this.m_TWSCLFreqBox.Name = "m_TWSCLFreqBox";
            this.m_TWSCLFreqBox.Size = new System.Drawing.Size(186, 96);
            this.m_TWSCLFreqBox.TabIndex = 2;
            // 
            // TWPage
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "TWPage";
            this.Size = new System.Drawing.Size(640, 480);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TabControlTW.ResumeLayout(false);
            this.m_TabPageTWGeneralCmd.ResumeLayout(false);
            this.m_TableLayoutPanelTWGeneralCmd.ResumeLayout(false);
            this.m_TableLayoutPanelTWGeneralCmd.PerformLayout();
            this.m_TabPageTWLowLevelCmd.ResumeLayout(false);
            this.m_TableLayoutPanelTWLowLevelCmd.ResumeLayout(false);
            this.m_TableLayoutPanelTWLowLevelCmd.PerformLayout();
            this.m_TabPageTWSCLFreq.ResumeLayout(false);
            this.m_TabPageTWSCLFreq.PerformLayout();
            this.m_TableLayoutPanelTWSCLFreq.ResumeLayout(false);
            this.m_TableLayoutPanelTWSCLFreq.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TWTargetDevBox m_TWTargetDevBox;
        private TelneVo.Library.GUI.TabControl m_TabControlTW;
        private System.Windows.Forms.TabPage m_TabPageTWGeneralCmd;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelTWGeneralCmd;
        private TelneVo.Library.GUI.TextLogBox m_TWGeneralCmdTextLogBox;
        private TWGeneralCmdBox m_TWGeneralCmdBox;
        private System.Windows.Forms.TabPage m_TabPageTWLowLevelCmd;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelTWLowLevelCmd;
        private TWLowLevelCmdBox m_TWLowLevelCmdBox;
        private System.Windows.Forms.TabPage m_TabPageTWSCLFreq;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelTWSCLFreq;
        private TWSCLFreqBox m_TWSCLFreqBox;
    }
}
