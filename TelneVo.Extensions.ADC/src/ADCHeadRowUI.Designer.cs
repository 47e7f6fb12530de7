using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo.Extensions.ADC
{
	partial class ADCHeadRowUI
	{
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_ButtonRead = new MaximStyle.MaximButton();
			this.m_ButtonClear = new MaximStyle.MaximButton();
			this.SuspendLayout();
			// 
			// m_ButtonRead
			// 
			this.m_ButtonRead.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ButtonRead.Location = new System.Drawing.Point(0, 0);
			this.m_ButtonRead.Name = "m_ButtonRead";
			this.m_ButtonRead.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonRead.TabIndex = 2;
			this.m_ButtonRead.Text = "Read All";
			this.m_ButtonRead.UseVisualStyleBackColor = true;
			this.m_ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
			// 
			// m_ButtonClear
			// 
			this.m_ButtonClear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ButtonClear.Location = new System.Drawing.Point(0, 0);
			this.m_ButtonClear.Name = "m_ButtonClear";
			this.m_ButtonClear.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonClear.TabIndex = 2;
			this.m_ButtonClear.Text = "Clear All";
			this.m_ButtonClear.UseVisualStyleBackColor = true;
			this.m_ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
			// 
			// ADCHeadRowUI
			// 
			this.Name = "ADCHeadRowUI";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private MaximStyle.MaximButton m_ButtonRead;
		private MaximStyle.MaximButton m_ButtonClear;
	}
}
