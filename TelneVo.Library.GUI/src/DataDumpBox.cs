/*
 * Shows a byte array as a read-only hex dump next to its ASCII rendering, in two text boxes under
 * an optional title. DumpBytes splits the bytes into lines and builds an address prefix from the
 * start address, AddressMode and AddressWidth. It fills both boxes through MakeHexLine and
 * MakeAsciiLine, one line each per chunk, so line n in one box matches line n in the other. It
 * then records the start address and a copy of the bytes. AddressMode and AddressWidth are read
 * only inside DumpBytes, so changing them leaves text that is already shown as it was.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelneVo.Resources;

namespace TelneVo.Library.GUI
{
    public class DataDumpBox : UserControl
    {
        /// <summary>
        /// Values are used as right-shift counts that turn a byte offset into an address step. For
        /// Word, byte offset 0x20 is shown as address + 0x10.
        /// </summary>
        public enum AddressModeType
        {
            /// <summary>
            /// DumpBytes still formats an address for this mode but discards it and writes no
            /// prefix.
            /// </summary>
            NoAddress = -1, // lines without an address
            /// <summary>
            /// Offset and Byte share the value 0, so both show the start address plus the raw byte
            /// index.
            /// </summary>
            Offset = 0, // the byte offset added to the start address
            Byte = 0,   // << 0
            Word = 1,   // << 1
            DWord = 2,  // << 2
            QWord = 3   // << 3
        }

        /// <summary>
        /// Passed unchanged to SyntaxTool.HexStringPrefixed0x as the width of every address prefix.
        /// </summary>
        int m_AddressWidth = 16;
        public int AddressWidth
        {
            get { return m_AddressWidth; }
            set { m_AddressWidth = value; }
        }
        AddressModeType m_AddressMode;
        public AddressModeType AddressMode
        {
            get { return m_AddressMode; }
            set { m_AddressMode = value; }
        }
        /// <summary>
        /// Set by DumpBytes together with m_DataBuffer. Before the first dump they are 0 and null.
        /// </summary>
        int m_DataAddress;
        public int DataAddress { get { return m_DataAddress; } }

        byte[] m_DataBuffer;
        public byte[] DataBuffer { get { return m_DataBuffer; } }

        public string Title
        {
            get { return m_LabelTitle.Text; }
            set { m_LabelTitle.Text = value; }
        }

        public DataDumpBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties only the two text boxes. DataAddress and DataBuffer keep the values of the last
        /// dump.
        /// </summary>
        public void Clear()
        {
            m_TextBoxHex.Clear();
            m_TextBoxAscii.Clear();
        }
        /// <summary>
        /// Writes hex and ASCII text side by side, each line starting with the same address prefix.
        /// An empty array leaves both boxes empty.
        /// </summary>
        public void DumpBytes(int address, byte[] byteArray, int bytePerLine = 0x10)
        {
            this.Clear();

            var _sbHex = new StringBuilder();
            var _sbAscii = new StringBuilder();

            int _index = 0;
            while (_index < byteArray.Length)
            {
                // The last line may be shorter: 40 bytes at 16 per line give 16, 16 and 8.
                int _count = (byteArray.Length - _index).LimitMax(bytePerLine);

                // Address of the line's first byte. With DWord, start 0x100 and 16 bytes per line,
                // the third line starts at index 0x20, and 0x20 >> 2 = 8 gives 0x108.
                var _dataAddress = SyntaxTool.HexStringPrefixed0x(
                    address + (_index >> (int)this.AddressMode), 
                    this.AddressWidth);
                var _addressPart = (this.AddressMode == AddressModeType.NoAddress) ? "" : _dataAddress + ": ";
                
                _sbHex.Append(_addressPart);
                _sbHex.Append(MakeHexLine(byteArray, _index, _count));
                _sbHex.AppendLine();

                _sbAscii.Append(_addressPart);
                _sbAscii.Append(MakeAsciiLine(byteArray, _index, _count));
                _sbAscii.AppendLine();

                _index += _count;
            }

            m_TextBoxHex.Text = _sbHex.ToString();
            m_TextBoxAscii.Text = _sbAscii.ToString();
            m_DataAddress = address;
            // A copy is stored, so later changes to the caller's array do not change DataBuffer.
            m_DataBuffer = byteArray.Clone() as byte[];
        }
        /// <summary>
        /// Same dump with addresses counted from 0.
        /// </summary>
        public void DumpBytes(byte[] byteArray, int bytePerLine = 0x10)
        {
            DumpBytes(0, byteArray, bytePerLine);
        }
        string MakeHexLine(byte[] byteArray, int index, int count)
        {
            // Clamped again so a count past the end of the array cannot over-read.
            int _count = count.LimitMax(byteArray.Length - index);
            return byteArray.Skip(index).Take(_count).Select(_byte => ((int)_byte).HexString(8)).JoinWithSpace();
        }
        string MakeAsciiLine(byte[] byteArray, int index, int count)
        {
            int _count = count.LimitMax(byteArray.Length - index);
            // Bytes outside 0x20..0x7F become spaces, so each byte keeps one column.
            return new string(byteArray.Skip(index).Take(_count).Select(_byte => (_byte >= 0x20 && _byte <= 0x7F) ? Convert.ToChar(_byte) : ' ').ToArray());
        }

        /// <summary>
        /// Runs on Load, so the monospace font is set before the control is first shown and the hex
        /// and ASCII columns line up character by character.
        /// </summary>
        private void DataDumpBox_Load(object sender, EventArgs e)
        {
            m_TextBoxHex.SetPrivateMonospaceFont(1.0f);
            m_TextBoxAscii.SetPrivateMonospaceFont(1.0f);
        }
        private void LabelTitle_TextChanged(object sender, EventArgs e)
        {
            // Hidden when the text is not meaningful. The label's row is auto-sized, so the dump
            // boxes then fill the control.
            m_LabelTitle.Visible = m_LabelTitle.Text.IsMeaningful();
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base UserControl
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.Label m_LabelTitle;
        private TableLayoutPanel m_TableLayoutPanelInner;
        private System.Windows.Forms.TextBox m_TextBoxHex;
        private System.Windows.Forms.TextBox m_TextBoxAscii;

        /// <summary>
        /// The handler is attached after the label text is set to "$TITLE", so the label stays
        /// visible with that text until Title is assigned. The inner table gives the hex box 66
        /// percent of the width and the ASCII box 34 percent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_LabelTitle = new System.Windows.Forms.Label();
            this.m_TableLayoutPanelInner = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TextBoxHex = new System.Windows.Forms.TextBox();
            this.m_TextBoxAscii = new System.Windows.Forms.TextBox();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelTitle, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelInner, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(600, 400);
            this.m_TableLayoutPanelRoot.TabIndex = 4;
            // 
            // m_LabelTitle
            // 
            this.m_LabelTitle.AutoSize = true;
            this.m_LabelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTitle.Location = new System.Drawing.Point(3, 0);
            this.m_LabelTitle.Name = "m_LabelTitle";
            this.m_LabelTitle.Size = new System.Drawing.Size(594, 13);
            this.m_LabelTitle.TabIndex = 0;
            this.m_LabelTitle.Text = "$TITLE";
            this.m_LabelTitle.TextChanged += new System.EventHandler(this.LabelTitle_TextChanged);
            // 
            // m_TableLayoutPanelInner
            // 
            this.m_TableLayoutPanelInner.AutoSize = true;
            this.m_TableLayoutPanelInner.ColumnCount = 2;
            this.m_TableLayoutPanelInner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66F));
            this.m_TableLayoutPanelInner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.m_TableLayoutPanelInner.Controls.Add(this.m_TextBoxHex, 0, 0);
            this.m_TableLayoutPanelInner.Controls.Add(this.m_TextBoxAscii, 1, 0);
            this.m_TableLayoutPanelInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelInner.Location = new System.Drawing.Point(0, 13);
            this.m_TableLayoutPanelInner.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelInner.Name = "m_TableLayoutPanelInner";
            this.m_TableLayoutPanelInner.RowCount = 1;
            this.m_TableLayoutPanelInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelInner.Size = new System.Drawing.Size(600, 387);
            this.m_TableLayoutPanelInner.TabIndex = 0;
            // 
            // m_TextBoxHex
            // 
            this.m_TextBoxHex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_TextBoxHex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHex.Location = new System.Drawing.Point(3, 3);
            this.m_TextBoxHex.Multiline = true;
            this.m_TextBoxHex.Name = "m_TextBoxHex";
            this.m_TextBoxHex.ReadOnly = true;
            this.m_TextBoxHex.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_TextBoxHex.Size = new System.Drawing.Size(390, 381);
            this.m_TextBoxHex.TabIndex = 0;
            this.m_TextBoxHex.TabStop = false;
            // 
            // m_TextBoxAscii
            // 
            this.m_TextBoxAscii.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_TextBoxAscii.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxAscii.Location = new System.Drawing.Point(399, 3);
            this.m_TextBoxAscii.Multiline = true;
            this.m_TextBoxAscii.Name = "m_TextBoxAscii";
            this.m_TextBoxAscii.ReadOnly = true;
            this.m_TextBoxAscii.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_TextBoxAscii.Size = new System.Drawing.Size(198, 381);
            this.m_TextBoxAscii.TabIndex = 0;
            this.m_TextBoxAscii.TabStop = false;
            // 
            // DataDumpBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.DoubleBuffered = true;
            this.Name = "DataDumpBox";
            this.Size = new System.Drawing.Size(600, 400);
            this.Load += new System.EventHandler(this.DataDumpBox_Load);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelInner.ResumeLayout(false);
            this.m_TableLayoutPanelInner.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
