/*
 * A panel that sends single two-byte frames of the form { command, subcommand } over the CMOD
 * link, one frame per button click, and shows what was sent and received. Every button handler
 * goes through CmodCommLowLevelCommand. It clears the shared Tx/Rx boxes, sends the frame through
 * CmodComm.LowLevelCommand and formats the reply. Only on success does it append a history row and
 * a status message. A failed transfer or a missing connection ends in an error dialog and a false
 * return. The connect and disconnect overrides enable or disable the whole command grid.
 */
using System;
using System.Linq;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo.Extensions.CMODAdvUI
{
    /// <summary>
    /// Panel that issues single low-level two-wire bus commands and logs each successful transfer.
    /// </summary>
    internal class TWLowLevelCmdBox : ExtUserControlBase
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanelRoot;
        private TableLayoutPanel m_TableLayoutPanelCmds;
        private MaximStyle.MaximButton buttonA000;
        private MaximStyle.MaximButton m_ButtonA200;
        private MaximStyle.MaximButton m_ButtonA201;
        private MaximStyle.MaximButton buttonA1;
        private MaximStyle.MaximButton buttonA001;
        private MaximStyle.MaximButton m_ButtonA3;
        private MaximStyle.MaximButton buttonA4;
        /// <summary>
        /// Holds the byte sent as the second byte of the A1 frame. It is read only when
        /// IsValidNumber is true.
        /// </summary>
        private ByteComboBox m_TextBoxA1;
        private TableLayoutPanel tableLayoutPanelTxRx;
        private System.Windows.Forms.Label labelTxName;
        private System.Windows.Forms.Label labelRxName;
        private System.Windows.Forms.TextBox m_TextBoxTxData;
        private System.Windows.Forms.TextBox m_TextBoxRxData;
        private System.Windows.Forms.ToolTip toolTip;
        private TransferHistoryBox m_TransferHistoryBox;
        /// <summary>
        /// Read-only box that shows the first reply byte of an A2 01 read. It is emptied when that
        /// read fails.
        /// </summary>
        private System.Windows.Forms.TextBox m_TextBoxA201;
        private System.Windows.Forms.TextBox m_TextBoxA200;

        /// <summary>
        /// Background colours for the Rx box. It is reset to NoErrorColor at construction and at
        /// the start of every command, and set to ErrorColor only when the transfer call returns
        /// false.
        /// </summary>
        public readonly System.Drawing.Color NoErrorColor = System.Drawing.Color.White;
        public readonly System.Drawing.Color ErrorColor = System.Drawing.Color.Pink;

        public TWLowLevelCmdBox()
        {
            InitializeComponent();
            // Puts the Rx box in the same colour that every command resets it to, so it starts
            // that way before any command runs.
            m_TextBoxRxData.BackColor = NoErrorColor;
        }

        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();
            // The buttons are usable only while connected, but the command path still checks the
            // connection itself.
            m_TableLayoutPanelCmds.Enabled = true;
        }

        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();
            // Setting Enabled to false on the grid also disables every button and the A1 entry box
            // inside it.
            m_TableLayoutPanelCmds.Enabled = false;
        }

        /// <summary>
        /// Sends the two-byte frame { cmd, subcmd } and shows Tx/Rx. Any exception, including not
        /// being connected, is reported in a dialog and turns into a false return.
        /// </summary>
        private bool CmodCommLowLevelCommand(byte cmd,
            byte subcmd,
            int respLen,
            out byte[] resp,
            string comment = "")
        {
            // The try covers the display updates as well as the send, so an exception from any
            // step leads to the dialog and a false result.
            try
            {
                ClearServerStatusMessage();

                // Clear the previous tx/rx data
                m_TextBoxTxData.Text = string.Empty;
                m_TextBoxRxData.Text = string.Empty;
                // Resets the pink left by an earlier failure.
                m_TextBoxRxData.BackColor = NoErrorColor;

                // Check if connected to CMOD
                if (!IsCmodConnected)
                    throw Exceptions.CMODNotConnException;

                // Send command
                var data = new[] { cmd, subcmd };
                // The frame is shown before sending, so after a failed send the Tx box still shows
                // what was attempted. For example, the Start button shows the frame A0 00 here.
                m_TextBoxTxData.Text = SyntaxTool.ByteArrayToString(data);
                // On failure the Rx box is marked before throwing, so the mark stays while the
                // error dialog shows. The history entry and status message below are then skipped.
                if (!CmodComm.LowLevelCommand(data, respLen, out resp, comment))
                {
                    m_TextBoxRxData.Text = @"(Failure)";
                    m_TextBoxRxData.BackColor = ErrorColor;
                    // Throwing moves control into the catch below, so a failed transfer gets the
                    // same dialog as any other error.
                    throw Exceptions.New<System.IO.IOException>();
                }

                // Show the results
                m_TextBoxRxData.Text = SyntaxTool.ByteArrayToString(resp);

                // Add history
                m_TransferHistoryBox.AddHistory(m_TextBoxTxData.Text, m_TextBoxRxData.Text, null);

                SetServerStatusMessage("Low level 2-wire command executed");

                return true;
            } catch (Exception e)
            {
                // This also handles the not-connected case. That exception is thrown before the Tx
                // text is set, so both boxes stay empty.
                ErrMsgBox.Show(FindForm(), e, @"Execute Low Level Command",
                    TelneVoFontType.GeneralP);
                // An out parameter must be assigned on every path. Callers check the return value
                // before touching resp.
                resp = null;
                return false;
            }
        }

        /// <summary>
        /// Overload for commands whose reply is not shown anywhere.
        /// </summary>
        private bool CmodCommLowLevelCommand(byte cmd, byte subcmd, string comment = "")
        {
            byte[] unusedResult;
            // Expects one response byte and discards it.
            return CmodCommLowLevelCommand(cmd, subcmd, 1, out unusedResult, comment);
        }

        private void buttonA000_Click(object sender, EventArgs e) =>
            CmodCommLowLevelCommand(0xA0, 0x00, @"CmdA000_i2cStart");

        private void buttonA001_Click(object sender, EventArgs e) =>
            CmodCommLowLevelCommand(0xA0, 0x01, @"CmdA001_i2cRepeatedStart");

        private void buttonA1_Click(object sender, EventArgs e)
        {
            // An invalid entry sends nothing and leaves the previous Tx/Rx display as it was.
            if (!m_TextBoxA1.IsValidNumber)
                return;

            // The byte cast keeps only the low 8 bits of SelectedNumber.
            CmodCommLowLevelCommand(0xA1,
                (byte)m_TextBoxA1.SelectedNumber,
                @"CmdA1_I2CWriteData");
        }

        private void ButtonA3_Click(object sender, EventArgs e) =>
            CmodCommLowLevelCommand(0xA3, 0x00, @"CmdA3_I2CStop");

        private void ButtonA201_Click(object sender, EventArgs e)
        {
            byte[] resp;
            // Asks for a two-byte reply to the frame A2 01.
            if (!CmodCommLowLevelCommand(0xA2, 0x01, 2, out resp,
                @"CmdA201_I2CReadACKMore"))
            {
                // Cleared so that a value from an earlier read is not left beside a failed one.
                m_TextBoxA201.Text = string.Empty;
                return;
            }
            // Two response bytes are requested, but only the first is shown here.
            m_TextBoxA201.Text = SyntaxTool.ByteArrayToString(resp.Take(1));
        }

        private void ButtonA200_Click(object sender, EventArgs e)
        {
            byte[] resp;
            // Same flow as the A2 01 read, but with subcommand 0x00 and its own output box.
            if (!CmodCommLowLevelCommand(0xA2, 0x00, 2, out resp,
                @"CmdA200_I2CReadNACKLast"))
            {
                m_TextBoxA200.Text = string.Empty;
                return;
            }
            m_TextBoxA200.Text = SyntaxTool.ByteArrayToString(resp.Take(1));
        }

        private void ButtonA4_Click(object sender, EventArgs e) =>
            CmodCommLowLevelCommand(0xA4, 0x00, @"CmdA4_I2CPulseSCL9x");

        protected override void Dispose(bool disposing)
        {
            // The components container owns the tooltip, which was created with it, so disposing
            // the container releases it.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The root table has three rows: the Tx/Rx row at the top, the command
        /// grid below it, and the history list filling the rest. The command grid has two pairs of
        /// button and value columns, each pair followed by a zero-width column. Each button's Click
        /// event is wired here to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelCmds = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.buttonA000 = new MaximStyle.MaximButton();
            this.m_ButtonA200 = new MaximStyle.MaximButton();
            this.m_ButtonA201 = new MaximStyle.MaximButton();
            this.buttonA1 = new MaximStyle.MaximButton();
            this.buttonA001 = new MaximStyle.MaximButton();
            this.m_ButtonA3 = new MaximStyle.MaximButton();
            this.buttonA4 = new MaximStyle.MaximButton();
            this.m_TextBoxA1 = new TelneVo.Library.GUI.ByteComboBox();
            this.m_TextBoxA201 = new System.Windows.Forms.TextBox();
            this.m_TextBoxA200 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelTxRx = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.labelTxName = new System.Windows.Forms.Label();
            this.labelRxName = new System.Windows.Forms.Label();
            this.m_TextBoxTxData = new System.Windows.Forms.TextBox();
            this.m_TextBoxRxData = new System.Windows.Forms.TextBox();
            this.m_TransferHistoryBox = new TelneVo.Extensions.CMODAdvUI.TransferHistoryBox();
            this.tableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelCmds.SuspendLayout();
            this.tableLayoutPanelTxRx.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 60000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // tableLayoutPanelRoot
            // 
            this.tableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelRoot.ColumnCount = 1;
            this.tableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelCmds, 0, 1);
            this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanelTxRx, 0, 0);
            this.tableLayoutPanelRoot.Controls.Add(this.m_TransferHistoryBox, 0, 2);
            this.tableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelRoot.Name = "tableLayoutPanelRoot";
            this.tableLayoutPanelRoot.RowCount = 3;
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRoot.Size = new System.Drawing.Size(600, 400);
            this.tableLayoutPanelRoot.TabIndex = 1;
            // 
            // m_TableLayoutPanelCmds
            // 
            this.m_TableLayoutPanelCmds.AutoSize = true;
            this.m_TableLayoutPanelCmds.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelCmds.ColumnCount = 6;
            this.m_TableLayoutPanelCmds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.m_TableLayoutPanelCmds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelCmds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.m_TableLayoutPanelCmds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.m_TableLayoutPanelCmds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelCmds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.m_TableLayoutPanelCmds.Controls.Add(this.buttonA000, 0, 0);
            this.m_TableLayoutPanelCmds.Controls.Add(this.m_ButtonA200, 3, 1);
            this.m_TableLayoutPanelCmds.Controls.Add(this.m_ButtonA201, 3, 2);
            this.m_TableLayoutPanelCmds.Controls.Add(this.buttonA1, 0, 1);
            this.m_TableLayoutPanelCmds.Controls.Add(this.buttonA001, 3, 0);
            this.m_TableLayoutPanelCmds.Controls.Add(this.m_ButtonA3, 0, 2);
            this.m_TableLayoutPanelCmds.Controls.Add(this.buttonA4, 0, 3);
            this.m_TableLayoutPanelCmds.Controls.Add(this.m_TextBoxA1, 1, 1);
            this.m_TableLayoutPanelCmds.Controls.Add(this.m_TextBoxA201, 4, 2);
            this.m_TableLayoutPanelCmds.Controls.Add(this.m_TextBoxA200, 4, 1);
            this.m_TableLayoutPanelCmds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelCmds.Location = new System.Drawing.Point(3, 38);
            this.m_TableLayoutPanelCmds.Name = "m_TableLayoutPanelCmds";
            this.m_TableLayoutPanelCmds.RowCount = 5;
            this.m_TableLayoutPanelCmds.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelCmds.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelCmds.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelCmds.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelCmds.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelCmds.Size = new System.Drawing.Size(594, 124);
            this.m_TableLayoutPanelCmds.TabIndex = 1;
            // 
            // buttonA000
            // 
            this.buttonA000.AutoSize = true;
            this.buttonA000.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonA000.Location = new System.Drawing.Point(3, 3);
            this.buttonA000.Name = "buttonA000";
            this.buttonA000.Size = new System.Drawing.Size(172, 25);
            this.buttonA000.TabIndex = 0;
            this.buttonA000.Text = "A0 00 Start";
            this.buttonA000.UseVisualStyleBackColor = true;
            this.buttonA000.Click += new System.EventHandler(this.buttonA000_Click);
            // 
            // m_ButtonA200
            // 
            this.m_ButtonA200.AutoSize = true;
            this.m_ButtonA200.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonA200.Location = new System.Drawing.Point(299, 34);
            this.m_ButtonA200.Name = "m_ButtonA200";
            this.m_ButtonA200.Size = new System.Drawing.Size(172, 25);
            this.m_ButtonA200.TabIndex = 0;
            this.m_ButtonA200.Text = "A2 00 Read 8-bit + NAK";
            this.m_ButtonA200.UseVisualStyleBackColor = true;
            this.m_ButtonA200.Click += new System.EventHandler(this.ButtonA200_Click);
            // 
            // m_ButtonA201
            // 
            this.m_ButtonA201.AutoSize = true;
            this.m_ButtonA201.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonA201.Location = new System.Drawing.Point(299, 65);
            this.m_ButtonA201.Name = "m_ButtonA201";
            this.m_ButtonA201.Size = new System.Drawing.Size(172, 25);
            this.m_ButtonA201.TabIndex = 0;
            this.m_ButtonA201.Text = "A2 01 Read 8-bit + ACK";
            this.m_ButtonA201.UseVisualStyleBackColor = true;
            this.m_ButtonA201.Click += new System.EventHandler(this.ButtonA201_Click);
            // 
            // buttonA1
            // 
            this.buttonA1.AutoSize = true;
            this.buttonA1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonA1.Location = new System.Drawing.Point(3, 34);
            this.buttonA1.Name = "buttonA1";
            this.buttonA1.Size = new System.Drawing.Size(172, 25);
            this.buttonA1.TabIndex = 0;
            this.buttonA1.Text = "A1 Write 8-bit";
            this.buttonA1.UseVisualStyleBackColor = true;
            this.buttonA1.Click += new System.EventHandler(this.buttonA1_Click);
            // 
            // buttonA001
            // 
            this.buttonA001.AutoSize = true;
            this.buttonA001.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonA001.Location = new System.Drawing.Point(299, 3);
            this.buttonA001.Name = "buttonA001";
            this.buttonA001.Size = new System.Drawing.Size(172, 25);
            this.buttonA001.TabIndex = 0;
            this.buttonA001.Text = "A0 01 Repeated Start";
            this.buttonA001.UseVisualStyleBackColor = true;
            this.buttonA001.Click += new System.EventHandler(this.buttonA001_Click);
            // 
            // m_ButtonA3
            // 
            this.m_ButtonA3.AutoSize = true;
            this.m_ButtonA3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonA3.Location = new System.Drawing.Point(3, 65);
            this.m_ButtonA3.Name = "m_ButtonA3";
            this.m_ButtonA3.Size = new System.Drawing.Size(172, 25);
            this.m_ButtonA3.TabIndex = 0;
            this.m_ButtonA3.Text = "A3 Stop";
            this.m_ButtonA3.UseVisualStyleBackColor = true;
            this.m_ButtonA3.Click += new System.EventHandler(this.ButtonA3_Click);
            // 
            // buttonA4
            // 
            this.buttonA4.AutoSize = true;
            this.buttonA4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonA4.Location = new System.Drawing.Point(3, 96);
            this.buttonA4.Name = "buttonA4";
            this.buttonA4.Size = new System.Drawing.Size(172, 25);
            this.buttonA4.TabIndex = 0;
            this.buttonA4.Text = "A4 Pulse 9 Clocks";
            this.buttonA4.UseVisualStyleBackColor = true;
            this.buttonA4.Click += new System.EventHandler(this.ButtonA4_Click);
            // 
            // m_TextBoxA1
            // 
            this.m_TextBoxA1.BackColor = System.Drawing.SystemColors.Window;
            this.m_TextBoxA1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxA1.FormattingEnabled = true;
            this.m_TextBoxA1.Location = new System.Drawing.Point(181, 36);
            this.m_TextBoxA1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.m_TextBoxA1.Name = "m_TextBoxA1";
            this.m_TextBoxA1.ReadOnlyTextField = false;
            this.m_TextBoxA1.SelectedNumber = 0;
            this.m_TextBoxA1.Size = new System.Drawing.Size(112, 23);
            this.m_TextBoxA1.TabIndex = 1;
            this.m_TextBoxA1.Text = "0x00";
            this.m_TextBoxA1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxA1.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_TextBoxA201
            // 
            this.m_TextBoxA201.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxA201.Location = new System.Drawing.Point(478, 67);
            this.m_TextBoxA201.Margin = new System.Windows.Forms.Padding(4, 5, 1, 0);
            this.m_TextBoxA201.Name = "m_TextBoxA201";
            this.m_TextBoxA201.ReadOnly = true;
            this.m_TextBoxA201.Size = new System.Drawing.Size(113, 21);
            this.m_TextBoxA201.TabIndex = 0;
            this.m_TextBoxA201.TabStop = false;
            // 
            // m_TextBoxA200
            // 
            this.m_TextBoxA200.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxA200.Location = new System.Drawing.Point(478, 36);
            this.m_TextBoxA200.Margin = new System.Windows.Forms.Padding(4, 5, 1, 0);
            this.m_TextBoxA200.Name = "m_TextBoxA200";
            this.m_TextBoxA200.ReadOnly = true;
            this.m_TextBoxA200.Size = new System.Drawing.Size(113, 21);
            this.m_TextBoxA200.TabIndex = 0;
            this.m_TextBoxA200.TabStop = false;
            // 
            // tableLayoutPanelTxRx
            // 
            this.tableLayoutPanelTxRx.AutoSize = true;
            this.tableLayoutPanelTxRx.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelTxRx.ColumnCount = 4;
            this.tableLayoutPanelTxRx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTxRx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTxRx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTxRx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTxRx.Controls.Add(this.labelTxName, 0, 0);
            this.tableLayoutPanelTxRx.Controls.Add(this.labelRxName, 2, 0);
            this.tableLayoutPanelTxRx.Controls.Add(this.m_TextBoxTxData, 1, 0);
            this.tableLayoutPanelTxRx.Controls.Add(this.m_TextBoxRxData, 3, 0);
            this.tableLayoutPanelTxRx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTxRx.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelTxRx.Name = "tableLayoutPanelTxRx";
            this.tableLayoutPanelTxRx.RowCount = 1;
            this.tableLayoutPanelTxRx.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTxRx.Size = new System.Drawing.Size(594, 29);
            this.tableLayoutPanelTxRx.TabIndex = 2;
            // 
            // labelTxName
            // 
            this.labelTxName.AutoSize = true;
            this.labelTxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTxName.Location = new System.Drawing.Point(3, 0);
            this.labelTxName.Name = "labelTxName";
            this.labelTxName.Size = new System.Drawing.Size(19, 29);
            this.labelTxName.TabIndex = 0;
            this.labelTxName.Text = "Tx";
            this.labelTxName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRxName
            // 
            this.labelRxName.AutoSize = true;
            this.labelRxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRxName.Location = new System.Drawing.Point(299, 0);
            this.labelRxName.Name = "labelRxName";
            this.labelRxName.Size = new System.Drawing.Size(21, 29);
            this.labelRxName.TabIndex = 1;
            this.labelRxName.Text = "Rx";
            this.labelRxName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_TextBoxTxData
            // 
            this.m_TextBoxTxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxTxData.Location = new System.Drawing.Point(28, 4);
            this.m_TextBoxTxData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_TextBoxTxData.Name = "m_TextBoxTxData";
            this.m_TextBoxTxData.ReadOnly = true;
            this.m_TextBoxTxData.Size = new System.Drawing.Size(265, 21);
            this.m_TextBoxTxData.TabIndex = 0;
            // 
            // m_TextBoxRxData
            // 
            this.m_TextBoxRxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxRxData.Location = new System.Drawing.Point(326, 4);
            this.m_TextBoxRxData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_TextBoxRxData.Name = "m_TextBoxRxData";
            this.m_TextBoxRxData.ReadOnly = true;
            this.m_TextBoxRxData.Size = new System.Drawing.Size(265, 21);
            this.m_TextBoxRxData.TabIndex = 0;
            // 
            // m_TransferHistoryBox
            // 
            this.m_TransferHistoryBox.AddrColumnText = "Addr";
            this.m_TransferHistoryBox.AddrColumnVisible = false;
            this.m_TransferHistoryBox.AutoSize = true;
            this.m_TransferHistoryBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TransferHistoryBox.Location = new System.Drawing.Point(3, 168);
            this.m_TransferHistoryBox.Name = "m_TransferHistoryBox";
            this.m_TransferHistoryBox.RxColumnText = "Rx";
            this.m_TransferHistoryBox.Size = new System.Drawing.Size(594, 229);
            this.m_TransferHistoryBox.TabIndex = 3;
            this.m_TransferHistoryBox.TxColumnText = "Tx";
            // 
            // TWLowLevelCmdBox
            // 
            this.Controls.Add(this.tableLayoutPanelRoot);
            this.Name = "TWLowLevelCmdBox";
            this.Size = new System.Drawing.Size(600, 400);
            this.tableLayoutPanelRoot.ResumeLayout(false);
            this.tableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelCmds.ResumeLayout(false);
            this.m_TableLayoutPanelCmds.PerformLayout();
            this.tableLayoutPanelTxRx.ResumeLayout(false);
            this.tableLayoutPanelTxRx.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
