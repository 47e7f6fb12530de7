namespace TelneVo.Extensions.ModelGauge
{
    partial class ReadWorkerControl
    {
        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;


        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Worker.Dispose();
            }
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
            this.m_ButtonRead = new MaximStyle.MaximButton();
            this.m_CheckBoxContinuous = new MaximStyle.MaximCheckBox();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 2;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonRead, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_CheckBoxContinuous, 1, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(210, 33);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_ButtonRead
            // 
            this.m_ButtonRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonRead.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonRead.Name = "m_ButtonRead";
            this.m_ButtonRead.Size = new System.Drawing.Size(64, 27);
            this.m_ButtonRead.TabIndex = 0;
            this.m_ButtonRead.Text = "Read";
            this.m_ButtonRead.UseVisualStyleBackColor = true;
            this.m_ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
            // 
            // m_CheckBoxContinuous
            // 
            this.m_CheckBoxContinuous.AutoSize = true;
            this.m_CheckBoxContinuous.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBoxContinuous.Location = new System.Drawing.Point(73, 3);
            this.m_CheckBoxContinuous.Name = "m_CheckBoxContinuous";
            this.m_CheckBoxContinuous.Size = new System.Drawing.Size(134, 27);
            this.m_CheckBoxContinuous.TabIndex = 1;
            this.m_CheckBoxContinuous.Text = "Continuous";
            this.m_CheckBoxContinuous.UseVisualStyleBackColor = true;
            this.m_CheckBoxContinuous.CheckedChanged += new System.EventHandler(this.CheckBoxContinuous_CheckedChanged);
            // 
            // ReadWorkerControl
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "ReadWorkerControl";
            this.Size = new System.Drawing.Size(210, 33);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
        }


        #endregion


        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private MaximStyle.MaximButton m_ButtonRead;
        private MaximStyle.MaximCheckBox m_CheckBoxContinuous;
    }
}
