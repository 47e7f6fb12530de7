// Designer part of ADC: the table with its conversion control, between the top and bottom extras.
namespace TelneVo.Extensions.ADC
{
	partial class ADC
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
			this.components = new System.ComponentModel.Container();
			this.m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel();
			this.m_TableLayoutPanelTop = new TelneVo.Library.GUI.TableLayoutPanel();
			this.m_ADCDataUI = new TelneVo.Extensions.ADC.ADCDataUI();
			this.m_TableLayoutPanelBottom = new TelneVo.Library.GUI.TableLayoutPanel();
			this.m_Timer = new System.Windows.Forms.Timer(this.components);
			this.m_TableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TableLayoutPanel
			// 
			this.m_TableLayoutPanel.ColumnCount = 1;
			this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanel.Controls.Add(this.m_TableLayoutPanelTop, 0, 0);
			this.m_TableLayoutPanel.Controls.Add(this.m_ADCDataUI, 0, 1);
			this.m_TableLayoutPanel.Controls.Add(this.m_TableLayoutPanelBottom, 0, 2);
			this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
			this.m_TableLayoutPanel.RowCount = 3;
			this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_TableLayoutPanel.Size = new System.Drawing.Size(640, 360);
			this.m_TableLayoutPanel.TabIndex = 0;
			// 
			// m_TableLayoutPanelTop
			// 
			this.m_TableLayoutPanelTop.AutoSize = true;
			this.m_TableLayoutPanelTop.ColumnCount = 1;
			this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelTop.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelTop.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanelTop.Name = "m_TableLayoutPanelTop";
			this.m_TableLayoutPanelTop.RowCount = 0;
			this.m_TableLayoutPanelTop.Size = new System.Drawing.Size(640, 0);
			this.m_TableLayoutPanelTop.TabIndex = 0;
			// 
			// m_ADCDataUI
			// 
			this.m_ADCDataUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ADCDataUI.Location = new System.Drawing.Point(0, 0);
			this.m_ADCDataUI.Margin = new System.Windows.Forms.Padding(0);
			this.m_ADCDataUI.Name = "m_ADCDataUI";
			this.m_ADCDataUI.Size = new System.Drawing.Size(640, 360);
			this.m_ADCDataUI.TabIndex = 1;
			// 
			// m_TableLayoutPanelBottom
			// 
			this.m_TableLayoutPanelBottom.AutoSize = true;
			this.m_TableLayoutPanelBottom.ColumnCount = 1;
			this.m_TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelBottom.Location = new System.Drawing.Point(0, 360);
			this.m_TableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanelBottom.Name = "m_TableLayoutPanelBottom";
			this.m_TableLayoutPanelBottom.RowCount = 0;
			this.m_TableLayoutPanelBottom.Size = new System.Drawing.Size(640, 0);
			this.m_TableLayoutPanelBottom.TabIndex = 2;
			// 
			// m_Timer
			// 
			this.m_Timer.Tick += new System.EventHandler(this.Timer_Tick);
			// 
			// ADC
			// 
			this.Controls.Add(this.m_TableLayoutPanel);
			this.Name = "ADC";
			this.Size = new System.Drawing.Size(640, 360);
			this.m_TableLayoutPanel.ResumeLayout(false);
			this.m_TableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanel;
		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelTop;
		private ADCDataUI m_ADCDataUI;
		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelBottom;
		private System.Windows.Forms.Timer m_Timer;
	}
}
