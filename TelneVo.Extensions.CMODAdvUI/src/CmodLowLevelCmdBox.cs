/*
 * Provides a panel that sends raw command bytes over the shared CMOD connection and shows the
 * bytes that come back. The Send button, or Enter in the command box, clears old output, checks
 * the connection, parses the text into bytes, calls LowLevelCommand with the receive length, and
 * dumps the reply. A parse failure marks the box and its label until the box is entered again. The
 * connected and disconnected handlers turn the whole root panel on and off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TelneVo.Resources;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;

namespace TelneVo.Extensions.CMODAdvUI
{
    class CmodLowLevelCmdBox : ExtUserControlBase
    {
        private IContainer components;

        /// <summary>
        /// Command box background while its input is accepted; it is restored whenever the box is
        /// entered.
        /// </summary>
        public readonly Color NoErrorColor = Color.White;
        /// <summary>
        /// Command box background after the command text fails to parse or is empty.
        /// </summary>
        public readonly Color ErrorColor = Color.Pink;

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelBytes;
        private MaximStyle.MaximNumericUpDown m_NumericUpDownRxLen;
        private System.Windows.Forms.TextBox m_TextBoxCmdBytes;
        private System.Windows.Forms.Label m_LabelRxLen;
        private System.Windows.Forms.Label m_LabelCmdBytes;
        private MaximStyle.MaximButton m_ButtonSend;
        private System.Windows.Forms.ErrorProvider m_ErrorProvider;
        private DataDumpBox m_DataDumpBox;

        public CmodLowLevelCmdBox()
        {
            InitializeComponent();

            this.m_TextBoxCmdBytes.BackColor = this.NoErrorColor;
            // Receive-length controls stay hidden, so every send uses the value 1 set below.
            this.m_LabelRxLen.Visible = false;
            this.m_NumericUpDownRxLen.Visible = false;

            this.m_NumericUpDownRxLen.Value = 1;
        }

        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();

            // Commands can be entered only while connected; a disconnect disables the panel again.
            this.m_TableLayoutPanelRoot.Enabled = true;
        }

        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();

            this.m_TableLayoutPanelRoot.Enabled = false;
        }

        /// <summary>
        /// Each failing stage returns before the later ones, so nothing is sent unless the
        /// connection check and the parse both pass.
        /// </summary>
        private void ButtonSend_Click(object sender, EventArgs e)
        {
            this.ClearServerStatusMessage();
            // Cleared first so a rejected or failed send never leaves an older reply on screen.
            this.m_DataDumpBox.Clear();

            if (!AppData.IsCmodConnected)
            {
                // Reported in a message box; the command box keeps its current colour and error
                // mark.
                ErrMsgBox.Show(this.FindForm(), Exceptions.CMODNotConnException, "Send Raw Command Bytes", TelneVoFontType.CMODInfoMessageBox);
                return;
            }

            byte[] cmd;
            try
            {
                cmd = SyntaxTool.SignedStringToByteArray(this.m_TextBoxCmdBytes.Text);
                // Thrown inside the try so blank input gets the same marking as unparsable text.
                if (cmd.NullOrEmpty())
                    throw Exceptions.New<FormatException>(this.m_LabelCmdBytes.Text + " is empty.");
            }
            catch (Exception ex)
            {
                // The marking stays until the box is entered again.
                this.m_TextBoxCmdBytes.BackColor = this.ErrorColor;
                // The error icon is attached to the label, not the text box; TextBoxCmdBytes_Enter
                // removes it by passing null.
                this.m_ErrorProvider.SetError(this.m_LabelCmdBytes, ex.Message);
                return;
            }

            // The designer range is 1 to 255, and the hidden box keeps the value 1 from the
            // constructor.
            int rxLen = this.m_NumericUpDownRxLen.Value;
            byte[] returnedData;

            // On a false result the dump stays empty and no status message is set.
            if (!AppData.CmodComm.LowLevelCommand(cmd, rxLen, out returnedData, String.Empty))
                return;

            this.m_DataDumpBox.DumpBytes(returnedData, 16);
            // Set only after a send returns true; the next click clears it first.
            this.SetServerStatusMessage("Raw command bytes sent");
        }

        private void TextBoxCmdBytes_KeyDown(object sender, KeyEventArgs e)
        {
            // Goes through the button so Enter runs the same checks as a click.
            if (e.KeyCode == Keys.Return)
                this.m_ButtonSend.PerformClick();
        }

        /// <summary>
        /// Undoes the marking from a failed parse.
        /// </summary>
        private void TextBoxCmdBytes_Enter(object sender, EventArgs e)
        {
            this.m_TextBoxCmdBytes.BackColor = this.NoErrorColor;
            this.m_ErrorProvider.SetError(this.m_LabelCmdBytes, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks three rows: the command label and box, the Send button, and the dump box, which
        /// takes the remaining height. The receive-length label and box sit in a second column of
        /// the first row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelBytes = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_NumericUpDownRxLen = new MaximStyle.MaximNumericUpDown();
            this.m_TextBoxCmdBytes = new System.Windows.Forms.TextBox();
            this.m_LabelRxLen = new System.Windows.Forms.Label();
            this.m_LabelCmdBytes = new System.Windows.Forms.Label();
            this.m_ButtonSend = new MaximStyle.MaximButton();
            this.m_DataDumpBox = new TelneVo.Library.GUI.DataDumpBox();
            this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelBytes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelBytes, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonSend, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_DataDumpBox, 0, 2);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 3;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(600, 514);
            this.m_TableLayoutPanelRoot.TabIndex = 2;
            // 
            // m_TableLayoutPanelBytes
            // 
            this.m_TableLayoutPanelBytes.AutoSize = true;
            this.m_TableLayoutPanelBytes.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelBytes.ColumnCount = 2;
            this.m_TableLayoutPanelBytes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelBytes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelBytes.Controls.Add(this.m_NumericUpDownRxLen, 1, 1);
            this.m_TableLayoutPanelBytes.Controls.Add(this.m_TextBoxCmdBytes, 0, 1);
            this.m_TableLayoutPanelBytes.Controls.Add(this.m_LabelRxLen, 1, 0);
            this.m_TableLayoutPanelBytes.Controls.Add(this.m_LabelCmdBytes, 0, 0);
            this.m_TableLayoutPanelBytes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelBytes.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelBytes.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelBytes.Name = "m_TableLayoutPanelBytes";
            this.m_TableLayoutPanelBytes.RowCount = 2;
            this.m_TableLayoutPanelBytes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelBytes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_TableLayoutPanelBytes.Size = new System.Drawing.Size(600, 45);
            this.m_TableLayoutPanelBytes.TabIndex = 0;
            // 
            // m_NumericUpDownRxLen
            // 
            this.m_NumericUpDownRxLen.DecimalPlaces = 3;
            this.m_NumericUpDownRxLen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_NumericUpDownRxLen.EnforceMultiple = false;
            this.m_NumericUpDownRxLen.Font = new System.Drawing.Font("Arial", 8F);
            this.m_NumericUpDownRxLen.Increment = 1;
            this.m_NumericUpDownRxLen.IncrementFloat = 0.5D;
            this.m_NumericUpDownRxLen.Location = new System.Drawing.Point(496, 18);
            this.m_NumericUpDownRxLen.Maximum = 255;
            this.m_NumericUpDownRxLen.MaximumFloat = 255D;
            this.m_NumericUpDownRxLen.Minimum = 1;
            this.m_NumericUpDownRxLen.MinimumFloat = 1D;
            this.m_NumericUpDownRxLen.Name = "m_NumericUpDownRxLen";
            this.m_NumericUpDownRxLen.Size = new System.Drawing.Size(101, 24);
            this.m_NumericUpDownRxLen.TabIndex = 2;
            this.m_NumericUpDownRxLen.Thousands = false;
            this.m_NumericUpDownRxLen.Value = 1;
            this.m_NumericUpDownRxLen.ValueFloat = 1D;
            // 
            // m_TextBoxCmdBytes
            // 
            this.m_TextBoxCmdBytes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxCmdBytes.Location = new System.Drawing.Point(3, 20);
            this.m_TextBoxCmdBytes.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.m_TextBoxCmdBytes.Name = "m_TextBoxCmdBytes";
            this.m_TextBoxCmdBytes.Size = new System.Drawing.Size(487, 21);
            this.m_TextBoxCmdBytes.TabIndex = 1;
            this.m_TextBoxCmdBytes.Text = "0xC2 0x00";
            this.m_TextBoxCmdBytes.Enter += new System.EventHandler(this.TextBoxCmdBytes_Enter);
            this.m_TextBoxCmdBytes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxCmdBytes_KeyDown);
            //
            // m_LabelRxLen
            //
            this.m_LabelRxLen.AutoSize = true;
            this.m_LabelRxLen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelRxLen.Location = new System.Drawing.Point(496, 0);
            this.m_LabelRxLen.Name = "m_LabelRxLen";
            this.m_LabelRxLen.Size = new System.Drawing.Size(101, 15);
            this.m_LabelRxLen.TabIndex = 0;
            this.m_LabelRxLen.Text = "Expecting Rx Len";
            this.m_LabelRxLen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_LabelCmdBytes
            //
            this.m_LabelCmdBytes.AutoSize = true;
            this.m_LabelCmdBytes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCmdBytes.Location = new System.Drawing.Point(3, 0);
            this.m_LabelCmdBytes.Name = "m_LabelCmdBytes";
            this.m_LabelCmdBytes.Size = new System.Drawing.Size(487, 15);
            this.m_LabelCmdBytes.TabIndex = 0;
            this.m_LabelCmdBytes.Text = "Command";
            this.m_LabelCmdBytes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ButtonSend
            // 
            this.m_ButtonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonSend.Location = new System.Drawing.Point(3, 48);
            this.m_ButtonSend.Name = "m_ButtonSend";
            this.m_ButtonSend.Size = new System.Drawing.Size(594, 23);
            this.m_ButtonSend.TabIndex = 3;
            this.m_ButtonSend.Text = "Send";
            this.m_ButtonSend.UseVisualStyleBackColor = true;
            this.m_ButtonSend.Click += new System.EventHandler(this.ButtonSend_Click);
            // 
            // m_DataDumpBox
            // 
            this.m_DataDumpBox.AddressMode = DataDumpBox.AddressModeType.NoAddress;
            this.m_DataDumpBox.AddressWidth = 16;
            this.m_DataDumpBox.BackColor = System.Drawing.Color.White;
            this.m_DataDumpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataDumpBox.Location = new System.Drawing.Point(0, 74);
            this.m_DataDumpBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_DataDumpBox.Name = "m_DataDumpBox";
            this.m_DataDumpBox.Size = new System.Drawing.Size(600, 440);
            this.m_DataDumpBox.TabIndex = 0;
            this.m_DataDumpBox.TabStop = false;
            this.m_DataDumpBox.Title = "Returned Data";
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.m_ErrorProvider.ContainerControl = this;
            // 
            // CmodLowLevelCmdBox
            //
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "CmodLowLevelCmdBox";
            this.Size = new System.Drawing.Size(600, 514);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelBytes.ResumeLayout(false);
            this.m_TableLayoutPanelBytes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
