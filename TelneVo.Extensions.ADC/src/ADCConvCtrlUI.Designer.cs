// Designer part of ADCConvCtrlUI: the periodic check box and the period spinner.
namespace TelneVo.Extensions.ADC
{
	partial class ADCConvCtrlUI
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
			this.m_CheckBoxPeriodic = new MaximStyle.MaximCheckBox();
			this.m_LabelPeriod = new System.Windows.Forms.Label();
			this.m_IntegerUpDownPeriod = new TelneVo.Library.GUI.IntegerUpDown();
			this.m_TableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TableLayoutPanel
			// 
			this.m_TableLayoutPanel.AutoSize = true;
			this.m_TableLayoutPanel.ColumnCount = 1;
			this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanel.Controls.Add(this.m_CheckBoxPeriodic, 0, 0);
			this.m_TableLayoutPanel.Controls.Add(this.m_LabelPeriod, 0, 1);
			this.m_TableLayoutPanel.Controls.Add(this.m_IntegerUpDownPeriod, 0, 2);
			this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
			this.m_TableLayoutPanel.RowCount = 3;
			this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.m_TableLayoutPanel.Size = new System.Drawing.Size(144, 69);
			this.m_TableLayoutPanel.TabIndex = 0;
			// 
			// m_CheckBoxPeriodic
			// 
			this.m_CheckBoxPeriodic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_CheckBoxPeriodic.Location = new System.Drawing.Point(0, 0);
			this.m_CheckBoxPeriodic.Margin = new System.Windows.Forms.Padding(0);
			this.m_CheckBoxPeriodic.Name = "m_CheckBoxPeriodic";
			this.m_CheckBoxPeriodic.Size = new System.Drawing.Size(144, 23);
			this.m_CheckBoxPeriodic.TabIndex = 0;
			this.m_CheckBoxPeriodic.Text = "Periodic Read All";
			this.m_CheckBoxPeriodic.UseVisualStyleBackColor = true;
			this.m_CheckBoxPeriodic.CheckedChanged += new System.EventHandler(this.CheckBoxPeriodic_CheckedChanged);
			// 
			// m_LabelPeriod
			// 
			this.m_LabelPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelPeriod.Location = new System.Drawing.Point(0, 23);
			this.m_LabelPeriod.Margin = new System.Windows.Forms.Padding(0);
			this.m_LabelPeriod.Name = "m_LabelPeriod";
			this.m_LabelPeriod.Size = new System.Drawing.Size(144, 23);
			this.m_LabelPeriod.TabIndex = 1;
			this.m_LabelPeriod.Text = "Period (ms)";
			this.m_LabelPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_IntegerUpDownPeriod
			// 
			this.m_IntegerUpDownPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_IntegerUpDownPeriod.Increment = 100;
			this.m_IntegerUpDownPeriod.Location = new System.Drawing.Point(0, 46);
			this.m_IntegerUpDownPeriod.Margin = new System.Windows.Forms.Padding(0);
			this.m_IntegerUpDownPeriod.Name = "m_IntegerUpDownPeriod";
			this.m_IntegerUpDownPeriod.Size = new System.Drawing.Size(144, 23);
			this.m_IntegerUpDownPeriod.TabIndex = 2;
			this.m_IntegerUpDownPeriod.ValueChanged += new System.EventHandler(this.IntegerUpDownPeriod_ValueChanged);
			// 
			// ADCConvCtrlUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.m_TableLayoutPanel);
			this.Name = "ADCConvCtrlUI";
			this.Size = new System.Drawing.Size(144, 234);
			this.m_TableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanel;
		private MaximStyle.MaximCheckBox m_CheckBoxPeriodic;
		private System.Windows.Forms.Label m_LabelPeriod;
		private TelneVo.Library.GUI.IntegerUpDown m_IntegerUpDownPeriod;
	}
}
