// Inputs of the 2-Wire General Commands tab: the protocol, the command (as many bytes as the
// target's command bits), the data to write or the number of bytes to read, and the reply; the
// page runs the selected command when Execute is clicked.
using System;
using System.Linq;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.CMODAdvUI
{
    /// <summary>
    /// Panel that collects the arguments of one 2-Wire general command and shows its reply.
    /// </summary>
    internal class TWGeneralCmdBox : ExtUserControlBase
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.Label m_LabelProtocol;
        private ComboBox m_ComboBoxProtocol;
        private MaximStyle.MaximButton m_ButtonExecute;
        private System.Windows.Forms.Label m_LabelCmd;
        private ByteTextBox m_TextBoxCmd;
        private System.Windows.Forms.Label m_LabelRdLen;
        private MaximStyle.MaximNumericUpDown m_NumericUpDownRdLen;
        private System.Windows.Forms.Label m_LabelTxData;
        private System.Windows.Forms.TextBox m_TextBoxTxData;
        private System.Windows.Forms.Label m_LabelRxData;
        private System.Windows.Forms.TextBox m_TextBoxRxData;

        public readonly System.Drawing.Color NoErrorColor = System.Drawing.Color.White;
        public readonly System.Drawing.Color ErrorColor = System.Drawing.Color.Pink;

        /// <summary>
        /// Raised when Execute is clicked and the data to write can be read.
        /// </summary>
        public event EventHandler ExecuteButtonClick;

        public TWGeneralCmdBox()
        {
            InitializeComponent();
            // There is one entry per Protocol value, in the enum's order, so index 0 is its first
            // value.
            foreach (TWGeneralCommand.Protocol protocol in Enum.GetValues(typeof(TWGeneralCommand.Protocol)))
                m_ComboBoxProtocol.Items.Add(new TWGeneralCommand(protocol));
            // This runs after InitializeComponent has wired SelectedIndexChanged, so the data and
            // read-length boxes are enabled to match the first protocol from the start.
            m_ComboBoxProtocol.SelectedIndex = 0;
            m_TextBoxRxData.BackColor = NoErrorColor;
        }

        /// <summary>
        /// Bytes of the command; the command box takes 8 bits for each.
        /// </summary>
        public int CmdByteLength
        {
            get { return m_TextBoxCmd.ByteLength; }
            set { m_TextBoxCmd.BitLength = value * 8; }
        }

        public TWGeneralCommand SelectedTWCmd { get { return (TWGeneralCommand)m_ComboBoxProtocol.SelectedItem; } }

        /// <summary>
        /// The designer settings limit this to 1 through 256.
        /// </summary>
        public int RdLen { get { return m_NumericUpDownRdLen.Value; } }

        public string TextBoxTxDataText { get { return m_TextBoxTxData.Text; } }

        public string TextBoxRxDataText
        {
            get { return m_TextBoxRxData.Text; }
            set { m_TextBoxRxData.Text = value; }
        }

        /// <summary>
        /// A failed execution marks the reply box.
        /// </summary>
        public bool ExecutionSucceeded
        {
            set { m_TextBoxRxData.BackColor = value ? NoErrorColor : ErrorColor; }
        }

        /// <summary>
        /// The command as CmdByteLength bytes in the given byte order.
        /// </summary>
        public byte[] GetCmdBuf(bool littleEndian)
        {
            var bytes = ((uint)m_TextBoxCmd.Number).ToBytes(littleEndian);
            // Both byte orders keep the low-order CmdByteLength bytes of the number. Little-endian
            // takes them from the front and big-endian from the back, so 0x1234 with two command
            // bytes gives 34 12 or 12 34.
            return littleEndian ? bytes.Take(CmdByteLength).ToArray() : bytes.Skip(bytes.Length - CmdByteLength).ToArray();
        }

        /// <summary>
        /// The data to write: each number of the data text in as few bytes as hold it (0x1234 takes
        /// two), in the given byte order; nothing for a command that writes no data.
        /// </summary>
        public byte[] GetTxData(bool littleEndian)
        {
            if (!SelectedTWCmd.WritesData)
                return new byte[0];
            // Tokens are split on spaces, commas and line breaks, with empty ones dropped. Empty
            // text gives an empty array.
            return m_TextBoxTxData.Text.EmptyRemovedSplit(" ,\r\n")
                .SelectMany(_token => _token.ConvertUnsigned().ToShortestBytes(littleEndian)).ToArray();
        }

        private bool isTxDataValid()
        {
            uint number;
            // Only whether every token parses matters, and the parsed number is discarded. Empty
            // text has no tokens and counts as valid, so a write command may send no data.
            return m_TextBoxTxData.Text.EmptyRemovedSplit(" ,\r\n").All(_token => _token.TryConvertUnsigned(out number));
        }

        private void ComboBoxProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A disabled box keeps its text, and GetTxData ignores that text when the command
            // writes nothing.
            m_TextBoxTxData.Enabled = SelectedTWCmd.WritesData;
            m_NumericUpDownRdLen.Enabled = SelectedTWCmd.ReadsData;
        }

        private void TextBoxTxData_TextChanged(object sender, EventArgs e)
        {
            m_TextBoxTxData.BackColor = isTxDataValid() ? NoErrorColor : ErrorColor;
        }

        private void ButtonExecute_Click(object sender, EventArgs e)
        {
            // Data that can't be read sends nothing; the box stays marked.
            if (SelectedTWCmd.WritesData && !isTxDataValid())
                return;
            ExecuteButtonClick.SafeInvoke(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_LabelProtocol = new System.Windows.Forms.Label();
            this.m_ComboBoxProtocol = new TelneVo.Library.GUI.ComboBox();
            this.m_ButtonExecute = new MaximStyle.MaximButton();
            this.m_LabelCmd = new System.Windows.Forms.Label();
            this.m_TextBoxCmd = new TelneVo.Library.GUI.ByteTextBox();
            this.m_LabelRdLen = new System.Windows.Forms.Label();
            this.m_NumericUpDownRdLen = new MaximStyle.MaximNumericUpDown();
            this.m_LabelTxData = new System.Windows.Forms.Label();
            this.m_TextBoxTxData = new System.Windows.Forms.TextBox();
            this.m_LabelRxData = new System.Windows.Forms.Label();
            this.m_TextBoxRxData = new System.Windows.Forms.TextBox();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            //
            // m_TableLayoutPanelRoot
            //
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 4;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelProtocol, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ComboBoxProtocol, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonExecute, 3, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelCmd, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxCmd, 1, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelRdLen, 2, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_NumericUpDownRdLen, 3, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelTxData, 0, 2);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxTxData, 1, 2);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelRxData, 0, 3);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxRxData, 1, 3);
            this.m_TableLayoutPanelRoot.SetColumnSpan(this.m_TextBoxTxData, 3);
            this.m_TableLayoutPanelRoot.SetColumnSpan(this.m_TextBoxRxData, 3);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 4;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            //
            // m_LabelProtocol
            //
            this.m_LabelProtocol.AutoSize = true;
            this.m_LabelProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelProtocol.Name = "m_LabelProtocol";
            this.m_LabelProtocol.Text = "Protocol";
            this.m_LabelProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_ComboBoxProtocol
            //
            this.m_ComboBoxProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ComboBoxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxProtocol.Name = "m_ComboBoxProtocol";
            this.m_ComboBoxProtocol.TabIndex = 0;
            this.m_ComboBoxProtocol.SelectedIndexChanged += new System.EventHandler(this.ComboBoxProtocol_SelectedIndexChanged);
            //
            // m_ButtonExecute
            //
            this.m_ButtonExecute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonExecute.Name = "m_ButtonExecute";
            this.m_ButtonExecute.TabIndex = 4;
            this.m_ButtonExecute.Text = "Execute";
            this.m_ButtonExecute.UseVisualStyleBackColor = true;
            this.m_ButtonExecute.Click += new System.EventHandler(this.ButtonExecute_Click);
            //
            // m_LabelCmd
            //
            this.m_LabelCmd.AutoSize = true;
            this.m_LabelCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCmd.Name = "m_LabelCmd";
            this.m_LabelCmd.Text = "Command";
            this.m_LabelCmd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_TextBoxCmd
            //
            this.m_TextBoxCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxCmd.Name = "m_TextBoxCmd";
            this.m_TextBoxCmd.TabIndex = 1;
            //
            // m_LabelRdLen
            //
            this.m_LabelRdLen.AutoSize = true;
            this.m_LabelRdLen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRdLen.Name = "m_LabelRdLen";
            this.m_LabelRdLen.Text = "Read Bytes";
            this.m_LabelRdLen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_NumericUpDownRdLen
            //
            this.m_NumericUpDownRdLen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_NumericUpDownRdLen.Maximum = 256;
            this.m_NumericUpDownRdLen.Minimum = 1;
            this.m_NumericUpDownRdLen.Name = "m_NumericUpDownRdLen";
            this.m_NumericUpDownRdLen.TabIndex = 2;
            this.m_NumericUpDownRdLen.Value = 1;
            //
            // m_LabelTxData
            //
            this.m_LabelTxData.AutoSize = true;
            this.m_LabelTxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTxData.Name = "m_LabelTxData";
            this.m_LabelTxData.Text = "Tx Data";
            this.m_LabelTxData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_TextBoxTxData
            //
            this.m_TextBoxTxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxTxData.Name = "m_TextBoxTxData";
            this.m_TextBoxTxData.TabIndex = 3;
            this.m_TextBoxTxData.TextChanged += new System.EventHandler(this.TextBoxTxData_TextChanged);
            //
            // m_LabelRxData
            //
            this.m_LabelRxData.AutoSize = true;
            this.m_LabelRxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRxData.Name = "m_LabelRxData";
            this.m_LabelRxData.Text = "Rx Data";
            this.m_LabelRxData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_TextBoxRxData
            //
            this.m_TextBoxRxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxRxData.Name = "m_TextBoxRxData";
            this.m_TextBoxRxData.ReadOnly = true;
            this.m_TextBoxRxData.TabIndex = 5;
            //
            // TWGeneralCmdBox
            //
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "TWGeneralCmdBox";
            this.Size = new System.Drawing.Size(626, 99);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
