// Designer part of ADCDataRowUI: the alias label and the single-read button of the head.
namespace TelneVo.Extensions.ADC
{
	partial class ADCDataRowUI
	{
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_LabelAlias = new System.Windows.Forms.Label();
			this.m_ButtonRead = new MaximStyle.MaximButton();
			this.SuspendLayout();
			// 
			// m_LabelAlias
			// 
			this.m_LabelAlias.AutoSize = true;
			this.m_LabelAlias.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelAlias.Location = new System.Drawing.Point(0, 0);
			this.m_LabelAlias.Margin = new System.Windows.Forms.Padding(0);
			this.m_LabelAlias.Name = "m_LabelAlias";
			this.m_LabelAlias.Size = new System.Drawing.Size(0, 23);
			this.m_LabelAlias.TabIndex = 1;
			this.m_LabelAlias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_ButtonRead
			// 
			this.m_ButtonRead.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ButtonRead.Image = global::TelneVo.Extensions.ADC.Properties.Resources.REFRESH_16;
			this.m_ButtonRead.Location = new System.Drawing.Point(0, 0);
			this.m_ButtonRead.Margin = new System.Windows.Forms.Padding(0);
			this.m_ButtonRead.Name = "m_ButtonRead";
			this.m_ButtonRead.Size = new System.Drawing.Size(75, 23);
			this.m_ButtonRead.TabIndex = 2;
			this.m_ButtonRead.UseVisualStyleBackColor = true;
			this.m_ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
			// 
			// ADCDataRowUI
			// 
			this.Name = "ADCDataRowUI";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label m_LabelAlias;
		private MaximStyle.MaximButton m_ButtonRead;
	}
}
