namespace TelneVo.Extensions.ADC
{
	partial class ADCDataUI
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel();
			this.m_ADCConvCtrlUI = new TelneVo.Extensions.ADC.ADCConvCtrlUI();
			this.m_ADCDataTableUI = new TelneVo.Extensions.ADC.ADCDataTableUI();
			this.m_TableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TableLayoutPanel
			// 
			this.m_TableLayoutPanel.ColumnCount = 2;
			this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.m_TableLayoutPanel.Controls.Add(this.m_ADCConvCtrlUI, 1, 0);
			this.m_TableLayoutPanel.Controls.Add(this.m_ADCDataTableUI, 0, 0);
			this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
			this.m_TableLayoutPanel.RowCount = 1;
			this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanel.Size = new System.Drawing.Size(320, 240);
			this.m_TableLayoutPanel.TabIndex = 5;
			// 
			// m_ADCConvCtrlUI
			// 
			this.m_ADCConvCtrlUI.AutoSize = true;
			this.m_ADCConvCtrlUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ADCConvCtrlUI.Location = new System.Drawing.Point(173, 3);
			this.m_ADCConvCtrlUI.MaxPeriodTime = 10000;
			this.m_ADCConvCtrlUI.MinPeriodTime = 500;
			this.m_ADCConvCtrlUI.Name = "m_ADCConvCtrlUI";
			this.m_ADCConvCtrlUI.IsPeriodic = false;
			this.m_ADCConvCtrlUI.PeriodTime = 500;
			this.m_ADCConvCtrlUI.Size = new System.Drawing.Size(144, 234);
			this.m_ADCConvCtrlUI.TabIndex = 6;
			// 
			// m_ADCDataTableUI
			// 
			this.m_ADCDataTableUI.AutoSize = true;
			this.m_ADCDataTableUI.BackColor = System.Drawing.Color.White;
			this.m_ADCDataTableUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ADCDataTableUI.Location = new System.Drawing.Point(3, 3);
			this.m_ADCDataTableUI.Name = "m_ADCDataTableUI";
			this.m_ADCDataTableUI.Size = new System.Drawing.Size(164, 234);
			this.m_ADCDataTableUI.TabIndex = 7;
			// 
			// ADCDataUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.m_TableLayoutPanel);
			this.Name = "ADCDataUI";
			this.Size = new System.Drawing.Size(320, 240);
			this.m_TableLayoutPanel.ResumeLayout(false);
			this.m_TableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private Library.GUI.TableLayoutPanel m_TableLayoutPanel;
		private ADCConvCtrlUI m_ADCConvCtrlUI;
		private ADCDataTableUI m_ADCDataTableUI;
	}
}
