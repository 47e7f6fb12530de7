namespace TelneVo
{
    partial class DGCustomUpdateForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.m_btn_open = new MaximStyle.MaximButton();
            this.m_btn_start = new MaximStyle.MaximButton();
            this.m_progress = new System.Windows.Forms.ProgressBar();
            this.m_textbox_log = new System.Windows.Forms.TextBox();
            this.m_text_selected_filename = new System.Windows.Forms.TextBox();
            this.m_file_dialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // m_btn_open
            // 
            this.m_btn_open.BackColor = System.Drawing.Color.LightGray;
            this.m_btn_open.Font = new System.Drawing.Font("Arial", 9F);
            this.m_btn_open.Location = new System.Drawing.Point(427, 8);
            this.m_btn_open.Name = "m_btn_open";
            this.m_btn_open.Size = new System.Drawing.Size(82, 26);
            this.m_btn_open.TabIndex = 0;
            this.m_btn_open.Text = "Open";
            this.m_btn_open.UseVisualStyleBackColor = false;
            this.m_btn_open.Click += new System.EventHandler(this.m_btn_open_Click);
            // 
            // m_btn_start
            // 
            this.m_btn_start.Font = new System.Drawing.Font("Arial", 9F);
            this.m_btn_start.Location = new System.Drawing.Point(427, 48);
            this.m_btn_start.Name = "m_btn_start";
            this.m_btn_start.Size = new System.Drawing.Size(82, 26);
            this.m_btn_start.TabIndex = 1;
            this.m_btn_start.Text = "Start";
            this.m_btn_start.Click += new System.EventHandler(this.button2_Click);
            // 
            // m_progress
            // 
            this.m_progress.Location = new System.Drawing.Point(2, 121);
            this.m_progress.Name = "m_progress";
            this.m_progress.Size = new System.Drawing.Size(507, 23);
            this.m_progress.TabIndex = 2;
            // 
            // m_textbox_log
            // 
            this.m_textbox_log.Enabled = false;
            this.m_textbox_log.Location = new System.Drawing.Point(2, 4);
            this.m_textbox_log.Multiline = true;
            this.m_textbox_log.Name = "m_textbox_log";
            this.m_textbox_log.Size = new System.Drawing.Size(420, 76);
            this.m_textbox_log.TabIndex = 3;
            // 
            // m_text_selected_filename
            // 
            this.m_text_selected_filename.Enabled = false;
            this.m_text_selected_filename.Location = new System.Drawing.Point(2, 88);
            this.m_text_selected_filename.Name = "m_text_selected_filename";
            this.m_text_selected_filename.Size = new System.Drawing.Size(507, 25);
            this.m_text_selected_filename.TabIndex = 4;
            // 
            // m_file_dialog
            // 
            this.m_file_dialog.Filter = "Bin File(*.bin) | *.bin";
            this.m_file_dialog.Title = "Select Firmware Update File";
            this.m_file_dialog.FileOk += new System.ComponentModel.CancelEventHandler(this.m_file_dialog_FileOk);
            // 
            // DGCustomUpdateForm
            // 
            this.ClientSize = new System.Drawing.Size(515, 150);
            this.Controls.Add(this.m_text_selected_filename);
            this.Controls.Add(this.m_textbox_log);
            this.Controls.Add(this.m_progress);
            this.Controls.Add(this.m_btn_start);
            this.Controls.Add(this.m_btn_open);
            this.Name = "DGCustomUpdateForm";
            this.Text = "MAX77958 Dongle Custom Data Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MaximStyle.MaximButton m_btn_open;
        private MaximStyle.MaximButton m_btn_start;
        private System.Windows.Forms.ProgressBar m_progress;
        private System.Windows.Forms.TextBox m_textbox_log;
        private System.Windows.Forms.TextBox m_text_selected_filename;
        private System.Windows.Forms.OpenFileDialog m_file_dialog;
    }
}
