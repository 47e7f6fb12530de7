namespace TelneVo.Extensions.RegExplorer2
{
    partial class ImportForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ListViewItems = new System.Windows.Forms.ListView();
            this.columnHeaderSlave = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderImport = new System.Windows.Forms.ColumnHeader();
            this.m_ButtonOK = new MaximStyle.MaximButton();
            this.m_ButtonCancel = new MaximStyle.MaximButton();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.ColumnCount = 3;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ListViewItems, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonOK, 1, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonCancel, 2, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(484, 361);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_ListViewItems
            // 
            this.m_ListViewItems.CheckBoxes = true;
            this.m_ListViewItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSlave,
            this.columnHeaderAddress,
            this.columnHeaderName,
            this.columnHeaderValue,
            this.columnHeaderImport});
            this.m_TableLayoutPanelRoot.SetColumnSpan(this.m_ListViewItems, 3);
            this.m_ListViewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListViewItems.FullRowSelect = true;
            this.m_ListViewItems.HideSelection = false;
            this.m_ListViewItems.Location = new System.Drawing.Point(3, 3);
            this.m_ListViewItems.Name = "m_ListViewItems";
            this.m_ListViewItems.Size = new System.Drawing.Size(478, 325);
            this.m_ListViewItems.TabIndex = 0;
            this.m_ListViewItems.UseCompatibleStateImageBehavior = false;
            this.m_ListViewItems.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderSlave
            // 
            this.columnHeaderSlave.Text = "Slave";
            this.columnHeaderSlave.Width = 70;
            // 
            // columnHeaderAddress
            // 
            this.columnHeaderAddress.Text = "Address";
            this.columnHeaderAddress.Width = 70;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 150;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "Value";
            this.columnHeaderValue.Width = 80;
            // 
            // columnHeaderImport
            // 
            this.columnHeaderImport.Text = "Import";
            this.columnHeaderImport.Width = 80;
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_ButtonOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonOK.Location = new System.Drawing.Point(327, 334);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new System.Drawing.Size(74, 24);
            this.m_ButtonOK.TabIndex = 1;
            this.m_ButtonOK.Text = "Import";
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonCancel.Location = new System.Drawing.Point(407, 334);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(74, 24);
            this.m_ButtonCancel.TabIndex = 2;
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ImportForm
            // 
            this.AcceptButton = this.m_ButtonOK;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Registers";
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.ListView m_ListViewItems;
        private System.Windows.Forms.ColumnHeader columnHeaderSlave;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
        private System.Windows.Forms.ColumnHeader columnHeaderImport;
        private MaximStyle.MaximButton m_ButtonOK;
        private MaximStyle.MaximButton m_ButtonCancel;
    }
}
