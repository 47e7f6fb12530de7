namespace TelneVo.Extensions.MQ81FPGA_UIC
{
	partial class ChargingUICOpCodeBox
	{
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		/// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 元件設計工具產生的程式碼

		/// <summary>
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_GroupBoxRoot = new TelneVo.Library.GUI.GroupBox();
			this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_TableLayoutPanelLeft = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_VRadioButtonBox = new TelneVo.Library.GUI.VRadioButtonBox();
			this.m_TableLayoutPanelButtons = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_ButtonRead = new MaximStyle.MaximButton();
			this.m_ButtonWrite = new MaximStyle.MaximButton();
			this.m_PanelCmdArgs = new TelneVo.Library.GUI.Panel(this.components);
			this.m_GroupBoxRoot.SuspendLayout();
			this.m_TableLayoutPanelRoot.SuspendLayout();
			this.m_TableLayoutPanelLeft.SuspendLayout();
			this.m_TableLayoutPanelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_GroupBoxRoot
			// 
			this.m_GroupBoxRoot.AutoSize = true;
			this.m_GroupBoxRoot.BackgroundColor = System.Drawing.Color.White;
			this.m_GroupBoxRoot.Controls.Add(this.m_TableLayoutPanelRoot);
			this.m_GroupBoxRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_GroupBoxRoot.Location = new System.Drawing.Point(0, 0);
			this.m_GroupBoxRoot.Margin = new System.Windows.Forms.Padding(0);
			this.m_GroupBoxRoot.Name = "m_GroupBoxRoot";
			this.m_GroupBoxRoot.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.m_GroupBoxRoot.Size = new System.Drawing.Size(640, 160);
			this.m_GroupBoxRoot.TabIndex = 0;
			this.m_GroupBoxRoot.TabStop = false;
			this.m_GroupBoxRoot.Text = "UIC Command";
			// 
			// m_TableLayoutPanelRoot
			// 
			this.m_TableLayoutPanelRoot.AutoSize = true;
			this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
			this.m_TableLayoutPanelRoot.ColumnCount = 2;
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelLeft, 0, 0);
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_PanelCmdArgs, 1, 0);
			this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(3, 23);
			this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
			this.m_TableLayoutPanelRoot.RowCount = 1;
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(634, 134);
			this.m_TableLayoutPanelRoot.TabIndex = 0;
			// 
			// m_TableLayoutPanelLeft
			// 
			this.m_TableLayoutPanelLeft.AutoSize = true;
			this.m_TableLayoutPanelLeft.BackColor = System.Drawing.Color.White;
			this.m_TableLayoutPanelLeft.ColumnCount = 1;
			this.m_TableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelLeft.Controls.Add(this.m_VRadioButtonBox, 0, 0);
			this.m_TableLayoutPanelLeft.Controls.Add(this.m_TableLayoutPanelButtons, 0, 1);
			this.m_TableLayoutPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelLeft.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelLeft.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanelLeft.Name = "m_TableLayoutPanelLeft";
			this.m_TableLayoutPanelLeft.RowCount = 2;
			this.m_TableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.m_TableLayoutPanelLeft.Size = new System.Drawing.Size(206, 134);
			this.m_TableLayoutPanelLeft.TabIndex = 1;
			// 
			// m_VRadioButtonBox
			// 
			this.m_VRadioButtonBox.AutoSize = true;
			this.m_VRadioButtonBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_VRadioButtonBox.Location = new System.Drawing.Point(3, 3);
			this.m_VRadioButtonBox.Name = "m_VRadioButtonBox";
			this.m_VRadioButtonBox.Size = new System.Drawing.Size(200, 99);
			this.m_VRadioButtonBox.TabIndex = 0;
			this.m_VRadioButtonBox.SelectedItemChanged += new System.EventHandler(this.VRadioButtonBox_SelectedItemChanged);
			// 
			// m_TableLayoutPanelButtons
			// 
			this.m_TableLayoutPanelButtons.AutoSize = true;
			this.m_TableLayoutPanelButtons.BackColor = System.Drawing.Color.White;
			this.m_TableLayoutPanelButtons.ColumnCount = 2;
			this.m_TableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelButtons.Controls.Add(this.m_ButtonRead, 1, 0);
			this.m_TableLayoutPanelButtons.Controls.Add(this.m_ButtonWrite, 0, 0);
			this.m_TableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelButtons.Location = new System.Drawing.Point(0, 105);
			this.m_TableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanelButtons.Name = "m_TableLayoutPanelButtons";
			this.m_TableLayoutPanelButtons.RowCount = 1;
			this.m_TableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_TableLayoutPanelButtons.Size = new System.Drawing.Size(206, 29);
			this.m_TableLayoutPanelButtons.TabIndex = 0;
			// 
			// m_ButtonRead
			// 
			this.m_ButtonRead.AutoSize = true;
			this.m_ButtonRead.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ButtonRead.Location = new System.Drawing.Point(106, 3);
			this.m_ButtonRead.Name = "m_ButtonRead";
			this.m_ButtonRead.Size = new System.Drawing.Size(97, 23);
			this.m_ButtonRead.TabIndex = 0;
			this.m_ButtonRead.Text = "Read";
			this.m_ButtonRead.UseVisualStyleBackColor = true;
			this.m_ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
			// 
			// m_ButtonWrite
			// 
			this.m_ButtonWrite.AutoSize = true;
			this.m_ButtonWrite.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ButtonWrite.Location = new System.Drawing.Point(3, 3);
			this.m_ButtonWrite.Name = "m_ButtonWrite";
			this.m_ButtonWrite.Size = new System.Drawing.Size(97, 23);
			this.m_ButtonWrite.TabIndex = 0;
			this.m_ButtonWrite.Text = "Write";
			this.m_ButtonWrite.UseVisualStyleBackColor = true;
			this.m_ButtonWrite.Click += new System.EventHandler(this.ButtonWrite_Click);
			// 
			// m_PanelCmdArgs
			// 
			this.m_PanelCmdArgs.AutoScroll = true;
			this.m_PanelCmdArgs.AutoSize = true;
			this.m_PanelCmdArgs.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
			this.m_PanelCmdArgs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelCmdArgs.Location = new System.Drawing.Point(209, 3);
			this.m_PanelCmdArgs.Name = "m_PanelCmdArgs";
			this.m_PanelCmdArgs.Size = new System.Drawing.Size(422, 128);
			this.m_PanelCmdArgs.TabIndex = 2;
			// 
			// ChargingUICOpCodeBox
			// 
			this.Controls.Add(this.m_GroupBoxRoot);
			this.Name = "ChargingUICOpCodeBox";
			this.Size = new System.Drawing.Size(640, 160);
			this.m_GroupBoxRoot.ResumeLayout(false);
			this.m_GroupBoxRoot.PerformLayout();
			this.m_TableLayoutPanelRoot.ResumeLayout(false);
			this.m_TableLayoutPanelRoot.PerformLayout();
			this.m_TableLayoutPanelLeft.ResumeLayout(false);
			this.m_TableLayoutPanelLeft.PerformLayout();
			this.m_TableLayoutPanelButtons.ResumeLayout(false);
			this.m_TableLayoutPanelButtons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private TelneVo.Library.GUI.GroupBox m_GroupBoxRoot;
		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelLeft;
		private TelneVo.Library.GUI.VRadioButtonBox m_VRadioButtonBox;
		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelButtons;
		private MaximStyle.MaximButton m_ButtonRead;
		private MaximStyle.MaximButton m_ButtonWrite;
		private TelneVo.Library.GUI.Panel m_PanelCmdArgs;
	}
}
