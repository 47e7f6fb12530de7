/*
 * A WinForms page control that stacks three group boxes (SPI configuration, clock frequency,
 * transfer) in a one-column table and reports itself to the host through IPage as a single page
 * titled "SPI" with no sub-pages.
 */
namespace TelneVo.Extensions.CMODAdvUI {
    internal class SPIPage : ExtUserControlBase, TelneVo.Library.GUI.IPage {

		private System.ComponentModel.IContainer components;
		private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
		private TelneVo.Library.GUI.GroupBox m_GroupBoxSPIConfig;
		private SPIConfigBox m_SPIConfigBox;
		private TelneVo.Library.GUI.GroupBox m_GroupBoxSPICLKFreq;
		private SPICLKFreqBox m_SPICLKFreqBox;
		private TelneVo.Library.GUI.GroupBox m_GroupBoxSPITransfer;
		private SPITransferBox m_SPITransferBox;

		public SPIPage() {
			InitializeComponent();
		}

		#region IPage Members

		/// <summary>
		/// Handlers are dropped, so subscribers are never notified.
		/// </summary>
		public event System.EventHandler SelectedSubPageChanged {
			add {
			}
			remove {
			}
		}

		public string PageTitle {
			get {
				return "SPI";
			}
		}

		public System.Windows.Forms.Control PageControl {
			get {
				return this;
			}
		}

		public System.Collections.Generic.IEnumerable<string> SubPageKeys {
			get {
				return new string[0];
			}
		}

		public string SelectedSubPageKey {
			get {
				return null;
			}
		}

		/// <summary>
		/// Any key, including null, is ignored.
		/// </summary>
		public void SelectSubPage(string key) {
		}

		#endregion

		/// <summary>
		/// The components container owns the root table panel, which is constructed with it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended while the controls are built; the last table row takes the remaining
		/// height, giving it to the transfer box.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
			this.m_GroupBoxSPIConfig = new TelneVo.Library.GUI.GroupBox();
			this.m_SPIConfigBox = new TelneVo.Extensions.CMODAdvUI.SPIConfigBox();
			this.m_GroupBoxSPICLKFreq = new TelneVo.Library.GUI.GroupBox();
			this.m_SPICLKFreqBox = new TelneVo.Extensions.CMODAdvUI.SPICLKFreqBox();
			this.m_GroupBoxSPITransfer = new TelneVo.Library.GUI.GroupBox();
			this.m_SPITransferBox = new TelneVo.Extensions.CMODAdvUI.SPITransferBox();
			this.m_TableLayoutPanelRoot.SuspendLayout();
			this.m_GroupBoxSPIConfig.SuspendLayout();
			this.m_GroupBoxSPICLKFreq.SuspendLayout();
			this.m_GroupBoxSPITransfer.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TableLayoutPanelRoot
			// 
			this.m_TableLayoutPanelRoot.AutoSize = true;
			this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
			this.m_TableLayoutPanelRoot.ColumnCount = 1;
			this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxSPIConfig, 0, 0);
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxSPICLKFreq, 0, 1);
			this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxSPITransfer, 0, 2);
			this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
			this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
			this.m_TableLayoutPanelRoot.RowCount = 3;
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(640, 480);
			this.m_TableLayoutPanelRoot.TabIndex = 1;
			// 
			// m_GroupBoxSPIConfig
			// 
			this.m_GroupBoxSPIConfig.AutoSize = true;
			this.m_GroupBoxSPIConfig.BackgroundColor = System.Drawing.Color.White;
			this.m_GroupBoxSPIConfig.Controls.Add(this.m_SPIConfigBox);
			this.m_GroupBoxSPIConfig.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_GroupBoxSPIConfig.Location = new System.Drawing.Point(3, 3);
			this.m_GroupBoxSPIConfig.Name = "m_GroupBoxSPIConfig";
			this.m_GroupBoxSPIConfig.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.m_GroupBoxSPIConfig.Size = new System.Drawing.Size(634, 119);
			this.m_GroupBoxSPIConfig.TabIndex = 0;
			this.m_GroupBoxSPIConfig.TabStop = false;
			this.m_GroupBoxSPIConfig.Text = "SPI Configurations";
			// 
			// m_SPIConfigBox
			// 
			this.m_SPIConfigBox.AutoSize = true;
			this.m_SPIConfigBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_SPIConfigBox.Location = new System.Drawing.Point(3, 23);
			this.m_SPIConfigBox.Name = "m_SPIConfigBox";
			this.m_SPIConfigBox.Size = new System.Drawing.Size(628, 93);
			this.m_SPIConfigBox.TabIndex = 0;
			// 
			// m_GroupBoxSPICLKFreq
			// 
			this.m_GroupBoxSPICLKFreq.AutoSize = true;
			this.m_GroupBoxSPICLKFreq.BackgroundColor = System.Drawing.Color.White;
			this.m_GroupBoxSPICLKFreq.Controls.Add(this.m_SPICLKFreqBox);
			this.m_GroupBoxSPICLKFreq.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_GroupBoxSPICLKFreq.Location = new System.Drawing.Point(3, 128);
			this.m_GroupBoxSPICLKFreq.Name = "m_GroupBoxSPICLKFreq";
			this.m_GroupBoxSPICLKFreq.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.m_GroupBoxSPICLKFreq.Size = new System.Drawing.Size(634, 122);
			this.m_GroupBoxSPICLKFreq.TabIndex = 1;
			this.m_GroupBoxSPICLKFreq.TabStop = false;
			this.m_GroupBoxSPICLKFreq.Text = "SPI Clock Frequency";
			// 
			// m_SPICLKFreqBox
			// 
			this.m_SPICLKFreqBox.AutoSize = true;
			this.m_SPICLKFreqBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_SPICLKFreqBox.Location = new System.Drawing.Point(3, 23);
			this.m_SPICLKFreqBox.Name = "m_SPICLKFreqBox";
			this.m_SPICLKFreqBox.Size = new System.Drawing.Size(628, 96);
			this.m_SPICLKFreqBox.TabIndex = 0;
			// 
			// m_GroupBoxSPITransfer
			// 
			this.m_GroupBoxSPITransfer.AutoSize = true;
			this.m_GroupBoxSPITransfer.BackgroundColor = System.Drawing.Color.White;
			this.m_GroupBoxSPITransfer.Controls.Add(this.m_SPITransferBox);
			this.m_GroupBoxSPITransfer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_GroupBoxSPITransfer.Location = new System.Drawing.Point(3, 256);
			this.m_GroupBoxSPITransfer.Name = "m_GroupBoxSPITransfer";
			this.m_GroupBoxSPITransfer.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.m_GroupBoxSPITransfer.Size = new System.Drawing.Size(634, 221);
			this.m_GroupBoxSPITransfer.TabIndex = 2;
			this.m_GroupBoxSPITransfer.TabStop = false;
			this.m_GroupBoxSPITransfer.Text = "SPI Transfer";
			// 
			// m_SPITransferBox
			// 
			this.m_SPITransferBox.AutoSize = true;
			this.m_SPITransferBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_SPITransferBox.Location = new System.Drawing.Point(3, 23);
			this.m_SPITransferBox.Name = "m_SPITransferBox";
			this.m_SPITransferBox.Size = new System.Drawing.Size(628, 195);
			this.m_SPITransferBox.TabIndex = 0;
			// 
			// SPIPage
			// 
			this.Controls.Add(this.m_TableLayoutPanelRoot);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "SPIPage";
			this.Size = new System.Drawing.Size(640, 480);
			this.m_TableLayoutPanelRoot.ResumeLayout(false);
			this.m_TableLayoutPanelRoot.PerformLayout();
			this.m_GroupBoxSPIConfig.ResumeLayout(false);
			this.m_GroupBoxSPIConfig.PerformLayout();
			this.m_GroupBoxSPICLKFreq.ResumeLayout(false);
			this.m_GroupBoxSPICLKFreq.PerformLayout();
			this.m_GroupBoxSPITransfer.ResumeLayout(false);
			this.m_GroupBoxSPITransfer.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
