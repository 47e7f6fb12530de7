namespace TelneVo.Extensions.CMODAdvUI {
    partial class CmodConnInfoBox {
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
            this.groupBoxRoot = new TelneVo.Library.GUI.GroupBox();
            this.tableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.tableLayoutPanelLabels = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.labelModule = new System.Windows.Forms.Label();
            this.labelDataLink = new System.Windows.Forms.Label();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.m_TextBoxModule = new System.Windows.Forms.Label();
            this.m_TextBoxDataLink = new System.Windows.Forms.Label();
            this.m_TextBoxBaudRate = new System.Windows.Forms.Label();
            this.m_TextBoxBanner = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxRoot.SuspendLayout();
            this.tableLayoutPanelRoot.SuspendLayout();
            this.tableLayoutPanelLabels.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRoot
            // 
            this.groupBoxRoot.AutoSize = true;
            this.groupBoxRoot.BackgroundColor = System.Drawing.Color.White;
            this.groupBoxRoot.Controls.Add(this.tableLayoutPanelRoot);
            this.groupBoxRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRoot.Location = new System.Drawing.Point(0, 0);
            this.groupBoxRoot.Name = "groupBoxRoot";
            this.groupBoxRoot.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.groupBoxRoot.Size = new System.Drawing.Size(318, 131);
            this.groupBoxRoot.TabIndex = 1;
            this.groupBoxRoot.TabStop = false;
            this.groupBoxRoot.Text = "Connection";
            // 
            // tableLayoutPanelRoot
            // 
            this.tableLayoutPanelRoot.AutoSize = true;
            this.tableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelRoot.ColumnCount = 2;
            this.tableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanelLabels, 0, 0);
            this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.tableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRoot.Location = new System.Drawing.Point(3, 23);
            this.tableLayoutPanelRoot.Name = "tableLayoutPanelRoot";
            this.tableLayoutPanelRoot.RowCount = 2;
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRoot.Size = new System.Drawing.Size(312, 105);
            this.tableLayoutPanelRoot.TabIndex = 0;
            // 
            // tableLayoutPanelLabels
            // 
            this.tableLayoutPanelLabels.AutoSize = true;
            this.tableLayoutPanelLabels.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelLabels.ColumnCount = 2;
            this.tableLayoutPanelLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelLabels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLabels.Controls.Add(this.labelModule, 0, 0);
            this.tableLayoutPanelLabels.Controls.Add(this.labelDataLink, 0, 1);
            this.tableLayoutPanelLabels.Controls.Add(this.labelBaudRate, 0, 2);
            this.tableLayoutPanelLabels.Controls.Add(this.m_TextBoxModule, 1, 0);
            this.tableLayoutPanelLabels.Controls.Add(this.m_TextBoxDataLink, 1, 1);
            this.tableLayoutPanelLabels.Controls.Add(this.m_TextBoxBaudRate, 1, 2);
            this.tableLayoutPanelLabels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLabels.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelLabels.Name = "tableLayoutPanelLabels";
            this.tableLayoutPanelLabels.RowCount = 3;
            this.tableLayoutPanelLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelLabels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelLabels.Size = new System.Drawing.Size(150, 84);
            this.tableLayoutPanelLabels.TabIndex = 0;
            // 
            // labelModule
            // 
            this.labelModule.AutoSize = true;
            this.labelModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelModule.Location = new System.Drawing.Point(3, 0);
            this.labelModule.Name = "labelModule";
            this.labelModule.Size = new System.Drawing.Size(65, 28);
            this.labelModule.TabIndex = 0;
            this.labelModule.Text = "Module";
            this.labelModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDataLink
            // 
            this.labelDataLink.AutoSize = true;
            this.labelDataLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDataLink.Location = new System.Drawing.Point(3, 28);
            this.labelDataLink.Name = "labelDataLink";
            this.labelDataLink.Size = new System.Drawing.Size(65, 28);
            this.labelDataLink.TabIndex = 0;
            this.labelDataLink.Text = "Data Link";
            this.labelDataLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.AutoSize = true;
            this.labelBaudRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBaudRate.Location = new System.Drawing.Point(3, 56);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(65, 28);
            this.labelBaudRate.TabIndex = 0;
            this.labelBaudRate.Text = "Baud Rate";
            this.labelBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxModule
            // 
            this.m_TextBoxModule.BackColor = System.Drawing.SystemColors.Control;
            this.m_TextBoxModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxModule.Location = new System.Drawing.Point(74, 3);
            this.m_TextBoxModule.Margin = new System.Windows.Forms.Padding(3);
            this.m_TextBoxModule.Name = "m_TextBoxModule";
            this.m_TextBoxModule.Size = new System.Drawing.Size(73, 22);
            this.m_TextBoxModule.TabIndex = 1;
            this.m_TextBoxModule.Text = "N/A";
            this.m_TextBoxModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxDataLink
            // 
            this.m_TextBoxDataLink.BackColor = System.Drawing.SystemColors.Control;
            this.m_TextBoxDataLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxDataLink.Location = new System.Drawing.Point(74, 31);
            this.m_TextBoxDataLink.Margin = new System.Windows.Forms.Padding(3);
            this.m_TextBoxDataLink.Name = "m_TextBoxDataLink";
            this.m_TextBoxDataLink.Size = new System.Drawing.Size(73, 22);
            this.m_TextBoxDataLink.TabIndex = 1;
            this.m_TextBoxDataLink.Text = "N/A";
            this.m_TextBoxDataLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxBaudRate
            // 
            this.m_TextBoxBaudRate.BackColor = System.Drawing.SystemColors.Control;
            this.m_TextBoxBaudRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxBaudRate.Location = new System.Drawing.Point(74, 59);
            this.m_TextBoxBaudRate.Margin = new System.Windows.Forms.Padding(3);
            this.m_TextBoxBaudRate.Name = "m_TextBoxBaudRate";
            this.m_TextBoxBaudRate.Size = new System.Drawing.Size(73, 22);
            this.m_TextBoxBaudRate.TabIndex = 1;
            this.m_TextBoxBaudRate.Text = "N/A";
            this.m_TextBoxBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxBanner
            // 
            this.m_TextBoxBanner.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_TextBoxBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxBanner.Location = new System.Drawing.Point(3, 18);
            this.m_TextBoxBanner.Multiline = true;
            this.m_TextBoxBanner.Name = "m_TextBoxBanner";
            this.m_TextBoxBanner.ReadOnly = true;
            this.m_TextBoxBanner.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_TextBoxBanner.Size = new System.Drawing.Size(144, 63);
            this.m_TextBoxBanner.TabIndex = 0;
            this.m_TextBoxBanner.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.m_TextBoxBanner, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(159, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(150, 84);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Board Banner Message";
            // 
            // CmodConnInfoBox
            // 
            this.Controls.Add(this.groupBoxRoot);
            this.Name = "CmodConnInfoBox";
            this.Size = new System.Drawing.Size(318, 131);
            this.groupBoxRoot.ResumeLayout(false);
            this.groupBoxRoot.PerformLayout();
            this.tableLayoutPanelRoot.ResumeLayout(false);
            this.tableLayoutPanelRoot.PerformLayout();
            this.tableLayoutPanelLabels.ResumeLayout(false);
            this.tableLayoutPanelLabels.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TelneVo.Library.GUI.GroupBox groupBoxRoot;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanelLabels;
        private System.Windows.Forms.Label labelModule;
        private System.Windows.Forms.Label labelDataLink;
        private System.Windows.Forms.Label labelBaudRate;
        private System.Windows.Forms.Label m_TextBoxModule;
        private System.Windows.Forms.Label m_TextBoxDataLink;
        private System.Windows.Forms.Label m_TextBoxBaudRate;
        private System.Windows.Forms.TextBox m_TextBoxBanner;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
    }
}
