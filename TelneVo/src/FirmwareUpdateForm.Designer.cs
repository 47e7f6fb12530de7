using System.ComponentModel;
using System.Windows.Forms;

using TelneVo.Library.GUI;

namespace TelneVo
{
	public partial class FirmwareUpdateForm : TelneVoFormBase
	{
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
			this.m_btn_open = new System.Windows.Forms.Button();
			this.m_btn_start = new System.Windows.Forms.Button();
			this.m_progress = new System.Windows.Forms.ProgressBar();
			this.m_textbox_log = new System.Windows.Forms.TextBox();
			this.m_text_selected_filename = new System.Windows.Forms.TextBox();
			this.m_file_dialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			//
			// m_btn_open
			//
			this.m_btn_open.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btn_open.Location = new System.Drawing.Point(421, 13);
			this.m_btn_open.Name = "m_btn_open";
			this.m_btn_open.Size = new System.Drawing.Size(82, 37);
			this.m_btn_open.TabIndex = 0;
			this.m_btn_open.Text = "Open";
			this.m_btn_open.UseVisualStyleBackColor = true;
			this.m_btn_open.Click += new System.EventHandler(this.m_btn_open_Click);
			//
			// m_btn_start
			//
			this.m_btn_start.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btn_start.Location = new System.Drawing.Point(421, 56);
			this.m_btn_start.Name = "m_btn_start";
			this.m_btn_start.Size = new System.Drawing.Size(82, 37);
			this.m_btn_start.TabIndex = 1;
			this.m_btn_start.Text = "Start";
			this.m_btn_start.UseVisualStyleBackColor = true;
			this.m_btn_start.Click += new System.EventHandler(this.button2_Click);
			//
			// m_progress
			//
			this.m_progress.Location = new System.Drawing.Point(1, 127);
			this.m_progress.Name = "m_progress";
			this.m_progress.Size = new System.Drawing.Size(513, 23);
			this.m_progress.TabIndex = 2;
			//
			// m_textbox_log
			//
			this.m_textbox_log.Enabled = false;
			this.m_textbox_log.Location = new System.Drawing.Point(1, 4);
			this.m_textbox_log.Multiline = true;
			this.m_textbox_log.Name = "m_textbox_log";
			this.m_textbox_log.Size = new System.Drawing.Size(414, 89);
			this.m_textbox_log.TabIndex = 3;
			//
			// m_text_selected_filename
			//
			this.m_text_selected_filename.Enabled = false;
			this.m_text_selected_filename.Location = new System.Drawing.Point(1, 100);
			this.m_text_selected_filename.Name = "m_text_selected_filename";
			this.m_text_selected_filename.Size = new System.Drawing.Size(513, 21);
			this.m_text_selected_filename.TabIndex = 4;
			//
			// m_file_dialog
			//
			this.m_file_dialog.Filter = "Bin File(*.bin) | *.bin";
			this.m_file_dialog.Title = "Select Firmware Update File";
			//
			// FirmwareUpdateForm
			//
			this.ClientSize = new System.Drawing.Size(515, 161);
			this.Controls.Add(this.m_text_selected_filename);
			this.Controls.Add(this.m_textbox_log);
			this.Controls.Add(this.m_progress);
			this.Controls.Add(this.m_btn_start);
			this.Controls.Add(this.m_btn_open);
			this.Name = "FirmwareUpdateForm";
			this.Text = "Firmware Update";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private IContainer components;
		private Button m_btn_open;
		private Button m_btn_start;
		private ProgressBar m_progress;
		private TextBox m_textbox_log;
		private TextBox m_text_selected_filename;
		private OpenFileDialog m_file_dialog;

		#endregion
	}
}
