/*
 * A user control that erases non-volatile memory on a connected CMOD, one page at a time. The user
 * enters a start address, which is snapped down to a page boundary. With the multi-page checkbox
 * ticked, the user also enters a page count, and read-only boxes show the resulting length in
 * words and bytes. Clicking Erase checks the connection and asks for confirmation. It then runs
 * OnEraseWorkerDo through a ProgressBoxWorker, which erases each page in turn and reports
 * progress. Page and word sizes come from the CMOD when it is connected and fall back to defaults
 * otherwise, so the length boxes are recomputed on connect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MaximStyle;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;

namespace TelneVo.Extensions.CMODAdvUI
{
    internal partial class CmodNVMEMErase : ExtUserControlBase
    {
        #region Members
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelInner0;
        private MaximButton m_ButtonErase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label m_LabelLen;
        private System.Windows.Forms.Label m_LabelBytes;
        private System.Windows.Forms.Label m_LabelWords;
        private TelneVo.Library.GUI.ByteTextBox m_TextBoxAddr;
        private IntegerTextBox m_TextBoxWords;
        private IntegerTextBox m_TextBoxBytes;
        private MaximCheckBox m_CheckBoxMultiPageOp;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private IntegerTextBox m_TextBoxPages;
        private System.Windows.Forms.Label m_LabelPages;
        #endregion Members
        #region Properties
        /// <summary>
        /// Bytes in one memory word; falls back to 1 when no CMOD is connected.
        /// </summary>
        int BytesPerWord
        {
            get { return !AppData.IsCmodConnected ? 1 : AppData.CmodComm.NVMEMWordByteLength; }
        }
        /// <summary>
        /// Words in one erase page; falls back to 128 when disconnected, so address snapping and
        /// length display still work before a connection exists.
        /// </summary>
        int WordsPerPage
        {
            get { return !AppData.IsCmodConnected ? 128 : AppData.CmodComm.NVMEMPageWordLength; }
        }
        bool SinglePageOperation
        {
            get { return !m_CheckBoxMultiPageOp.Checked; }
        }
        int StartAddrToErase
        {
            get { return m_TextBoxAddr.Number; }
        }
        /// <summary>
        /// Inclusive last word address of the range. For example, start 0xC000 with 2 pages of 128
        /// words gives 0xC000 + 256 - 1 = 0xC0FF.
        /// </summary>
        int EndAddrToErase
        {
            get { return StartAddrToErase + (NumOfPagesToErase * WordsPerPage) - 1; }
        }
        /// <summary>
        /// In single-page mode the page box is ignored and the count is always 1.
        /// </summary>
        int NumOfPagesToErase
        {
            get { return !SinglePageOperation ? m_TextBoxPages.Number : 1; }
        }
        #endregion Properties

        public CmodNVMEMErase()
        {
            InitializeComponent();

            m_TextBoxAddr.Number = 0xC000;
            m_TextBoxPages.Number = 1;
            
            // Applies the initial checkbox state so label colors, box visibility and the length
            // boxes match the defaults before first display.
            HandleCheckBoxMultiPageOpCheckedChanged();
        }
        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();

            // Handler for the NumberChanged() event calls methods that access CMOD.
            // To prevent access violation errors, call the handler directly here
            // after CMOD is connected. 
            HandleTextBoxPagesNumberChanged();
        }
        void HandleTextBoxPagesNumberChanged()
        {
            // Each assignment is wrapped in its box's NumberChangedEventLock, released when the
            // using block ends. Example: 3 pages of 128 words at 2 bytes per word shows 384 words
            // and 768 bytes.
            using (DisposableFlag e = m_TextBoxWords.NumberChangedEventLock)
            {
                m_TextBoxWords.Number = NumOfPagesToErase * WordsPerPage;
            }

            using (DisposableFlag e = m_TextBoxBytes.NumberChangedEventLock)
            {
                m_TextBoxBytes.Number = NumOfPagesToErase * WordsPerPage * BytesPerWord;
            }
        }
        private void HandleCheckBoxMultiPageOpCheckedChanged()
        {
            HandleTextBoxPagesNumberChanged();

            m_TableLayoutPanelInner0.SuspendLayout();

            // In single-page mode the labels are painted in the background color, so they stay in
            // the layout but are unreadable; the text boxes are hidden through Visible instead.
            Color color1 = SinglePageOperation ? this.BackColor : this.ForeColor;
            bool visible = SinglePageOperation ? false : true;

            m_LabelLen.ForeColor = color1;
            m_LabelPages.ForeColor = color1;
            m_LabelBytes.ForeColor = color1;
            m_LabelWords.ForeColor = color1;
            m_TextBoxPages.Visible = visible;
            m_TextBoxWords.Visible = visible;
            m_TextBoxBytes.Visible = visible;

            m_TableLayoutPanelInner0.ResumeLayout();
        }
        private void OnEraseWorkerDo(object sender, EventArgs e)
        {
            if (!AppData.IsCmodConnected)
            {
                return;
            }

            ProgressBoxWorker worker = sender as ProgressBoxWorker;

            // Converts word addresses to page indices. With 128 words per page, 0xC000 (49152)
            // gives 384 and 0xC0FF gives 385, so the loop erases pages 384 and 385 at word
            // addresses page * 128.
            int startPageAddrInWords = StartAddrToErase / WordsPerPage;
            int endPageAddrInWords = EndAddrToErase / WordsPerPage;
            int nPgToErase = NumOfPagesToErase;

            for (int pgAddr = startPageAddrInWords; pgAddr <= endPageAddrInWords; ++pgAddr)
            {
                // Cancellation is checked before each page; returning here skips CompleteProgress.
                if (worker.CancellationPending)
                {
                    return;
                }

                // Show progress.
                int percentDone = (pgAddr - startPageAddrInWords) * 100 / nPgToErase;
                string message = MyString.Format("Erasing flash memory ... address 0x{0:X4}", pgAddr * WordsPerPage);
                // Progress is reported before each erase, so the first update shows 0 and 100 is
                // reached only through CompleteProgress.
                worker.UpdateProgress(percentDone, message);
                AppData.CmodComm.NVMEMErase(pgAddr * WordsPerPage);
            }

            worker.CompleteProgress("Erasing flash memory ... done");
        }
        private bool ConfirmErase(string caption)
        {
            string msg;
            // A count of zero or less never reaches here, because the click handler returns first.
            if (NumOfPagesToErase < 2)
            {
                msg = MyString.Format("A page at 0x{0:X4} will be erased.", StartAddrToErase);
            }
            else
            {
                msg = MyString.Format("Total {0} pages (0x{1:X4}-0x{2:X4}) will be erased.",
                    NumOfPagesToErase, StartAddrToErase, EndAddrToErase);
            }
            msg += "\r\n\r\nAre you sure you want to erase?";
            return YesNoMsgBox.Show(FindForm(), msg, caption);
        }
        private void TextBoxPages_NumberChanged(object sender, EventArgs e)
        {
            HandleTextBoxPagesNumberChanged();
        }
        private void ButtonErase_Click(object sender, EventArgs e)
        {
            string caption = "Erase Flash Memory";
            // QoS is switched on before any check and reset in finally, so it is cleared after an
            // early return or an exception too.
            AppData.CmodComm.QoS = true;

            try
            {
                if (!AppData.IsCmodConnected)
                {
                    // The throw lands in the catch below, which shows the shared error box.
                    throw Exceptions.CMODNotConnException;
                }
                else if (NumOfPagesToErase <= 0)
                {
                    return;
                }

                if (!ConfirmErase(caption))
                {
                    return;
                }

                // Start erase operation.
                ProgressBoxWorker worker = new ProgressBoxWorker(this.FindForm());
                worker.DoWork += OnEraseWorkerDo;
                worker.Caption = caption;
                worker.Cancellable = true;
                worker.SetProgressBarBlockStyle(0, 100, 1);
                worker.RunWorkerSync();
                // An error raised inside OnEraseWorkerDo is rethrown here so it reaches the same
                // error box.
                if (worker.Error != null)
                {
                    throw worker.Error;
                }
                // The completion notice is shown only for multi-page erases that were not
                // cancelled.
                if (NumOfPagesToErase >= 2 && !worker.CancellationPending)
                {
                    // Erasing for 2 or more pages may block the user for some seconds.
                    // So notify that erasing is done.
                    string msg = "Flash memory erase is successfully done.";
                    string msg1 = MyString.Format("Total {0} pages (0x{1:X4}-0x{2:X4}) are erased.",
                        NumOfPagesToErase, StartAddrToErase, EndAddrToErase);
                    InfoMsgBox.Show(FindForm(), msg, caption, msg1);
                }
            }
            catch (Exception ex)
            {
                ErrMsgBox.Show(this.FindForm(), ex, caption);
            }
            finally
            {
                AppData.CmodComm.QoS = false;
            }
        }
        private void CheckBoxMultiPageOp_CheckedChanged(object sender, EventArgs e)
        {
            HandleCheckBoxMultiPageOpCheckedChanged();
        }
        private void TextBoxAddr_NumberChanged(object sender, EventArgs e)
        {
            // Rounds the entered address down to a page boundary, for example 0xC05A with 128
            // words per page becomes 0xC000.
            m_TextBoxAddr.Number = m_TextBoxAddr.Number.DivRoundDown(WordsPerPage) * WordsPerPage;
        }
    }
}
