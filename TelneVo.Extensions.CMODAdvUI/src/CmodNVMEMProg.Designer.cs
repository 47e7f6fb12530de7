namespace TelneVo.Extensions.CMODAdvUI
{
    partial class CmodNVMEMProg
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelInner0;
        private MaximStyle.MaximButton m_ButtonProgram;
        private System.Windows.Forms.Label m_LabelAddr;
        private System.Windows.Forms.Label m_LabelData;
        private TelneVo.Library.GUI.ByteTextBox m_TextBoxAddr;
        private System.Windows.Forms.TextBox m_TextBoxData;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private System.Windows.Forms.ErrorProvider m_ErrorProvider;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelInner0 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonProgram = new MaximStyle.MaximButton();
            this.m_LabelAddr = new System.Windows.Forms.Label();
            this.m_LabelData = new System.Windows.Forms.Label();
            this.m_TextBoxAddr = new TelneVo.Library.GUI.ByteTextBox();
            this.m_TextBoxData = new System.Windows.Forms.TextBox();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelInner0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelInner0, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(580, 400);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_TableLayoutPanelInner0
            // 
            this.m_TableLayoutPanelInner0.AutoSize = true;
            this.m_TableLayoutPanelInner0.ColumnCount = 7;
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_ButtonProgram, 0, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_LabelAddr, 2, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_LabelData, 5, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_TextBoxAddr, 3, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_TextBoxData, 6, 0);
            this.m_TableLayoutPanelInner0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelInner0.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelInner0.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelInner0.Name = "m_TableLayoutPanelInner0";
            this.m_TableLayoutPanelInner0.RowCount = 1;
            this.m_TableLayoutPanelInner0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_TableLayoutPanelInner0.Size = new System.Drawing.Size(580, 26);
            this.m_TableLayoutPanelInner0.TabIndex = 3;
            // 
            // m_ButtonProgram
            // 
            this.m_ButtonProgram.AutoSize = true;
            this.m_ButtonProgram.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ButtonProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonProgram.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonProgram.Name = "m_ButtonProgram";
            this.m_ButtonProgram.Size = new System.Drawing.Size(64, 20);
            this.m_ButtonProgram.TabIndex = 0;
            this.m_ButtonProgram.Text = "Program";
            this.m_ButtonProgram.UseVisualStyleBackColor = true;
            this.m_ButtonProgram.Click += new System.EventHandler(this.ButtonProgram_Click);
            // 
            // m_LabelAddr
            // 
            this.m_LabelAddr.AutoSize = true;
            this.m_LabelAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelAddr.Location = new System.Drawing.Point(90, 0);
            this.m_LabelAddr.Margin = new System.Windows.Forms.Padding(0);
            this.m_LabelAddr.Name = "m_LabelAddr";
            this.m_LabelAddr.Size = new System.Drawing.Size(44, 26);
            this.m_LabelAddr.TabIndex = 1;
            this.m_LabelAddr.Text = "ADDR:";
            this.m_LabelAddr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelData
            // 
            this.m_LabelData.AutoSize = true;
            this.m_LabelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelData.Location = new System.Drawing.Point(224, 0);
            this.m_LabelData.Margin = new System.Windows.Forms.Padding(0);
            this.m_LabelData.Name = "m_LabelData";
            this.m_LabelData.Size = new System.Drawing.Size(38, 26);
            this.m_LabelData.TabIndex = 1;
            this.m_LabelData.Text = "DATA:";
            this.m_LabelData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_TextBoxAddr
            // 
            this.m_TextBoxAddr.BackColor = System.Drawing.SystemColors.Window;
            this.m_TextBoxAddr.BitLength = 16;
            this.m_TextBoxAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxAddr.Location = new System.Drawing.Point(137, 3);
            this.m_TextBoxAddr.Name = "m_TextBoxAddr";
            this.m_TextBoxAddr.Size = new System.Drawing.Size(64, 21);
            this.m_TextBoxAddr.TabIndex = 2;
            this.m_TextBoxAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_TextBoxData
            // 
            this.m_TextBoxData.BackColor = System.Drawing.SystemColors.Window;
            this.m_TextBoxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxData.Location = new System.Drawing.Point(265, 3);
            this.m_TextBoxData.Name = "m_TextBoxData";
            this.m_TextBoxData.Size = new System.Drawing.Size(312, 21);
            this.m_TextBoxData.TabIndex = 3;
            this.m_TextBoxData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBoxData.Enter += new System.EventHandler(this.TextBoxData_Enter);
            this.m_TextBoxData.Leave += new System.EventHandler(this.TextBoxData_Leave);
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.ContainerControl = this;
            // 
            // CmodNVMEMProg
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "CmodNVMEMProg";
            this.Size = new System.Drawing.Size(580, 400);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelInner0.ResumeLayout(false);
            this.m_TableLayoutPanelInner0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
