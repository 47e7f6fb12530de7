namespace TelneVo.Extensions.ModelGauge
{
    partial class LogFileControl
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
            this.m_LabelLogFile = new System.Windows.Forms.Label();
            this.m_TextBoxLogFilePath = new TelneVo.Library.GUI.PathTextBox();
            this.m_ButtonBrowse = new MaximStyle.MaximButton();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 3;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelLogFile, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxLogFilePath, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonBrowse, 2, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(500, 33);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_LabelLogFile
            // 
            this.m_LabelLogFile.AutoSize = true;
            this.m_LabelLogFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelLogFile.Location = new System.Drawing.Point(3, 0);
            this.m_LabelLogFile.Name = "m_LabelLogFile";
            this.m_LabelLogFile.Size = new System.Drawing.Size(47, 33);
            this.m_LabelLogFile.TabIndex = 0;
            this.m_LabelLogFile.Text = "Log File";
            this.m_LabelLogFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxLogFilePath
            // 
            this.m_TextBoxLogFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxLogFilePath.Location = new System.Drawing.Point(56, 6);
            this.m_TextBoxLogFilePath.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_TextBoxLogFilePath.Name = "m_TextBoxLogFilePath";
            this.m_TextBoxLogFilePath.ReadOnly = true;
            this.m_TextBoxLogFilePath.Size = new System.Drawing.Size(405, 21);
            this.m_TextBoxLogFilePath.TabIndex = 1;
            this.m_TextBoxLogFilePath.TabStop = false;
            // 
            // m_ButtonBrowse
            // 
            this.m_ButtonBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonBrowse.Location = new System.Drawing.Point(467, 3);
            this.m_ButtonBrowse.Name = "m_ButtonBrowse";
            this.m_ButtonBrowse.Size = new System.Drawing.Size(30, 27);
            this.m_ButtonBrowse.TabIndex = 2;
            this.m_ButtonBrowse.Text = "...";
            this.m_ButtonBrowse.UseVisualStyleBackColor = true;
            this.m_ButtonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // LogFileControl
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "LogFileControl";
            this.Size = new System.Drawing.Size(500, 33);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
        }


        #endregion


        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.Label m_LabelLogFile;
        private TelneVo.Library.GUI.PathTextBox m_TextBoxLogFilePath;
        private MaximStyle.MaximButton m_ButtonBrowse;
    }
}
