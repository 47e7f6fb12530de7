namespace TelneVo.Release
{
    partial class ReleaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReleaseForm));
            this.m_TableLayoutPanelRoot = new System.Windows.Forms.TableLayoutPanel();
            this.m_RichTextBox = new System.Windows.Forms.RichTextBox();
            this.m_TableLayoutPanelCtrls = new System.Windows.Forms.TableLayoutPanel();
            this.m_ButtonOK = new System.Windows.Forms.Button();
            this.m_PanelProgressBar = new System.Windows.Forms.Panel();
            this.m_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelCtrls.SuspendLayout();
            this.m_PanelProgressBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.SystemColors.Control;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_RichTextBox, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelCtrls, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(784, 562);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_RichTextBox
            // 
            this.m_RichTextBox.BackColor = System.Drawing.Color.White;
            this.m_RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_RichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBox.Location = new System.Drawing.Point(3, 3);
            this.m_RichTextBox.Name = "m_RichTextBox";
            this.m_RichTextBox.ReadOnly = true;
            this.m_RichTextBox.Size = new System.Drawing.Size(778, 527);
            this.m_RichTextBox.TabIndex = 0;
            this.m_RichTextBox.TabStop = false;
            this.m_RichTextBox.Text = "";
            // 
            // m_TableLayoutPanelCtrls
            // 
            this.m_TableLayoutPanelCtrls.AutoSize = true;
            this.m_TableLayoutPanelCtrls.ColumnCount = 2;
            this.m_TableLayoutPanelCtrls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelCtrls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelCtrls.Controls.Add(this.m_ButtonOK, 1, 0);
            this.m_TableLayoutPanelCtrls.Controls.Add(this.m_PanelProgressBar, 0, 0);
            this.m_TableLayoutPanelCtrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelCtrls.Location = new System.Drawing.Point(0, 533);
            this.m_TableLayoutPanelCtrls.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelCtrls.Name = "m_TableLayoutPanelCtrls";
            this.m_TableLayoutPanelCtrls.RowCount = 1;
            this.m_TableLayoutPanelCtrls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelCtrls.Size = new System.Drawing.Size(784, 29);
            this.m_TableLayoutPanelCtrls.TabIndex = 2;
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_ButtonOK.Location = new System.Drawing.Point(706, 3);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonOK.TabIndex = 1;
            this.m_ButtonOK.Text = "OK";
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            this.m_ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // m_PanelProgressBar
            // 
            this.m_PanelProgressBar.AutoSize = true;
            this.m_PanelProgressBar.Controls.Add(this.m_ProgressBar);
            this.m_PanelProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelProgressBar.Location = new System.Drawing.Point(3, 3);
            this.m_PanelProgressBar.Name = "m_PanelProgressBar";
            this.m_PanelProgressBar.Padding = new System.Windows.Forms.Padding(3);
            this.m_PanelProgressBar.Size = new System.Drawing.Size(697, 23);
            this.m_PanelProgressBar.TabIndex = 2;
            // 
            // m_ProgressBar
            // 
            this.m_ProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ProgressBar.Location = new System.Drawing.Point(3, 3);
            this.m_ProgressBar.MarqueeAnimationSpeed = 10;
            this.m_ProgressBar.Maximum = 1000;
            this.m_ProgressBar.Name = "m_ProgressBar";
            this.m_ProgressBar.Size = new System.Drawing.Size(691, 17);
            this.m_ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.m_ProgressBar.TabIndex = 1;
            // 
            // ReleaseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.ControlBox = false;
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReleaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contoso EV Kit GUI Release Tool";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelCtrls.ResumeLayout(false);
            this.m_TableLayoutPanelCtrls.PerformLayout();
            this.m_PanelProgressBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.RichTextBox m_RichTextBox;
        private System.Windows.Forms.Button m_ButtonOK;
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelCtrls;
        private System.Windows.Forms.Panel m_PanelProgressBar;
        private System.Windows.Forms.ProgressBar m_ProgressBar;
    }
}
