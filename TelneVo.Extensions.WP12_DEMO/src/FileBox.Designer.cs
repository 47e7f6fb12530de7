namespace TelneVo.Extensions.WP12_DEMO
{
    partial class FileBox
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonOpen = new MaximStyle.MaximButton();
            this.m_ButtonSave = new MaximStyle.MaximButton();
            this.m_ButtonSaveAs = new MaximStyle.MaximButton();
            this.m_ComboBoxBatchCmds = new TelneVo.Library.GUI.ComboBox();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 4;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonOpen, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonSave, 2, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonSaveAs, 3, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ComboBoxBatchCmds, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(780, 32);
            this.m_TableLayoutPanelRoot.TabIndex = 2;
            this.m_TableLayoutPanelRoot.ClientSizeChanged += new System.EventHandler(this.TableLayoutPanelRoot_ClientSizeChanged);
            // 
            // m_ButtonOpen
            // 
            this.m_ButtonOpen.AutoSize = true;
            this.m_ButtonOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonOpen.Location = new System.Drawing.Point(540, 3);
            this.m_ButtonOpen.Name = "m_ButtonOpen";
            this.m_ButtonOpen.Size = new System.Drawing.Size(75, 26);
            this.m_ButtonOpen.TabIndex = 0;
            this.m_ButtonOpen.TabStop = false;
            this.m_ButtonOpen.Text = "Open";
            this.m_ButtonOpen.UseVisualStyleBackColor = true;
            this.m_ButtonOpen.Click += new System.EventHandler(this.ButtonOpen_Click);
            // 
            // m_ButtonSave
            // 
            this.m_ButtonSave.AutoSize = true;
            this.m_ButtonSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonSave.Location = new System.Drawing.Point(621, 3);
            this.m_ButtonSave.Name = "m_ButtonSave";
            this.m_ButtonSave.Size = new System.Drawing.Size(75, 26);
            this.m_ButtonSave.TabIndex = 0;
            this.m_ButtonSave.TabStop = false;
            this.m_ButtonSave.Text = "Save";
            this.m_ButtonSave.UseVisualStyleBackColor = true;
            this.m_ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // m_ButtonSaveAs
            // 
            this.m_ButtonSaveAs.AutoSize = true;
            this.m_ButtonSaveAs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonSaveAs.Location = new System.Drawing.Point(702, 3);
            this.m_ButtonSaveAs.Name = "m_ButtonSaveAs";
            this.m_ButtonSaveAs.Size = new System.Drawing.Size(75, 26);
            this.m_ButtonSaveAs.TabIndex = 0;
            this.m_ButtonSaveAs.TabStop = false;
            this.m_ButtonSaveAs.Text = "Save As";
            this.m_ButtonSaveAs.UseVisualStyleBackColor = true;
            this.m_ButtonSaveAs.Click += new System.EventHandler(this.ButtonSaveAs_Click);
            // 
            // m_ComboBoxBatchCmds
            // 
            this.m_ComboBoxBatchCmds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ComboBoxBatchCmds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxBatchCmds.FormattingEnabled = true;
            this.m_ComboBoxBatchCmds.Location = new System.Drawing.Point(3, 3);
            this.m_ComboBoxBatchCmds.Name = "m_ComboBoxBatchCmds";
            this.m_ComboBoxBatchCmds.ReadOnlyTextField = false;
            this.m_ComboBoxBatchCmds.Size = new System.Drawing.Size(531, 23);
            this.m_ComboBoxBatchCmds.TabIndex = 1;
            this.m_ComboBoxBatchCmds.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxBatchCmds.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxBatchCmds.SelectedIndexChanged += new System.EventHandler(this.ComboBoxBatchCmds_SelectedIndexChanged);
            this.m_ComboBoxBatchCmds.SizeChanged += new System.EventHandler(this.ComboBoxBatchCmds_SizeChanged);
            // 
            // FileBox
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "FileBox";
            this.Size = new System.Drawing.Size(780, 32);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private MaximStyle.MaximButton m_ButtonOpen;
        private MaximStyle.MaximButton m_ButtonSave;
        private MaximStyle.MaximButton m_ButtonSaveAs;
        private Library.GUI.ComboBox m_ComboBoxBatchCmds;
    }
}
