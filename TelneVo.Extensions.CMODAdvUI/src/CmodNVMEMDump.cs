/*
 * A user control that reads one page of the connected module's non-volatile memory, shows it in a
 * hex dump box, lets the user page through it and saves the shown bytes to a binary file. The
 * address box holds a start address counted in words, and the page size comes from the live
 * connection. All four move buttons change that address and then click Dump, so every read goes
 * through ButtonDump_Click. Typed addresses are snapped down to a page boundary, and Snapshot
 * writes whatever buffer the dump box currently holds rather than reading memory again.
 */
using System;
using System.Windows.Forms;
using System.IO;

using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;

namespace TelneVo.Extensions.CMODAdvUI
{
    internal partial class CmodNVMEMDump : ExtUserControlBase
    {
        #region Private properties
        private int BytesPerWord
        {
            get
            {
                if (!AppData.IsCmodConnected)
                {
                    // Default value for the case where no hardware is connected.
                    return 1;
                }
                return AppData.CmodComm.NVMEMWordByteLength;
            }
        }

        private int WordsPerPage
        {
            get
            {
                if (!AppData.IsCmodConnected)
                {
                    // Default value for the case where no hardware is connected.
                    return 128;
                }
                return AppData.CmodComm.NVMEMPageWordLength;
            }
        }
        
        private int StartAddrToDump
        {
            get
            {
                return m_TextBoxAddr.Number;
            }
        }
        
        private int EndAddrToDump
        {
            get
            {
                return StartAddrToDump + NumOfWordsToDump - 1;
            }
        }
        
        private int NumOfWordsToDump
        {
            get
            {
                return WordsPerPage;
            }
        }
        
        /// <summary>
        /// Converts the page length in words into the byte count that NVMEMRead needs; for example,
        /// 128 words of 2 bytes each gives 256 bytes.
        /// </summary>
        private int NumOfBytesToDump
        {
            get
            {
                return NumOfWordsToDump * BytesPerWord;
            }
        }
        #endregion

        #region Constructors/destructor
        public CmodNVMEMDump()
        {
            InitializeComponent();
            // This start address is a multiple of 128, so it already sits on a page boundary when
            // the page size is the disconnected default.
            m_TextBoxAddr.Number = 0xC000;
        }
        #endregion

        #region Private methods
        private void HandleMoveButtonClick(int distance)
        {
            string title = "Dump Flash Memory";
            if (!AppData.IsCmodConnected)
            {
                ErrMsgBox.NotConnException.Show(this.FindForm(), title);
                return;
            }
            // The distance is a signed word count, so it can go below zero before the mask is
            // applied.
            int addr = StartAddrToDump + distance;
            // Wraps the address by masking, which relies on the total length being a power of two.
            // With 0x10000 words, moving left 128 from 0 gives -128 & 0xFFFF = 0xFF80, the last
            // page.
            addr &= AppData.CmodComm.NVMEMTotalWordLength - 1;
            m_TextBoxAddr.Number = addr;
            // Triggers the normal dump path, so the connection check and error handling in
            // ButtonDump_Click also apply after a move.
            m_ButtonDump.PerformClick();
        }
        #endregion

        #region Event handlers
        private void ButtonDump_Click(object sender, EventArgs e)
        {
            string title = "Dump Flash Memory";
            try
            {
                if (!AppData.IsCmodConnected)
                {
                    throw Exceptions.CMODNotConnException;
                }
                byte[] bytes;
                // The start is a word address while the length is in bytes, taken from the current
                // page size.
                AppData.CmodComm.NVMEMRead(StartAddrToDump, NumOfBytesToDump, out bytes);
                // Lays the bytes out 16 per row, labelled from the start address.
                m_DataDumpBox.DumpBytes(StartAddrToDump, bytes, 16);
            }
            catch (Exception err)
            {
                // On any failure, including no connection, the box is cleared so it does not keep
                // showing the previous page.
                m_DataDumpBox.Clear();
                ErrMsgBox.Show(this.FindForm(), err, title);
            }
        }

        private void ButtonAddrLeft_Click(object sender, EventArgs e)
        {
            HandleMoveButtonClick(-WordsPerPage);
        }

        private void ButtonAddrRight_Click(object sender, EventArgs e)
        {
            HandleMoveButtonClick(WordsPerPage);
        }

        private void ButtonAddrLargeLeft_Click(object sender, EventArgs e)
        {
            HandleMoveButtonClick(-WordsPerPage * 16);
        }

        private void ButtonAddrLargeRight_Click(object sender, EventArgs e)
        {
            HandleMoveButtonClick(WordsPerPage * 16);
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            string title = "Dump Flash Memory";
            try
            {
                // Saves the dump box's own buffer and address, so the file matches the view even
                // if the address box has changed since the last dump.
                int length = m_DataDumpBox.DataBuffer.Length;
                int addr = m_DataDumpBox.DataAddress;
                int end_addr = addr + length - 1;
                if (length <= 0)
                {
                    throw Exceptions.New<ArgumentException>("Buffer to save is empty.");
                }
                // For a buffer at 0xC000 with a length of 128, this gives "C000-C07F", which
                // becomes CmodNVMEM_C000-C07F.bin.
                string addrStr = MyString.Format("{0:X4}-{1:X4}", addr, end_addr);
                var saveDlg = new SaveFileDialog();
                {
                    saveDlg.Filter = "Binary File|*.bin";
                    saveDlg.Title = title;
                    saveDlg.RestoreDirectory = true;
                    saveDlg.OverwritePrompt = true;
                    saveDlg.FileName = MyString.Format("CmodNVMEM_{0}.bin", addrStr);
                }
                // Cancelling the dialog returns quietly, with no file written and no message
                // shown.
                if (saveDlg.ShowDialog() != DialogResult.OK)
                {
                    // Cancelled.
                    return;
                }
                File.WriteAllBytes(saveDlg.FileName, m_DataDumpBox.DataBuffer);
                string msg0 = "Flash memory dump is successfully done.";
                string msg1 = MyString.Format("Total {0} words (0x{1:X4}-0x{2:X4}) are saved to\r\n", length, addr, end_addr);
                msg1 += MyString.New(saveDlg.FileName.EncloseDoubleQutoes(), ".");   // show the path with double qutoes and a period
                InfoMsgBox.Show(this.FindForm(), msg0, title, msg1, TelneVoFontType.InformationMessage);
            }
            catch (Exception err)
            {
                ErrMsgBox.Show(this.FindForm(), err, title);
            }
        }

        private void TextBoxAddr_NumberChanged(object sender, EventArgs e)
        {
            // Don't specify an address not aligned with WordsPerPage by typing it in.
            m_TextBoxAddr.Number = m_TextBoxAddr.Number.DivRoundDown(WordsPerPage) * WordsPerPage;
        }

        private void TextBoxAddr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)    // If Enter key is pressed
            {
                // Enter works the same as pressing the Dump button.
                m_ButtonDump.PerformClick();
            }
        }
        #endregion
    }
}
