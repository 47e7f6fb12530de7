namespace TelneVo.Extensions.CMODAdvUI
{
    partial class SPITransferBox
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
            components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(components);
            this.m_TableLayoutPanelData = new TelneVo.Library.GUI.TableLayoutPanel(components);
            this.m_LabelMOSI = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_LabelMISO = new System.Windows.Forms.Label();
            this.m_ComboBoxMOSI = new TelneVo.Library.GUI.ComboBox();
            this.m_TableLayoutPanelControl = new TelneVo.Library.GUI.TableLayoutPanel(components);
            this.m_ButtonTransfer = new MaximStyle.MaximButton();
            this.label3 = new System.Windows.Forms.Label();
            this.m_ToggleButtonCS = new TelneVo.Library.GUI.ToggleButton();
            this.m_TransferHistoryBox = new TelneVo.Extensions.CMODAdvUI.TransferHistoryBox();
            this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelData.SuspendLayout();
            this.m_TableLayoutPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelData, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelControl, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TransferHistoryBox, 0, 2);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 3;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(484, 429);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_TableLayoutPanelData
            // 
            this.m_TableLayoutPanelData.AutoSize = true;
            this.m_TableLayoutPanelData.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelData.ColumnCount = 2;
            this.m_TableLayoutPanelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.m_TableLayoutPanelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelData.Controls.Add(this.m_LabelMOSI, 0, 0);
            this.m_TableLayoutPanelData.Controls.Add(this.label2, 0, 1);
            this.m_TableLayoutPanelData.Controls.Add(this.m_LabelMISO, 1, 1);
            this.m_TableLayoutPanelData.Controls.Add(this.m_ComboBoxMOSI, 1, 0);
            this.m_TableLayoutPanelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelData.Location = new System.Drawing.Point(3, 3);
            this.m_TableLayoutPanelData.Name = "m_TableLayoutPanelData";
            this.m_TableLayoutPanelData.RowCount = 2;
            this.m_TableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.m_TableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.m_TableLayoutPanelData.Size = new System.Drawing.Size(478, 58);
            this.m_TableLayoutPanelData.TabIndex = 0;
            // 
            // m_LabelMOSI
            // 
            this.m_LabelMOSI.AutoSize = true;
            this.m_LabelMOSI.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_LabelMOSI.Location = new System.Drawing.Point(3, 0);
            this.m_LabelMOSI.Name = "m_LabelMOSI";
            this.m_LabelMOSI.Size = new System.Drawing.Size(36, 29);
            this.m_LabelMOSI.TabIndex = 0;
            this.m_LabelMOSI.Text = "MOSI";
            this.m_LabelMOSI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(3, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 29);
            this.label2.TabIndex = 1;
            this.label2.Text = "MISO";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelMISO
            // 
            this.m_LabelMISO.AutoSize = true;
            this.m_LabelMISO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LabelMISO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelMISO.Location = new System.Drawing.Point(53, 32);
            this.m_LabelMISO.Margin = new System.Windows.Forms.Padding(3);
            this.m_LabelMISO.Name = "m_LabelMISO";
            this.m_LabelMISO.Size = new System.Drawing.Size(422, 23);
            this.m_LabelMISO.TabIndex = 3;
            this.m_LabelMISO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ComboBoxMOSI
            // 
            this.m_ComboBoxMOSI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ComboBoxMOSI.FormattingEnabled = true;
            this.m_ComboBoxMOSI.Location = new System.Drawing.Point(53, 3);
            this.m_ComboBoxMOSI.Name = "m_ComboBoxMOSI";
            this.m_ComboBoxMOSI.ReadOnlyTextField = false;
            this.m_ComboBoxMOSI.Size = new System.Drawing.Size(422, 23);
            this.m_ComboBoxMOSI.TabIndex = 4;
            this.m_ComboBoxMOSI.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxMOSI.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxMOSI.Enter += new System.EventHandler(this.ComboBoxMOSI_Enter);
            this.m_ComboBoxMOSI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxMOSI_KeyDown);
            // 
            // m_TableLayoutPanelControl
            // 
            this.m_TableLayoutPanelControl.AutoSize = true;
            this.m_TableLayoutPanelControl.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelControl.ColumnCount = 3;
            this.m_TableLayoutPanelControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.m_TableLayoutPanelControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.m_TableLayoutPanelControl.Controls.Add(this.m_ButtonTransfer, 2, 0);
            this.m_TableLayoutPanelControl.Controls.Add(this.label3, 0, 0);
            this.m_TableLayoutPanelControl.Controls.Add(this.m_ToggleButtonCS, 1, 0);
            this.m_TableLayoutPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelControl.Location = new System.Drawing.Point(3, 67);
            this.m_TableLayoutPanelControl.Name = "m_TableLayoutPanelControl";
            this.m_TableLayoutPanelControl.RowCount = 1;
            this.m_TableLayoutPanelControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelControl.Size = new System.Drawing.Size(478, 29);
            this.m_TableLayoutPanelControl.TabIndex = 1;
            // 
            // m_ButtonTransfer
            // 
            this.m_ButtonTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonTransfer.Location = new System.Drawing.Point(385, 3);
            this.m_ButtonTransfer.Name = "m_ButtonTransfer";
            this.m_ButtonTransfer.Size = new System.Drawing.Size(90, 23);
            this.m_ButtonTransfer.TabIndex = 0;
            this.m_ButtonTransfer.Text = "Transfer";
            this.m_ButtonTransfer.UseVisualStyleBackColor = true;
            this.m_ButtonTransfer.Click += new System.EventHandler(this.ButtonTransfer_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 29);
            this.label3.TabIndex = 1;
            this.label3.Text = "CS";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ToggleButtonCS
            // 
            this.m_ToggleButtonCS.AutoCheck = true;
            this.m_ToggleButtonCS.AutoSize = true;
            this.m_ToggleButtonCS.Checked = false;
            this.m_ToggleButtonCS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonCS.Location = new System.Drawing.Point(53, 3);
            this.m_ToggleButtonCS.Name = "m_ToggleButtonCS";
            this.m_ToggleButtonCS.Size = new System.Drawing.Size(326, 23);
            this.m_ToggleButtonCS.TabIndex = 1;
            this.m_ToggleButtonCS.CheckedChanged += new System.EventHandler(this.ToggleButtonCS_CheckedChanged);
            // 
            // m_TransferHistoryBox
            // 
            this.m_TransferHistoryBox.AddrColumnText = "Addr";
            this.m_TransferHistoryBox.AddrColumnVisible = true;
            this.m_TransferHistoryBox.AutoSize = true;
            this.m_TransferHistoryBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TransferHistoryBox.Location = new System.Drawing.Point(3, 102);
            this.m_TransferHistoryBox.Name = "m_TransferHistoryBox";
            this.m_TransferHistoryBox.RxColumnText = "MISO";
            this.m_TransferHistoryBox.Size = new System.Drawing.Size(478, 324);
            this.m_TransferHistoryBox.TabIndex = 2;
            this.m_TransferHistoryBox.TxColumnText = "MOSI";
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.ContainerControl = this;
            // 
            // SPITransferBox
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "SPITransferBox";
            this.Size = new System.Drawing.Size(484, 429);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelData.ResumeLayout(false);
            this.m_TableLayoutPanelData.PerformLayout();
            this.m_TableLayoutPanelControl.ResumeLayout(false);
            this.m_TableLayoutPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private Library.GUI.TableLayoutPanel m_TableLayoutPanelData;
        private System.Windows.Forms.Label m_LabelMOSI;
        private System.Windows.Forms.Label label2;
        private Library.GUI.TableLayoutPanel m_TableLayoutPanelControl;
        private MaximStyle.MaximButton m_ButtonTransfer;
        private System.Windows.Forms.Label label3;
        private Library.GUI.ToggleButton m_ToggleButtonCS;
        private TransferHistoryBox m_TransferHistoryBox;
        private System.Windows.Forms.Label m_LabelMISO;
        private Library.GUI.ComboBox m_ComboBoxMOSI;
        private System.Windows.Forms.ErrorProvider m_ErrorProvider;
    }
}
