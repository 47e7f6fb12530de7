using TelneVo.Library.GUI;
using MaximStyle;
namespace TelneVo.Extensions.CMODAdvUI
{
    partial class CmodNVMEMDump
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
            this.tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel();
            this.m_TableLayoutPanelInner0 = new TelneVo.Library.GUI.TableLayoutPanel();
            this.m_ButtonDump = new MaximButton();
            this.label2 = new System.Windows.Forms.Label();
            this.m_TextBoxAddr = new TelneVo.Library.GUI.ByteTextBox();
            this.m_ButtonAddrLeft = new MaximButton();
            this.m_ButtonAddrRight = new MaximButton();
            this.m_ButtonAddrLargeLeft = new MaximButton();
            this.m_ButtonAddrLargeRight = new MaximButton();
            this.m_ButtonSave = new MaximButton();
            this.m_DataDumpBox = new TelneVo.Library.GUI.DataDumpBox();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.m_TableLayoutPanelInner0.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.m_TableLayoutPanelInner0, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_DataDumpBox, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(538, 319);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_TableLayoutPanelInner0
            // 
            this.m_TableLayoutPanelInner0.AutoSize = true;
            this.m_TableLayoutPanelInner0.ColumnCount = 12;
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_ButtonDump, 0, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.label2, 2, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_TextBoxAddr, 3, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_ButtonAddrLeft, 5, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_ButtonAddrRight, 6, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_ButtonAddrLargeLeft, 8, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_ButtonAddrLargeRight, 9, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_ButtonSave, 11, 0);
            this.m_TableLayoutPanelInner0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelInner0.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelInner0.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelInner0.Name = "m_TableLayoutPanelInner0";
            this.m_TableLayoutPanelInner0.RowCount = 1;
            this.m_TableLayoutPanelInner0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_TableLayoutPanelInner0.Size = new System.Drawing.Size(538, 26);
            this.m_TableLayoutPanelInner0.TabIndex = 4;
            // 
            // m_ButtonDump
            // 
            this.m_ButtonDump.AutoSize = true;
            this.m_ButtonDump.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ButtonDump.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonDump.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonDump.Name = "m_ButtonDump";
            this.m_ButtonDump.Size = new System.Drawing.Size(64, 20);
            this.m_ButtonDump.TabIndex = 0;
            this.m_ButtonDump.Text = "Dump";
            this.m_ButtonDump.UseVisualStyleBackColor = true;
            this.m_ButtonDump.Click += new System.EventHandler(this.ButtonDump_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(90, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 26);
            this.label2.TabIndex = 1;
            this.label2.Text = "ADDR:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_TextBoxAddr
            // 
            this.m_TextBoxAddr.BackColor = System.Drawing.SystemColors.Window;
            this.m_TextBoxAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxAddr.Location = new System.Drawing.Point(134, 3);
            this.m_TextBoxAddr.BitLength = 16;
            this.m_TextBoxAddr.Name = "m_TextBoxAddr";
            this.m_TextBoxAddr.Size = new System.Drawing.Size(64, 20);
            this.m_TextBoxAddr.TabIndex = 2;
            this.m_TextBoxAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxAddr.NumberChanged += new System.EventHandler(this.TextBoxAddr_NumberChanged);
            this.m_TextBoxAddr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxAddr_KeyDown);
            // 
            // m_ButtonAddrLeft
            // 
            this.m_ButtonAddrLeft.AutoSize = true;
            this.m_ButtonAddrLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ButtonAddrLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonAddrLeft.Location = new System.Drawing.Point(224, 3);
            this.m_ButtonAddrLeft.Name = "m_ButtonAddrLeft";
            this.m_ButtonAddrLeft.Size = new System.Drawing.Size(23, 20);
            this.m_ButtonAddrLeft.TabIndex = 3;
            this.m_ButtonAddrLeft.Text = "<";
            this.m_ToolTip.SetToolTip(this.m_ButtonAddrLeft, "Dump previous page");
            this.m_ButtonAddrLeft.UseVisualStyleBackColor = true;
            this.m_ButtonAddrLeft.Click += new System.EventHandler(this.ButtonAddrLeft_Click);
            // 
            // m_ButtonAddrRight
            // 
            this.m_ButtonAddrRight.AutoSize = true;
            this.m_ButtonAddrRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ButtonAddrRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonAddrRight.Location = new System.Drawing.Point(253, 3);
            this.m_ButtonAddrRight.Name = "m_ButtonAddrRight";
            this.m_ButtonAddrRight.Size = new System.Drawing.Size(23, 20);
            this.m_ButtonAddrRight.TabIndex = 3;
            this.m_ButtonAddrRight.Text = ">";
            this.m_ToolTip.SetToolTip(this.m_ButtonAddrRight, "Dump next page");
            this.m_ButtonAddrRight.UseVisualStyleBackColor = true;
            this.m_ButtonAddrRight.Click += new System.EventHandler(this.ButtonAddrRight_Click);
            // 
            // m_ButtonAddrLargeLeft
            // 
            this.m_ButtonAddrLargeLeft.AutoSize = true;
            this.m_ButtonAddrLargeLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ButtonAddrLargeLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonAddrLargeLeft.Location = new System.Drawing.Point(302, 3);
            this.m_ButtonAddrLargeLeft.Name = "m_ButtonAddrLargeLeft";
            this.m_ButtonAddrLargeLeft.Size = new System.Drawing.Size(29, 20);
            this.m_ButtonAddrLargeLeft.TabIndex = 3;
            this.m_ButtonAddrLargeLeft.Text = "<<";
            this.m_ToolTip.SetToolTip(this.m_ButtonAddrLargeLeft, "Dump previous 16th page");
            this.m_ButtonAddrLargeLeft.UseVisualStyleBackColor = true;
            this.m_ButtonAddrLargeLeft.Click += new System.EventHandler(this.ButtonAddrLargeLeft_Click);
            // 
            // m_ButtonAddrLargeRight
            // 
            this.m_ButtonAddrLargeRight.AutoSize = true;
            this.m_ButtonAddrLargeRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ButtonAddrLargeRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonAddrLargeRight.Location = new System.Drawing.Point(337, 3);
            this.m_ButtonAddrLargeRight.Name = "m_ButtonAddrLargeRight";
            this.m_ButtonAddrLargeRight.Size = new System.Drawing.Size(29, 20);
            this.m_ButtonAddrLargeRight.TabIndex = 3;
            this.m_ButtonAddrLargeRight.Text = ">>";
            this.m_ToolTip.SetToolTip(this.m_ButtonAddrLargeRight, "Dump next 16th page");
            this.m_ButtonAddrLargeRight.UseVisualStyleBackColor = true;
            this.m_ButtonAddrLargeRight.Click += new System.EventHandler(this.ButtonAddrLargeRight_Click);
            // 
            // m_ButtonSave
            // 
            this.m_ButtonSave.AutoSize = true;
            this.m_ButtonSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonSave.Location = new System.Drawing.Point(471, 3);
            this.m_ButtonSave.Name = "m_ButtonSave";
            this.m_ButtonSave.Size = new System.Drawing.Size(64, 20);
            this.m_ButtonSave.TabIndex = 3;
            this.m_ButtonSave.Text = "Snapshot";
            this.m_ToolTip.SetToolTip(this.m_ButtonSave, "Save current view to a file");
            this.m_ButtonSave.UseVisualStyleBackColor = true;
            this.m_ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // m_DataDumpBox
            // 
            this.m_DataDumpBox.AutoSize = true;
            this.m_DataDumpBox.BackColor = System.Drawing.Color.White;
            this.m_DataDumpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataDumpBox.Location = new System.Drawing.Point(0, 26);
            this.m_DataDumpBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_DataDumpBox.Name = "m_DataDumpBox";
            this.m_DataDumpBox.Size = new System.Drawing.Size(538, 293);
            this.m_DataDumpBox.TabIndex = 0;
            this.m_DataDumpBox.Title = "";
            this.m_DataDumpBox.AddressMode = TelneVo.Library.GUI.DataDumpBox.AddressModeType.Offset;
            // 
            // CmodNVMEMDump
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CmodNVMEMDump";
            this.Size = new System.Drawing.Size(538, 319);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.m_TableLayoutPanelInner0.ResumeLayout(false);
            this.m_TableLayoutPanelInner0.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private DataDumpBox m_DataDumpBox;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelInner0;
        private MaximButton m_ButtonDump;
        private System.Windows.Forms.Label label2;
        private ByteTextBox m_TextBoxAddr;
        private MaximButton m_ButtonAddrLeft;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private MaximButton m_ButtonAddrRight;
        private MaximButton m_ButtonAddrLargeLeft;
        private MaximButton m_ButtonAddrLargeRight;
        private MaximButton m_ButtonSave;

    }
}
