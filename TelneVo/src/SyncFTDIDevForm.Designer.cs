namespace TelneVo
{
    partial class SyncFTDIDevForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.tableLayoutPanel2 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.buttonCancel = new MaximStyle.MaximButton();
            this.buttonRead = new MaximStyle.MaximButton();
            this.m_LabelMessage = new System.Windows.Forms.Label();
            this.m_LabelCommand = new System.Windows.Forms.Label();
            this.m_ListView = new System.Windows.Forms.ListView();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelMessage, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelCommand, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_ListView, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(383, 296);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.Controls.Add(this.buttonCancel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonRead, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 264);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(377, 29);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCancel.Location = new System.Drawing.Point(230, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(144, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonRead
            // 
            this.buttonRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonRead.Location = new System.Drawing.Point(80, 3);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(144, 23);
            this.buttonRead.TabIndex = 0;
            this.buttonRead.Text = "Connect";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.ButtonRead_Click);
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.AutoSize = true;
            this.m_LabelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelMessage.Location = new System.Drawing.Point(3, 6);
            this.m_LabelMessage.Margin = new System.Windows.Forms.Padding(3, 6, 3, 18);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(377, 15);
            this.m_LabelMessage.TabIndex = 0;
            this.m_LabelMessage.Text = "$MESSAGE";
            // 
            // m_LabelCommand
            // 
            this.m_LabelCommand.AutoSize = true;
            this.m_LabelCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCommand.Location = new System.Drawing.Point(3, 39);
            this.m_LabelCommand.Name = "m_LabelCommand";
            this.m_LabelCommand.Size = new System.Drawing.Size(377, 15);
            this.m_LabelCommand.TabIndex = 0;
            this.m_LabelCommand.Text = "Check slaves you want to synchronize:";
            // 
            // m_ListView
            // 
            this.m_ListView.CheckBoxes = true;
            this.m_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListView.FullRowSelect = true;
            this.m_ListView.GridLines = true;
            this.m_ListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_ListView.HideSelection = false;
            this.m_ListView.Location = new System.Drawing.Point(3, 57);
            this.m_ListView.MultiSelect = false;
            this.m_ListView.Name = "m_ListView";
            this.m_ListView.Size = new System.Drawing.Size(377, 201);
            this.m_ListView.TabIndex = 0;
            this.m_ListView.TabStop = false;
            this.m_ListView.UseCompatibleStateImageBehavior = false;
            this.m_ListView.View = System.Windows.Forms.View.Details;
            this.m_ListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_ListView_ItemCheck);
            // 
            // SyncFTDIDevForm
            // 
            this.ClientSize = new System.Drawing.Size(383, 296);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SyncFTDIDevForm";
            this.Text = "$CAPTION";
            this.Load += new System.EventHandler(this.SyncFTDIDevForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel2;
        private MaximStyle.MaximButton buttonCancel;
        private MaximStyle.MaximButton buttonRead;
        private System.Windows.Forms.Label m_LabelCommand;
        private System.Windows.Forms.ListView m_ListView;
        private System.Windows.Forms.Label m_LabelMessage;
    }
}
