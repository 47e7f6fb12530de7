namespace TelneVo.Extensions.ADC
{
	partial class ADCDataTableUI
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
			this.m_TableLayoutPanel = new Library.GUI.TableLayoutPanel(this.components);
			this.m_HeadRow = new TelneVo.Extensions.ADC.ADCHeadRowUI();
			this.m_Panel = new System.Windows.Forms.Panel();
			this.m_TableLayoutPanelDataRows = new Library.GUI.TableLayoutPanel(this.components);
			this.m_TableLayoutPanel.SuspendLayout();
			this.m_Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TableLayoutPanel
			// 
			this.m_TableLayoutPanel.AutoSize = true;
			this.m_TableLayoutPanel.ColumnCount = 1;
			this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanel.Controls.Add(this.m_HeadRow, 0, 0);
			this.m_TableLayoutPanel.Controls.Add(this.m_Panel, 0, 1);
			this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
			this.m_TableLayoutPanel.RowCount = 2;
			this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanel.Size = new System.Drawing.Size(300, 150);
			this.m_TableLayoutPanel.TabIndex = 6;
			// 
			// m_HeadRow
			// 
			this.m_HeadRow.AutoSize = true;
			this.m_HeadRow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_HeadRow.Location = new System.Drawing.Point(0, 0);
			this.m_HeadRow.Margin = new System.Windows.Forms.Padding(0);
			this.m_HeadRow.MonitoringCheckBoxAutoCheck = false;
			this.m_HeadRow.MonitoringCheckBoxChecked = false;
			this.m_HeadRow.MonitoringCheckBoxState = System.Windows.Forms.CheckState.Unchecked;
			this.m_HeadRow.MonitoringCheckBoxToolTip = "Click to add all to \"Read All\" group.";
			this.m_HeadRow.Name = "m_HeadRow";
			this.m_HeadRow.Size = new System.Drawing.Size(300, 23);
			this.m_HeadRow.TabIndex = 0;
			this.m_HeadRow.ReadAllButtonClick += new System.EventHandler(this.HeadRow_ReadAllButtonClick);
			this.m_HeadRow.ClearAllButtonClick += new System.EventHandler(this.HeadRow_ClearAllButtonClick);
			this.m_HeadRow.MonitoringClick += new System.EventHandler(this.HeadRow_MonitoringClick);
			// 
			// m_Panel
			// 
			this.m_Panel.AutoScroll = true;
			this.m_Panel.AutoSize = true;
			this.m_Panel.Controls.Add(this.m_TableLayoutPanelDataRows);
			this.m_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_Panel.Location = new System.Drawing.Point(0, 23);
			this.m_Panel.Margin = new System.Windows.Forms.Padding(0);
			this.m_Panel.Name = "m_Panel";
			this.m_Panel.Size = new System.Drawing.Size(300, 127);
			this.m_Panel.TabIndex = 1;
			// 
			// m_TableLayoutPanelDataRows
			// 
			this.m_TableLayoutPanelDataRows.AutoSize = true;
			this.m_TableLayoutPanelDataRows.ColumnCount = 1;
			this.m_TableLayoutPanelDataRows.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelDataRows.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_TableLayoutPanelDataRows.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelDataRows.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanelDataRows.Name = "m_TableLayoutPanelDataRows";
			this.m_TableLayoutPanelDataRows.RowCount = 1;
			this.m_TableLayoutPanelDataRows.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_TableLayoutPanelDataRows.Size = new System.Drawing.Size(300, 0);
			this.m_TableLayoutPanelDataRows.TabIndex = 0;
			// 
			// ADCDataTableUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.m_TableLayoutPanel);
			this.DoubleBuffered = true;
			this.Name = "ADCDataTableUI";
			this.Size = new System.Drawing.Size(300, 150);
			this.m_TableLayoutPanel.ResumeLayout(false);
			this.m_TableLayoutPanel.PerformLayout();
			this.m_Panel.ResumeLayout(false);
			this.m_Panel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Library.GUI.TableLayoutPanel m_TableLayoutPanel;
		private ADCHeadRowUI m_HeadRow;
		private System.Windows.Forms.Panel m_Panel;
		private Library.GUI.TableLayoutPanel m_TableLayoutPanelDataRows;
	}
}
