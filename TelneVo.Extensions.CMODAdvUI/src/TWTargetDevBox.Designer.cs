using System;
using System.ComponentModel;
using System.Windows.Forms;
using TelneVo.Library.GUI;
using MaximStyle;

namespace TelneVo.Extensions.CMODAdvUI
{
    partial class TWTargetDevBox
    {
        private System.ComponentModel.IContainer components = null;

        #region ... Component Designer generated code ...

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GroupBoxRoot = new TelneVo.Library.GUI.GroupBox();
            this.TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.ProgressBarProbe = new MaximStyle.MaximHProgressBar();
            this.TableLayoutPanelCtrl = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.ButtonProbe = new MaximStyle.MaximButton();
            this.TableLayoutPanelAddr = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.TextBoxUserAddr = new TelneVo.Library.GUI.ByteTextBox();
            this.LabelAddr = new System.Windows.Forms.Label();
            this.ComboBoxProbedAddr = new TelneVo.Library.GUI.ComboBox();
            this.TextBoxAddrBin = new System.Windows.Forms.TextBox();
            this.TableLayoutPanelByteOrderLength = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.labelByteOrder = new System.Windows.Forms.Label();
            this.ToggleButtonLittleEndian = new TelneVo.Library.GUI.ToggleButton();
            this.NumericUpDownCmdBits = new MaximStyle.MaximNumericUpDown();
            this.labelCmdBits = new System.Windows.Forms.Label();
            this.ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.GroupBoxRoot.SuspendLayout();
            this.TableLayoutPanelRoot.SuspendLayout();
            this.TableLayoutPanelCtrl.SuspendLayout();
            this.TableLayoutPanelAddr.SuspendLayout();
            this.TableLayoutPanelByteOrderLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBoxRoot
            // 
            this.GroupBoxRoot.AutoSize = true;
            this.GroupBoxRoot.BackgroundColor = System.Drawing.Color.White;
            this.GroupBoxRoot.Controls.Add(this.TableLayoutPanelRoot);
            this.GroupBoxRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxRoot.Location = new System.Drawing.Point(0, 0);
            this.GroupBoxRoot.Name = "m_GroupBoxRoot";
            this.GroupBoxRoot.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.GroupBoxRoot.Size = new System.Drawing.Size(580, 106);
            this.GroupBoxRoot.TabIndex = 1;
            this.GroupBoxRoot.TabStop = false;
            this.GroupBoxRoot.Text = "Target Device";
            // 
            // TableLayoutPanelRoot
            // 
            this.TableLayoutPanelRoot.AutoSize = true;
            this.TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.TableLayoutPanelRoot.ColumnCount = 1;
            this.TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelRoot.Controls.Add(this.ProgressBarProbe, 0, 1);
            this.TableLayoutPanelRoot.Controls.Add(this.TableLayoutPanelCtrl, 0, 0);
            this.TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelRoot.Location = new System.Drawing.Point(3, 23);
            this.TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.TableLayoutPanelRoot.RowCount = 3;
            this.TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelRoot.Size = new System.Drawing.Size(574, 80);
            this.TableLayoutPanelRoot.TabIndex = 0;
            // 
            // ProgressBarProbe
            // 
            this.ProgressBarProbe.BarColor = MaximStyle.MaximHProgressBar.eColor.Red;
            this.ProgressBarProbe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProgressBarProbe.Location = new System.Drawing.Point(3, 61);
            this.ProgressBarProbe.Name = "m_ProgressBarProbe";
            this.ProgressBarProbe.Size = new System.Drawing.Size(568, 15);
            this.ProgressBarProbe.TabIndex = 0;
            this.ProgressBarProbe.TabStop = false;
            // 
            // TableLayoutPanelCtrl
            // 
            this.TableLayoutPanelCtrl.AutoSize = true;
            this.TableLayoutPanelCtrl.BackColor = System.Drawing.Color.White;
            this.TableLayoutPanelCtrl.ColumnCount = 2;
            this.TableLayoutPanelCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.TableLayoutPanelCtrl.Controls.Add(this.ButtonProbe, 1, 0);
            this.TableLayoutPanelCtrl.Controls.Add(this.TableLayoutPanelAddr, 0, 0);
            this.TableLayoutPanelCtrl.Controls.Add(this.TableLayoutPanelByteOrderLength, 0, 1);
            this.TableLayoutPanelCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelCtrl.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanelCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanelCtrl.Name = "m_TableLayoutPanelCtrl";
            this.TableLayoutPanelCtrl.RowCount = 2;
            this.TableLayoutPanelCtrl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelCtrl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelCtrl.Size = new System.Drawing.Size(574, 58);
            this.TableLayoutPanelCtrl.TabIndex = 2;
            // 
            // ButtonProbe
            // 
            this.ButtonProbe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonProbe.Location = new System.Drawing.Point(481, 3);
            this.ButtonProbe.Name = "m_ButtonProbe";
            this.ButtonProbe.Size = new System.Drawing.Size(90, 23);
            this.ButtonProbe.TabIndex = 1;
            this.ButtonProbe.Text = "Probe";
            this.ButtonProbe.UseVisualStyleBackColor = true;
            this.ButtonProbe.Click += new System.EventHandler(this.ButtonProbe_Click);
            // 
            // TableLayoutPanelAddr
            // 
            this.TableLayoutPanelAddr.AutoSize = true;
            this.TableLayoutPanelAddr.BackColor = System.Drawing.Color.White;
            this.TableLayoutPanelAddr.ColumnCount = 5;
            this.TableLayoutPanelAddr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.TableLayoutPanelAddr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.TableLayoutPanelAddr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.TableLayoutPanelAddr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.TableLayoutPanelAddr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelAddr.Controls.Add(this.TextBoxUserAddr, 2, 0);
            this.TableLayoutPanelAddr.Controls.Add(this.LabelAddr, 0, 0);
            this.TableLayoutPanelAddr.Controls.Add(this.ComboBoxProbedAddr, 1, 0);
            this.TableLayoutPanelAddr.Controls.Add(this.TextBoxAddrBin, 3, 0);
            this.TableLayoutPanelAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelAddr.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanelAddr.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanelAddr.Name = "m_TableLayoutPanelAddr";
            this.TableLayoutPanelAddr.RowCount = 1;
            this.TableLayoutPanelAddr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelAddr.Size = new System.Drawing.Size(478, 29);
            this.TableLayoutPanelAddr.TabIndex = 0;
            // 
            // TextBoxUserAddr
            // 
            this.TextBoxUserAddr.BackColor = System.Drawing.SystemColors.Window;
            this.TextBoxUserAddr.BitLength = -1;
            this.TextBoxUserAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBoxUserAddr.Location = new System.Drawing.Point(219, 4);
            this.TextBoxUserAddr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.TextBoxUserAddr.Name = "m_TextBoxUserAddr";
            this.TextBoxUserAddr.Size = new System.Drawing.Size(90, 21);
            this.TextBoxUserAddr.TabIndex = 0;
            this.TextBoxUserAddr.TabStop = false;
            this.TextBoxUserAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxUserAddr.NumberChanged += new System.EventHandler(this.TextBoxUserAddr_NumberChanged);
            // 
            // LabelAddr
            // 
            this.LabelAddr.AutoSize = true;
            this.LabelAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelAddr.Location = new System.Drawing.Point(3, 0);
            this.LabelAddr.Name = "m_LabelAddr";
            this.LabelAddr.Size = new System.Drawing.Size(66, 29);
            this.LabelAddr.TabIndex = 0;
            this.LabelAddr.Text = "Address";
            this.LabelAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboBoxProbedAddr
            // 
            this.ComboBoxProbedAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComboBoxProbedAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxProbedAddr.FormattingEnabled = true;
            this.ComboBoxProbedAddr.Location = new System.Drawing.Point(75, 3);
            this.ComboBoxProbedAddr.Name = "m_ComboBoxProbedAddr";
            this.ComboBoxProbedAddr.ReadOnlyTextField = false;
            this.ComboBoxProbedAddr.Size = new System.Drawing.Size(138, 23);
            this.ComboBoxProbedAddr.TabIndex = 0;
            this.ComboBoxProbedAddr.TabStop = false;
            this.ComboBoxProbedAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ComboBoxProbedAddr.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.ComboBoxProbedAddr.SelectedIndexChanged += new System.EventHandler(this.ComboBoxProbedAddr_SelectedIndexChanged);
            // 
            // TextBoxAddrBin
            // 
            this.TextBoxAddrBin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBoxAddrBin.Location = new System.Drawing.Point(315, 4);
            this.TextBoxAddrBin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.TextBoxAddrBin.Name = "m_TextBoxAddrBin";
            this.TextBoxAddrBin.ReadOnly = true;
            this.TextBoxAddrBin.Size = new System.Drawing.Size(90, 21);
            this.TextBoxAddrBin.TabIndex = 0;
            this.TextBoxAddrBin.TabStop = false;
            this.TextBoxAddrBin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TableLayoutPanelByteOrderLength
            // 
            this.TableLayoutPanelByteOrderLength.AutoSize = true;
            this.TableLayoutPanelByteOrderLength.BackColor = System.Drawing.Color.White;
            this.TableLayoutPanelByteOrderLength.ColumnCount = 5;
            this.TableLayoutPanelByteOrderLength.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.TableLayoutPanelByteOrderLength.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.TableLayoutPanelByteOrderLength.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.TableLayoutPanelByteOrderLength.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.TableLayoutPanelByteOrderLength.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelByteOrderLength.Controls.Add(this.labelByteOrder, 0, 0);
            this.TableLayoutPanelByteOrderLength.Controls.Add(this.ToggleButtonLittleEndian, 1, 0);
            this.TableLayoutPanelByteOrderLength.Controls.Add(this.NumericUpDownCmdBits, 3, 0);
            this.TableLayoutPanelByteOrderLength.Controls.Add(this.labelCmdBits, 2, 0);
            this.TableLayoutPanelByteOrderLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelByteOrderLength.Location = new System.Drawing.Point(0, 29);
            this.TableLayoutPanelByteOrderLength.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanelByteOrderLength.Name = "m_TableLayoutPanelByteOrderLength";
            this.TableLayoutPanelByteOrderLength.RowCount = 1;
            this.TableLayoutPanelByteOrderLength.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelByteOrderLength.Size = new System.Drawing.Size(478, 29);
            this.TableLayoutPanelByteOrderLength.TabIndex = 0;
            // 
            // labelByteOrder
            // 
            this.labelByteOrder.AutoSize = true;
            this.labelByteOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelByteOrder.Location = new System.Drawing.Point(3, 0);
            this.labelByteOrder.Name = "labelByteOrder";
            this.labelByteOrder.Size = new System.Drawing.Size(66, 29);
            this.labelByteOrder.TabIndex = 3;
            this.labelByteOrder.Text = "Byte Order";
            this.labelByteOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ToggleButtonLittleEndian
            // 
            this.ToggleButtonLittleEndian.AutoCheck = true;
            this.ToggleButtonLittleEndian.AutoSize = true;
            this.ToggleButtonLittleEndian.Checked = false;
            this.ToggleButtonLittleEndian.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ToggleButtonLittleEndian.Location = new System.Drawing.Point(75, 3);
            this.ToggleButtonLittleEndian.Name = "m_ToggleButtonLittleEndian";
            this.ToggleButtonLittleEndian.Size = new System.Drawing.Size(138, 23);
            this.ToggleButtonLittleEndian.TabIndex = 0;
            // 
            // NumericUpDownCmdBits
            // 
            this.NumericUpDownCmdBits.DecimalPlaces = 3;
            this.NumericUpDownCmdBits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumericUpDownCmdBits.EnforceMultiple = false;
            this.NumericUpDownCmdBits.Font = new System.Drawing.Font("Arial", 8F);
            this.NumericUpDownCmdBits.Increment = 8;
            this.NumericUpDownCmdBits.IncrementFloat = 0.5D;
            this.NumericUpDownCmdBits.Location = new System.Drawing.Point(315, 3);
            this.NumericUpDownCmdBits.Maximum = 16;
            this.NumericUpDownCmdBits.MaximumFloat = 16;
            this.NumericUpDownCmdBits.Minimum = 8;
            this.NumericUpDownCmdBits.MinimumFloat = 8;
            this.NumericUpDownCmdBits.Name = "m_NumericUpDownCmdBits";
            this.NumericUpDownCmdBits.Size = new System.Drawing.Size(90, 23);
            this.NumericUpDownCmdBits.TabIndex = 0;
            this.NumericUpDownCmdBits.TabStop = false;
            this.NumericUpDownCmdBits.Thousands = false;
            this.NumericUpDownCmdBits.Value = 8;
            this.NumericUpDownCmdBits.ValueFloat = 0D;
            // 
            // labelCmdBits
            // 
            this.labelCmdBits.AutoSize = true;
            this.labelCmdBits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCmdBits.Location = new System.Drawing.Point(219, 0);
            this.labelCmdBits.Name = "labelCmdBits";
            this.labelCmdBits.Size = new System.Drawing.Size(90, 29);
            this.labelCmdBits.TabIndex = 4;
            this.labelCmdBits.Text = "Command Bits";
            this.labelCmdBits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ErrorProvider
            // 
            this.ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.ErrorProvider.ContainerControl = this;
            // 
            // TWTargetDevBox
            // 
            this.Controls.Add(this.GroupBoxRoot);
            this.Name = "TWTargetDevBox";
            this.Size = new System.Drawing.Size(580, 106);
            this.GroupBoxRoot.ResumeLayout(false);
            this.GroupBoxRoot.PerformLayout();
            this.TableLayoutPanelRoot.ResumeLayout(false);
            this.TableLayoutPanelRoot.PerformLayout();
            this.TableLayoutPanelCtrl.ResumeLayout(false);
            this.TableLayoutPanelCtrl.PerformLayout();
            this.TableLayoutPanelAddr.ResumeLayout(false);
            this.TableLayoutPanelAddr.PerformLayout();
            this.TableLayoutPanelByteOrderLength.ResumeLayout(false);
            this.TableLayoutPanelByteOrderLength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion // Component Designer generated code

        private TelneVo.Library.GUI.GroupBox GroupBoxRoot;
        private TelneVo.Library.GUI.TableLayoutPanel TableLayoutPanelRoot;
        private MaximStyle.MaximHProgressBar ProgressBarProbe;
        private MaximStyle.MaximButton ButtonProbe;
        private System.Windows.Forms.Label labelCmdBits;
        private System.Windows.Forms.Label labelByteOrder;
        private TelneVo.Library.GUI.ByteTextBox TextBoxUserAddr;
        private System.Windows.Forms.Label LabelAddr;
        private TelneVo.Library.GUI.ToggleButton ToggleButtonLittleEndian;
        private MaximStyle.MaximNumericUpDown NumericUpDownCmdBits;
        private System.Windows.Forms.ErrorProvider ErrorProvider;
        private TelneVo.Library.GUI.ComboBox ComboBoxProbedAddr;
        private TelneVo.Library.GUI.TableLayoutPanel TableLayoutPanelCtrl;
        private TelneVo.Library.GUI.TableLayoutPanel TableLayoutPanelAddr;
        private System.Windows.Forms.TextBox TextBoxAddrBin;
        private TelneVo.Library.GUI.TableLayoutPanel TableLayoutPanelByteOrderLength;
    }
}
