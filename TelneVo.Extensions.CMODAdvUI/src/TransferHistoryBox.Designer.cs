namespace TelneVo.Extensions.CMODAdvUI
{
    partial class TransferHistoryBox
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ListViewHistory = new System.Windows.Forms.ListView();
            this.m_ColumnHeaderTimeStamp = new System.Windows.Forms.ColumnHeader();
            this.m_ColumnHeaderAddr = new System.Windows.Forms.ColumnHeader();
            this.m_ColumnHeaderTx = new System.Windows.Forms.ColumnHeader();
            this.m_ColumnHeaderRx = new System.Windows.Forms.ColumnHeader();
            this.m_TableLayoutPanelBottom = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonClear = new MaximStyle.MaximButton();
            this.m_CheckBoxAutoScroll = new MaximStyle.MaximCheckBox();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ListViewHistory, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelBottom, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(645, 443);
            this.m_TableLayoutPanelRoot.TabIndex = 4;
            // 
            // m_ListViewHistory
            // 
            this.m_ListViewHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_ColumnHeaderTimeStamp,
            this.m_ColumnHeaderAddr,
            this.m_ColumnHeaderTx,
            this.m_ColumnHeaderRx});
            this.m_ListViewHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListViewHistory.FullRowSelect = true;
            this.m_ListViewHistory.GridLines = true;
            this.m_ListViewHistory.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_ListViewHistory.Location = new System.Drawing.Point(3, 3);
            this.m_ListViewHistory.MultiSelect = false;
            this.m_ListViewHistory.Name = "m_ListViewHistory";
            this.m_ListViewHistory.Size = new System.Drawing.Size(639, 408);
            this.m_ListViewHistory.TabIndex = 0;
            this.m_ListViewHistory.TabStop = false;
            this.m_ListViewHistory.UseCompatibleStateImageBehavior = false;
            this.m_ListViewHistory.View = System.Windows.Forms.View.Details;
            // 
            // m_ColumnHeaderTimeStamp
            // 
            this.m_ColumnHeaderTimeStamp.Text = "Time";
            // 
            // m_ColumnHeaderAddr
            // 
            this.m_ColumnHeaderAddr.Text = "Addr";
            // 
            // m_ColumnHeaderTx
            // 
            this.m_ColumnHeaderTx.Text = "Tx";
            // 
            // m_ColumnHeaderRx
            // 
            this.m_ColumnHeaderRx.Text = "Rx";
            // 
            // m_TableLayoutPanelBottom
            // 
            this.m_TableLayoutPanelBottom.AutoSize = true;
            this.m_TableLayoutPanelBottom.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelBottom.ColumnCount = 2;
            this.m_TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.m_TableLayoutPanelBottom.Controls.Add(this.m_ButtonClear, 1, 0);
            this.m_TableLayoutPanelBottom.Controls.Add(this.m_CheckBoxAutoScroll, 0, 0);
            this.m_TableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelBottom.Location = new System.Drawing.Point(0, 414);
            this.m_TableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelBottom.Name = "m_TableLayoutPanelBottom";
            this.m_TableLayoutPanelBottom.RowCount = 1;
            this.m_TableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelBottom.Size = new System.Drawing.Size(645, 29);
            this.m_TableLayoutPanelBottom.TabIndex = 1;
            // 
            // m_ButtonClear
            // 
            this.m_ButtonClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonClear.Location = new System.Drawing.Point(552, 3);
            this.m_ButtonClear.Name = "m_ButtonClear";
            this.m_ButtonClear.Size = new System.Drawing.Size(90, 23);
            this.m_ButtonClear.TabIndex = 0;
            this.m_ButtonClear.Text = "Clear Log";
            this.m_ButtonClear.UseVisualStyleBackColor = true;
            this.m_ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // m_CheckBoxAutoScroll
            // 
            this.m_CheckBoxAutoScroll.AutoSize = true;
            this.m_CheckBoxAutoScroll.Checked = true;
            this.m_CheckBoxAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CheckBoxAutoScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBoxAutoScroll.Location = new System.Drawing.Point(3, 5);
            this.m_CheckBoxAutoScroll.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.m_CheckBoxAutoScroll.Name = "m_CheckBoxAutoScroll";
            this.m_CheckBoxAutoScroll.Size = new System.Drawing.Size(543, 24);
            this.m_CheckBoxAutoScroll.TabIndex = 1;
            this.m_CheckBoxAutoScroll.Text = "Auto Scroll";
            this.m_CheckBoxAutoScroll.UseVisualStyleBackColor = true;
            // 
            // TransferHistoryBox
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "TransferHistoryBox";
            this.Size = new System.Drawing.Size(645, 443);
            this.Load += new System.EventHandler(this.TransferHistoryBox_Load);
            this.Resize += new System.EventHandler(this.TransferHistoryBox_Resize);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelBottom.ResumeLayout(false);
            this.m_TableLayoutPanelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.ListView m_ListViewHistory;
        private System.Windows.Forms.ColumnHeader m_ColumnHeaderTimeStamp;
        private System.Windows.Forms.ColumnHeader m_ColumnHeaderTx;
        private System.Windows.Forms.ColumnHeader m_ColumnHeaderRx;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelBottom;
        private MaximStyle.MaximButton m_ButtonClear;
        private MaximStyle.MaximCheckBox m_CheckBoxAutoScroll;
        private System.Windows.Forms.ColumnHeader m_ColumnHeaderAddr;
    }
}
