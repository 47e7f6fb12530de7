namespace TelneVo.Extensions
{
    internal partial class UIBoxPageHeader
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonRead = new MaximStyle.MaximButton();
            this.m_ButtonWrite = new MaximStyle.MaximButton();
            this.m_ButtonChargerLock = new MaximStyle.MaximButton();
            this.m_ButtonChargerUnlock = new MaximStyle.MaximButton();
            this.m_ButtonReset = new MaximStyle.MaximButton();
            this.m_CheckBoxIncludeRCRegisters = new TelneVo.Library.GUI.CheckBox();
            this.m_ButtonAutoRead = new MaximStyle.MaximButton();
            this.m_EveryTimeBox = new TelneVo.Library.GUI.EveryTimeBox();
            this.m_TableLayoutPanelAutoRead = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelAutoRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 7;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonRead, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonWrite, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonReset, 2, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonChargerLock, 3, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonChargerUnlock, 4, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelAutoRead, 6, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(640, 33);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_ButtonRead
            // 
            this.m_ButtonRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonRead.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonRead.Name = "m_ButtonRead";
            this.m_ButtonRead.Size = new System.Drawing.Size(54, 27);
            this.m_ButtonRead.TabIndex = 0;
            this.m_ButtonRead.Text = "Read";
            this.m_ToolTip.SetToolTip(this.m_ButtonRead, "Read all readable in tab");
            this.m_ButtonRead.UseVisualStyleBackColor = true;
            // 
            // m_ButtonChargerLock
            // 
            this.m_ButtonChargerLock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonChargerLock.Location = new System.Drawing.Point(63, 3);
            this.m_ButtonChargerLock.Name = "m_ButtonChargerLock";
            this.m_ButtonChargerLock.Size = new System.Drawing.Size(54, 27);
            this.m_ButtonChargerLock.TabIndex = 1;
            this.m_ButtonChargerLock.Text = "Lock";
            this.m_ToolTip.SetToolTip(this.m_ButtonChargerLock, "Write Lock to Protect Charger Settings");
            this.m_ButtonChargerLock.UseVisualStyleBackColor = true;
            // 
            // m_ButtonChargerUnlock
            // 
            this.m_ButtonChargerUnlock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonChargerUnlock.Location = new System.Drawing.Point(63, 3);
            this.m_ButtonChargerUnlock.Name = "m_ButtonChargerUnlock";
            this.m_ButtonChargerUnlock.Size = new System.Drawing.Size(54, 27);
            this.m_ButtonChargerUnlock.TabIndex = 1;
            this.m_ButtonChargerUnlock.Text = "Unlock";
            this.m_ToolTip.SetToolTip(this.m_ButtonChargerUnlock, "Write Unlock to Protect Charger Settings");
            this.m_ButtonChargerUnlock.UseVisualStyleBackColor = true;
            // 
            // m_ButtonWrite
            // 
            this.m_ButtonWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonWrite.Location = new System.Drawing.Point(63, 3);
            this.m_ButtonWrite.Name = "m_ButtonWrite";
            this.m_ButtonWrite.Size = new System.Drawing.Size(54, 27);
            this.m_ButtonWrite.TabIndex = 1;
            this.m_ButtonWrite.Text = "Write";
            this.m_ToolTip.SetToolTip(this.m_ButtonWrite, "Write all writeable in tab");
            this.m_ButtonWrite.UseVisualStyleBackColor = true;
            // 
            // m_ButtonReset
            // 
            this.m_ButtonReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonReset.Location = new System.Drawing.Point(123, 3);
            this.m_ButtonReset.Name = "m_ButtonReset";
            this.m_ButtonReset.Size = new System.Drawing.Size(54, 27);
            this.m_ButtonReset.TabIndex = 2;
            this.m_ButtonReset.Text = "Reset";
            this.m_ToolTip.SetToolTip(this.m_ButtonReset, "Reset all resetable in tab");
            this.m_ButtonReset.UseVisualStyleBackColor = true;
            // 
            // m_CheckBoxIncludeRCRegisters
            // 
            this.m_CheckBoxIncludeRCRegisters.AutoSize = true;
            this.m_CheckBoxIncludeRCRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBoxIncludeRCRegisters.Location = new System.Drawing.Point(265, 7);
            this.m_CheckBoxIncludeRCRegisters.Margin = new System.Windows.Forms.Padding(3);
            this.m_CheckBoxIncludeRCRegisters.Name = "m_CheckBoxIncludeRCRegisters";
            this.m_CheckBoxIncludeRCRegisters.Size = new System.Drawing.Size(147, 23);
            this.m_CheckBoxIncludeRCRegisters.TabIndex = 3;
            this.m_CheckBoxIncludeRCRegisters.Text = "Include R/C Registers";
            this.m_CheckBoxIncludeRCRegisters.UseVisualStyleBackColor = true;
            // 
            // m_ButtonAutoRead
            // 
            this.m_ButtonAutoRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonAutoRead.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonAutoRead.Name = "m_ButtonAutoRead";
            this.m_ButtonAutoRead.Size = new System.Drawing.Size(114, 27);
            this.m_ButtonAutoRead.TabIndex = 6;
            this.m_ButtonAutoRead.Text = "$AUTOREAD";
            this.m_ButtonAutoRead.UseVisualStyleBackColor = true;
            // 
            // m_EveryTimeBox
            // 
            this.m_EveryTimeBox.AutoSize = true;
            this.m_EveryTimeBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_EveryTimeBox.Location = new System.Drawing.Point(123, 3);
            this.m_EveryTimeBox.MaxTime = 5000;
            this.m_EveryTimeBox.Name = "m_EveryTimeBox";
            this.m_EveryTimeBox.Size = new System.Drawing.Size(136, 27);
            this.m_EveryTimeBox.TabIndex = 7;
            // 
            // m_TableLayoutPanelAutoRead
            // 
            this.m_TableLayoutPanelAutoRead.AutoSize = true;
            this.m_TableLayoutPanelAutoRead.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelAutoRead.ColumnCount = 3;
            this.m_TableLayoutPanelAutoRead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.m_TableLayoutPanelAutoRead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelAutoRead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelAutoRead.Controls.Add(this.m_ButtonAutoRead, 0, 0);
            this.m_TableLayoutPanelAutoRead.Controls.Add(this.m_EveryTimeBox, 1, 0);
            this.m_TableLayoutPanelAutoRead.Controls.Add(this.m_CheckBoxIncludeRCRegisters, 2, 0);
            this.m_TableLayoutPanelAutoRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelAutoRead.Location = new System.Drawing.Point(225, 0);
            this.m_TableLayoutPanelAutoRead.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelAutoRead.Name = "m_TableLayoutPanelAutoRead";
            this.m_TableLayoutPanelAutoRead.RowCount = 1;
            this.m_TableLayoutPanelAutoRead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelAutoRead.Size = new System.Drawing.Size(415, 33);
            this.m_TableLayoutPanelAutoRead.TabIndex = 8;
            // 
            // UIBoxPageHeader
            // 
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "BitBoxTabPageHeader";
            this.Size = new System.Drawing.Size(640, 33);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelAutoRead.ResumeLayout(false);
            this.m_TableLayoutPanelAutoRead.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private MaximStyle.MaximButton m_ButtonRead;
        private MaximStyle.MaximButton m_ButtonWrite;
        private MaximStyle.MaximButton m_ButtonChargerLock;
        private MaximStyle.MaximButton m_ButtonChargerUnlock;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private MaximStyle.MaximButton m_ButtonReset;
        private TelneVo.Library.GUI.CheckBox m_CheckBoxIncludeRCRegisters;
        private MaximStyle.MaximButton m_ButtonAutoRead;
        private TelneVo.Library.GUI.EveryTimeBox m_EveryTimeBox;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelAutoRead;
    }
}
