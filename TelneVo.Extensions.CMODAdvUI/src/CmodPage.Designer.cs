namespace TelneVo.Extensions.CMODAdvUI {
    partial class CmodPage {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_CmodConnInfo = new TelneVo.Extensions.CMODAdvUI.CmodConnInfoBox();
            this.m_TabControlCmod = new MaximStyle.MaximTabControl();
            this.m_TabPageCmodLowLevelCommand = new System.Windows.Forms.TabPage();
            this.m_CmodLowLevelCmdBox = new TelneVo.Extensions.CMODAdvUI.CmodLowLevelCmdBox();
            this.m_TabPageCmodIncorporatedMemory = new System.Windows.Forms.TabPage();
            this.m_CmodNVMEM = new TelneVo.Extensions.CMODAdvUI.CmodNVMEM();
            this.m_TabPageCmodFirmwareInformation = new System.Windows.Forms.TabPage();
            this.m_CmodFeatureBox = new TelneVo.Extensions.CMODAdvUI.CmodFeatureBox();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TabControlCmod.SuspendLayout();
            this.m_TabPageCmodLowLevelCommand.SuspendLayout();
            this.m_TabPageCmodIncorporatedMemory.SuspendLayout();
            this.m_TabPageCmodFirmwareInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_CmodConnInfo, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TabControlCmod, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(600, 400);
            this.m_TableLayoutPanelRoot.TabIndex = 1;
            // 
            // m_CmodConnInfo
            // 
            this.m_CmodConnInfo.AutoSize = true;
            this.m_CmodConnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CmodConnInfo.Location = new System.Drawing.Point(3, 3);
            this.m_CmodConnInfo.Name = "m_CmodConnInfo";
            this.m_CmodConnInfo.Size = new System.Drawing.Size(594, 101);
            this.m_CmodConnInfo.TabIndex = 1;
            // 
            // m_TabControlCmod
            // 
            this.m_TabControlCmod.Controls.Add(this.m_TabPageCmodLowLevelCommand);
            this.m_TabControlCmod.Controls.Add(this.m_TabPageCmodIncorporatedMemory);
            this.m_TabControlCmod.Controls.Add(this.m_TabPageCmodFirmwareInformation);
            this.m_TabControlCmod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControlCmod.Font = new System.Drawing.Font("Arial", 9F);
            this.m_TabControlCmod.Location = new System.Drawing.Point(0, 107);
            this.m_TabControlCmod.Margin = new System.Windows.Forms.Padding(0);
            this.m_TabControlCmod.Name = "m_TabControlCmod";
            this.m_TabControlCmod.SelectedIndex = 0;
            this.m_TabControlCmod.Size = new System.Drawing.Size(600, 293);
            this.m_TabControlCmod.TabIndex = 2;
            this.m_TabControlCmod.SelectedIndexChanged += new System.EventHandler(this.TabControlCmod_SelectedIndexChanged);
            // 
            // m_TabPageCmodLowLevelCommand
            // 
            this.m_TabPageCmodLowLevelCommand.Controls.Add(this.m_CmodLowLevelCmdBox);
            this.m_TabPageCmodLowLevelCommand.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageCmodLowLevelCommand.Name = "m_TabPageCmodLowLevelCommand";
            this.m_TabPageCmodLowLevelCommand.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageCmodLowLevelCommand.Size = new System.Drawing.Size(592, 263);
            this.m_TabPageCmodLowLevelCommand.TabIndex = 0;
            this.m_TabPageCmodLowLevelCommand.Text = "Low Level Command";
            this.m_TabPageCmodLowLevelCommand.UseVisualStyleBackColor = true;
            // 
            // m_CmodLowLevelCmdBox
            // 
            this.m_CmodLowLevelCmdBox.AutoSize = true;
            this.m_CmodLowLevelCmdBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CmodLowLevelCmdBox.Location = new System.Drawing.Point(3, 3);
            this.m_CmodLowLevelCmdBox.Name = "m_CmodLowLevelCmdBox";
            this.m_CmodLowLevelCmdBox.Size = new System.Drawing.Size(586, 257);
            this.m_CmodLowLevelCmdBox.TabIndex = 3;
            // 
            // m_TabPageCmodIncorporatedMemory
            // 
            this.m_TabPageCmodIncorporatedMemory.Controls.Add(this.m_CmodNVMEM);
            this.m_TabPageCmodIncorporatedMemory.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageCmodIncorporatedMemory.Name = "m_TabPageCmodIncorporatedMemory";
            this.m_TabPageCmodIncorporatedMemory.Size = new System.Drawing.Size(192, 70);
            this.m_TabPageCmodIncorporatedMemory.TabIndex = 2;
            this.m_TabPageCmodIncorporatedMemory.Text = "Incorporated Memory";
            this.m_TabPageCmodIncorporatedMemory.UseVisualStyleBackColor = true;
            // 
            // m_CmodNVMEM
            // 
            this.m_CmodNVMEM.AutoSize = true;
            this.m_CmodNVMEM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CmodNVMEM.Enabled = false;
            this.m_CmodNVMEM.Location = new System.Drawing.Point(0, 0);
            this.m_CmodNVMEM.Name = "m_CmodNVMEM";
            this.m_CmodNVMEM.Size = new System.Drawing.Size(192, 70);
            this.m_CmodNVMEM.TabIndex = 0;
            // 
            // m_TabPageCmodFirmwareInformation
            // 
            this.m_TabPageCmodFirmwareInformation.Controls.Add(this.m_CmodFeatureBox);
            this.m_TabPageCmodFirmwareInformation.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageCmodFirmwareInformation.Name = "m_TabPageCmodFirmwareInformation";
            this.m_TabPageCmodFirmwareInformation.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageCmodFirmwareInformation.Size = new System.Drawing.Size(192, 70);
            this.m_TabPageCmodFirmwareInformation.TabIndex = 1;
            this.m_TabPageCmodFirmwareInformation.Text = "Firmware Information";
            this.m_TabPageCmodFirmwareInformation.UseVisualStyleBackColor = true;
            // 
            // m_CmodFeatureBox
            // 
            this.m_CmodFeatureBox.AutoSize = true;
            this.m_CmodFeatureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CmodFeatureBox.Location = new System.Drawing.Point(3, 3);
            this.m_CmodFeatureBox.Name = "m_CmodFeatureBox";
            this.m_CmodFeatureBox.Size = new System.Drawing.Size(186, 64);
            this.m_CmodFeatureBox.TabIndex = 3;
            // 
            // CmodPage
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "CmodPage";
            this.Size = new System.Drawing.Size(600, 400);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TabControlCmod.ResumeLayout(false);
            this.m_TabPageCmodLowLevelCommand.ResumeLayout(false);
            this.m_TabPageCmodLowLevelCommand.PerformLayout();
            this.m_TabPageCmodIncorporatedMemory.ResumeLayout(false);
            this.m_TabPageCmodIncorporatedMemory.PerformLayout();
            this.m_TabPageCmodFirmwareInformation.ResumeLayout(false);
            this.m_TabPageCmodFirmwareInformation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Extensions.CMODAdvUI.CmodConnInfoBox m_CmodConnInfo;
        private MaximStyle.MaximTabControl m_TabControlCmod;
        private System.Windows.Forms.TabPage m_TabPageCmodLowLevelCommand;
        private TelneVo.Extensions.CMODAdvUI.CmodLowLevelCmdBox m_CmodLowLevelCmdBox;
        private System.Windows.Forms.TabPage m_TabPageCmodIncorporatedMemory;
        private TelneVo.Extensions.CMODAdvUI.CmodNVMEM m_CmodNVMEM;
        private System.Windows.Forms.TabPage m_TabPageCmodFirmwareInformation;
        private TelneVo.Extensions.CMODAdvUI.CmodFeatureBox m_CmodFeatureBox;
    }
}
