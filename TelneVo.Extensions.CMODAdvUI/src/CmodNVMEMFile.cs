/*
 * Copies the connected module's non-volatile memory to and from a binary file, one page-sized
 * chunk at a time. The Load and Save click handlers check the connection and input and let the
 * user pick a file. Each then runs a ProgressBoxWorker whose DoWork handler, OnLoadWorkerDo or
 * OnSaveWorkerDo, loops over the address range. Data passes between a click handler and its worker
 * only through BufferFromFile and BufferToFile, so each handler clears its buffer first and reads
 * it only after the worker has finished. The address box sets the start address in both
 * directions, while the word box sets only the dump length and keeps the read-only byte box in
 * step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;
using TelneVo.Resources;

using MaximStyle;

namespace TelneVo.Extensions.CMODAdvUI
{
    /// <summary>
    /// Panel that programs the module's flash from a binary file or dumps an address range of it to
    /// one. Addresses and lengths count memory words, not bytes.
    /// </summary>
    internal class CmodNVMEMFile : ExtUserControlBase
    {
        /// <summary>
        /// Container that the tooltip is created with. Dispose releases it.
        /// </summary>
        private IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelInner0;
        private MaximButton m_ButtonLoad;
        private Label label2;
        private Label m_LabelLen;
        private Label m_LabelBytes;
        private Label m_LabelWords;
        private ByteTextBox m_TextBoxAddr;
        private IntegerTextBox m_TextBoxWords;
        private IntegerTextBox m_TextBoxBytes;
        private MaximButton m_ButtonSave;
        private ToolTip m_ToolTip;

        /// <summary>
        /// Read again on each access, so it follows whether a module is connected at that moment,
        /// not at construction.
        /// </summary>
        private int BytesPerWord
        {
            get
            {
                // With no module connected, a word is taken as one byte, so the byte count shown
                // equals the word count.
                return AppData.IsCmodConnected == false ? 1 : AppData.CmodComm.NVMEMWordByteLength;
            }
        }

        private int WordsPerPage
        {
            get
            {
                // Largest number of words moved in one transfer. With no module connected it is
                // 128.
                return AppData.IsCmodConnected == false ? 128 : AppData.CmodComm.NVMEMPageWordLength;
            }
        }

        #region Saving File Region

        /// <summary>
        /// Filled by OnSaveWorkerDo and written to disk by ButtonSave_Click. It stays null until a
        /// dump has read every page.
        /// </summary>
        private byte[] BufferToFile { get; set; }

        private int StartAddrToFile
        {
            get
            {
                return m_TextBoxAddr.Number;
            }
        }

        private int EndAddrToFile
        {
            get
            {
                // The end address is inclusive: start 0xC000 with 0x80 words ends at 0xC07F.
                return this.StartAddrToFile + this.NumOfWordsToFile - 1;
            }
        }

        private int NumOfWordsToFile
        {
            get
            {
                return m_TextBoxWords.Number;
            }
        }

        #endregion

        #region Loading File Region

        /// <summary>
        /// Holds the whole file read by ButtonLoad_Click. OnLoadWorkerDo slices it into one piece
        /// per page.
        /// </summary>
        private byte[] BufferFromFile { get; set; }
               
        private int StartAddrFromFile
        {
            get
            {
                // Loading writes to the same start address that the address box gives for saving.
                return this.StartAddrToFile;
            }
        }

        private int EndAddrFromFile
        {
            get
            {
                // Inclusive end: start 0xC000 with 150 words ends at 0xC095.
                return this.StartAddrFromFile + this.NumOfWordsFromFile - 1;
            }
        }

        private int NumOfWordsFromFile
        {
            get
            {
                // Rounds up. Load rejects lengths that are not whole words, so after that check
                // this divides exactly: 300 bytes with 2-byte words gives 150 words.
                return this.NumOfBytesFromFile.DivRoundUp(this.BytesPerWord);
            }
        }

        private int NumOfBytesFromFile
        {
            get
            {
                // Valid only after a file has been read. BufferFromFile is null until then.
                return this.BufferFromFile.Length;
            }
        }

        #endregion

        public CmodNVMEMFile()
        {
            this.InitializeComponent();
            
            m_TextBoxAddr.Number = 0xC000;
            m_TextBoxWords.Number = 0x80;
            // Fills the byte box once for the starting word count, using the word size at
            // construction time.
            this.HandleTextBoxWordsNumberChanged();
        }

        /// <summary>
        /// Recomputes the read-only byte box as words times BytesPerWord. For example, 0x80 words
        /// with 2-byte words gives 256. The assignment is made inside the byte box's
        /// NumberChangedEventLock scope, which the using block ends right after it.
        /// </summary>
        private void HandleTextBoxWordsNumberChanged()
        {
            using (m_TextBoxBytes.NumberChangedEventLock)
            {
                m_TextBoxBytes.Number = this.NumOfWordsToFile * this.BytesPerWord;
            }
        }

        #region Button Click Events Region

        #region Loading Methods Region

        /// <summary>
        /// Runs as the DoWork handler of the load worker. It relies on ButtonLoad_Click having
        /// filled BufferFromFile and checked its word alignment first. If no module is connected it
        /// returns without an error and without calling CompleteProgress.
        /// </summary>
        private void OnLoadWorkerDo(object sender, EventArgs e)
        {
            ProgressBoxWorker worker = sender as ProgressBoxWorker;

            if (AppData.IsCmodConnected == false)
                return;

            // i is a word offset and grows by each chunk's length. 300 words at 128 per page go as
            // chunks of 128, 128 and 44.
            for (int i = 0; i < this.NumOfWordsFromFile; )
            {
                // Pages programmed before cancelling stay written.
                if (worker.CancellationPending)
                    return;

                // Addresses count words, so adding the word offset i gives the address of the
                // chunk's first word.
                int addr = this.StartAddrFromFile + i;
                // Computed before the chunk is written, so it stays below 100 until
                // CompleteProgress.
                int percent = (i * 100) / this.NumOfWordsFromFile;
                worker.UpdateProgress(percent, "Programming flash memory ... address 0x{0:X4}", addr);

                // Caps the page size at the words still left. With 300 words, at i = 256 this
                // gives 44.
                int wordLen = (this.WordsPerPage).LimitMax(this.NumOfWordsFromFile - i);
                // The byte offset and byte count are the word values times BytesPerWord.
                AppData.CmodComm.NVMEMEraseAndWrite(addr, this.BufferFromFile.Skip(i * this.BytesPerWord).Take(wordLen * this.BytesPerWord).ToArray());
                // Advancing by the chunk actually written makes i land exactly on
                // NumOfWordsFromFile, which ends the loop.
                i += wordLen;
            }

            worker.CompleteProgress("Programming flash memory ... done");
        }

        #endregion

        #region Saving Methods Region

        /// <summary>
        /// Runs as the DoWork handler of the save worker. It reads chunks from StartAddrToFile
        /// through the inclusive EndAddrToFile and appends each returned buffer in address order.
        /// </summary>
        private void OnSaveWorkerDo(object sender, EventArgs e)
        {
            ProgressBoxWorker worker = sender as ProgressBoxWorker;

            if (AppData.IsCmodConnected == false)
                return;
            
            // Collects the bytes of every chunk read. It becomes BufferToFile only if the loop
            // runs to its end.
            List<byte> data = new List<byte>();
            for (int addr = this.StartAddrToFile;  addr <= this.EndAddrToFile; )
            {
                if (worker.CancellationPending)
                    return;

                // Progress is the share of words already read, taken before this chunk. With 300
                // words and 128 per page, the second chunk shows 128 * 100 / 300 = 42.
                int percent = ((addr - this.StartAddrToFile) * 100) / this.NumOfWordsToFile;
                worker.UpdateProgress(percent, "Reading flash memory ... address 0x{0:X4}", addr);

                // The last chunk is cut to the words left in the inclusive range.
                int wordLen = (this.WordsPerPage).LimitMax(this.EndAddrToFile - addr + 1);
                byte[] buffer;
                // The read length is given in bytes, not words.
                AppData.CmodComm.NVMEMRead(addr, wordLen * this.BytesPerWord, out buffer);            
                // Appends whatever buffer NVMEMRead returns, so the file length is the sum of
                // those buffers.
                data.AddRange(buffer);
                // Steps by words, matching the word-addressed range that the loop condition tests.
                addr += wordLen;
            }
            // Assigned only after every page has been read.
            this.BufferToFile = data.ToArray();

            worker.CompleteProgress("Reading flash memory ... done");
        }

        #endregion

        /// <summary>
        /// Checks the connection, reads the chosen file, rejects lengths that are not whole words
        /// and runs OnLoadWorkerDo. It then shows a summary, and any exception along the way is
        /// shown in the error box instead.
        /// </summary>
        private void ButtonLoad_Click(object sender, EventArgs e)
        {
            // Cleared so that data from an earlier load is never reused.
            this.BufferFromFile = null;

            const string CaptionStr = @"Program Flash Memory";

            // Set before any check so the finally block clears it on every path, including a
            // cancelled dialog or an error.
            AppData.CmodComm.QoS = true;
            try
            {
                if (AppData.IsCmodConnected == false) 
                    throw Exceptions.CMODNotConnException;

                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = CaptionStr;
                dialog.Filter = "Binary File|*.bin";
                dialog.RestoreDirectory = true;
                dialog.Multiselect = false;
                if (dialog.ShowDialog() != DialogResult.OK) 
                    return;

                // From here on NumOfBytesFromFile, NumOfWordsFromFile and EndAddrFromFile are all
                // derived from this file's length.
                this.BufferFromFile = File.ReadAllBytes(dialog.FileName);
                
                // A file that is not a whole number of words is rejected before anything is
                // written.
                if (this.NumOfBytesFromFile.IsMultipleOf(this.BytesPerWord) == false)
                    throw Exceptions.New<IOException>("Length is not aligned on boundary of {0}-byte memory word.", this.BytesPerWord);

                // A new worker is made on each click and tied to the form. The code below reads
                // its Error only after RunWorkerSync returns.
                ProgressBoxWorker progress = new ProgressBoxWorker(this.FindForm());
                progress.DoWork += this.OnLoadWorkerDo;
                progress.Caption = CaptionStr;
                progress.Cancellable = true;
                progress.SetProgressBarBlockStyle(0, 100, 1);
                progress.RunWorkerSync();

                // Exceptions from the worker come back through Error and are rethrown here so the
                // error box reports them.
                if (progress.Error != null)
                    throw progress.Error;

                string msg1 = "Flash memory program is successfully done.";

                // The word count and the inclusive range are derived from the file length, not
                // from the word box.
                string msg2 = MyString.Format("Total {0} words (0x{1:X4}-0x{2:X4}) are loaded from\r\n", this.NumOfWordsFromFile, this.StartAddrFromFile, this.EndAddrFromFile);
                msg2 += MyString.New(dialog.FileName.EncloseDoubleQutoes(), ".");

                InfoMsgBox.Show(this.FindForm(), msg1, CaptionStr, msg2, TelneVoFontType.Consolas);
            }
            catch (Exception ex)
            {
                // Catches the not-connected, alignment and worker errors alike, so a failure never
                // escapes the click handler, and finally still runs.
                ErrMsgBox.Show(this.FindForm(), ex, CaptionStr, TelneVoFontType.Consolas);
            }
            finally
            {
                // Runs on every path out of the try block, including the early return when the
                // dialog is cancelled.
                AppData.CmodComm.QoS = false;
            }
        }

        /// <summary>
        /// Checks the connection and a positive word count, asks for a target file and runs
        /// OnSaveWorkerDo. It writes BufferToFile to the file and shows a summary, and any
        /// exception is shown in the error box.
        /// </summary>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // Cleared so that an earlier dump is never written again.
            this.BufferToFile = null;

            const string CaptionStr = @"Dump Flash Memory";

            AppData.CmodComm.QoS = true;
            try
            {
                if (AppData.IsCmodConnected == false) 
                    throw Exceptions.CMODNotConnException;

                // A zero or negative length is rejected before the file dialog opens.
                if (this.NumOfWordsToFile <= 0)
                    throw Exceptions.New<ArgumentException>("Length to save is zero.");

                // Four hex digits each way. The defaults give C000-C07F.
                string addrStr = MyString.Format("{0:X4}-{1:X4}", this.StartAddrToFile, this.EndAddrToFile);

                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Binary File|*.bin";
                dialog.Title = CaptionStr;
                dialog.RestoreDirectory = true;
                dialog.OverwritePrompt = true;
                // The suggested name carries the range, for example CmodNVMEM_C000-C07F.bin.
                dialog.FileName = MyString.Format("CmodNVMEM_{0}.bin", addrStr);
                if (dialog.ShowDialog() != DialogResult.OK) 
                    return;

                ProgressBoxWorker progress = new ProgressBoxWorker(this.FindForm());
                progress.DoWork += this.OnSaveWorkerDo;
                progress.Caption = CaptionStr;
                progress.Cancellable = true;
                progress.SetProgressBarBlockStyle(0, 100, 1);
                // Runs OnSaveWorkerDo, which fills BufferToFile.
                progress.RunWorkerSync();

                if (progress.Error != null)
                    throw progress.Error;

                // Runs only after the worker returns without an error.
                File.WriteAllBytes(dialog.FileName, this.BufferToFile);

                string msg1 = "Flash memory dump is successfully done.";

                // Unlike the load summary, the count and range here come from the address and word
                // boxes.
                string msg2 = MyString.Format("Total {0} words (0x{1:X4}-0x{2:X4}) are saved to\r\n", this.NumOfWordsToFile, this.StartAddrToFile, this.EndAddrToFile);
                msg2 += MyString.New(dialog.FileName.EncloseDoubleQutoes(), ".");

                InfoMsgBox.Show(this.FindForm(), msg1, CaptionStr, msg2, TelneVoFontType.Consolas);
            }
            catch (Exception ex)
            {
                ErrMsgBox.Show(this.FindForm(), ex, CaptionStr, TelneVoFontType.Consolas);
            }
            finally
            {
                AppData.CmodComm.QoS = false;
            }
        }

        #endregion

        /// <summary>
        /// Wired to the word box in InitializeComponent, so every change in the word count updates
        /// the byte box.
        /// </summary>
        private void TextBoxWords_NumberChanged(object sender, EventArgs e)
        {
            this.HandleTextBoxWordsNumberChanged();
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the components container only when called with disposing set, then always calls
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one row of twelve columns: Load, the ADDR label and box, Save, LEN, the word
        /// box and the read-only byte box, with their unit labels. Only the word box gets a
        /// NumberChanged handler, and the two buttons get their Click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel();
            this.m_TableLayoutPanelInner0 = new TelneVo.Library.GUI.TableLayoutPanel();
            this.m_ButtonLoad = new MaximButton();
            this.label2 = new Label();
            this.m_LabelLen = new Label();
            this.m_LabelBytes = new Label();
            this.m_LabelWords = new Label();
            this.m_TextBoxAddr = new ByteTextBox();
            this.m_TextBoxWords = new IntegerTextBox();
            this.m_TextBoxBytes = new IntegerTextBox();
            this.m_ButtonSave = new MaximButton();
            this.m_ToolTip = new ToolTip(this.components);
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelInner0.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelInner0, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.Size = new Size(580, 400);
            this.m_TableLayoutPanelRoot.TabIndex = 1;
            // 
            // m_TableLayoutPanelInner0
            // 
            this.m_TableLayoutPanelInner0.AutoSize = true;
            this.m_TableLayoutPanelInner0.ColumnCount = 12;
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle());
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle());
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle());
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.m_TableLayoutPanelInner0.ColumnStyles.Add(new ColumnStyle());
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_ButtonLoad, 0, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.label2, 2, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_LabelLen, 7, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_LabelBytes, 11, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_LabelWords, 9, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_TextBoxAddr, 3, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_TextBoxWords, 8, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_TextBoxBytes, 10, 0);
            this.m_TableLayoutPanelInner0.Controls.Add(this.m_ButtonSave, 5, 0);
            this.m_TableLayoutPanelInner0.Dock = DockStyle.Fill;
            this.m_TableLayoutPanelInner0.Location = new Point(0, 0);
            this.m_TableLayoutPanelInner0.Margin = new Padding(0);
            this.m_TableLayoutPanelInner0.Name = "m_TableLayoutPanelInner0";
            this.m_TableLayoutPanelInner0.RowCount = 1;
            this.m_TableLayoutPanelInner0.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.m_TableLayoutPanelInner0.Size = new Size(580, 26);
            this.m_TableLayoutPanelInner0.TabIndex = 2;
            // 
            // m_ButtonLoad
            // 
            this.m_ButtonLoad.AutoSize = true;
            this.m_ButtonLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_ButtonLoad.Dock = DockStyle.Fill;
            this.m_ButtonLoad.Location = new Point(3, 3);
            this.m_ButtonLoad.Name = "m_ButtonLoad";
            this.m_ButtonLoad.Size = new Size(64, 20);
            this.m_ButtonLoad.TabIndex = 0;
            this.m_ButtonLoad.Text = "Load";
            this.m_ToolTip.SetToolTip(this.m_ButtonLoad, "Load a binary file to program");
            this.m_ButtonLoad.UseVisualStyleBackColor = true;
            this.m_ButtonLoad.Click += new EventHandler(this.ButtonLoad_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(90, 0);
            this.label2.Margin = new Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 26);
            this.label2.TabIndex = 1;
            this.label2.Text = "ADDR:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelLen
            // 
            this.m_LabelLen.AutoSize = true;
            this.m_LabelLen.Dock = DockStyle.Fill;
            this.m_LabelLen.Location = new Point(330, 0);
            this.m_LabelLen.Margin = new Padding(0);
            this.m_LabelLen.Name = "m_LabelLen";
            this.m_LabelLen.Size = new Size(31, 26);
            this.m_LabelLen.TabIndex = 1;
            this.m_LabelLen.Text = "LEN:";
            this.m_LabelLen.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelBytes
            // 
            this.m_LabelBytes.AutoSize = true;
            this.m_LabelBytes.Dock = DockStyle.Fill;
            this.m_LabelBytes.Location = new Point(542, 0);
            this.m_LabelBytes.Margin = new Padding(0);
            this.m_LabelBytes.Name = "m_LabelBytes";
            this.m_LabelBytes.Size = new Size(38, 26);
            this.m_LabelBytes.TabIndex = 1;
            this.m_LabelBytes.Text = "byte(s)";
            this.m_LabelBytes.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_LabelWords
            // 
            this.m_LabelWords.AutoSize = true;
            this.m_LabelWords.Dock = DockStyle.Fill;
            this.m_LabelWords.Location = new Point(431, 0);
            this.m_LabelWords.Margin = new Padding(0);
            this.m_LabelWords.Name = "m_LabelWords";
            this.m_LabelWords.Size = new Size(41, 26);
            this.m_LabelWords.TabIndex = 1;
            this.m_LabelWords.Text = "word(s)";
            this.m_LabelWords.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxAddr
            // 
            this.m_TextBoxAddr.BackColor = SystemColors.Window;
            this.m_TextBoxAddr.BitLength = 16;
            this.m_TextBoxAddr.Dock = DockStyle.Fill;
            this.m_TextBoxAddr.Location = new Point(134, 3);
            this.m_TextBoxAddr.Name = "m_TextBoxAddr";
            this.m_TextBoxAddr.Size = new Size(64, 20);
            this.m_TextBoxAddr.TabIndex = 2;
            this.m_TextBoxAddr.TextAlign = HorizontalAlignment.Right;
            // 
            // m_TextBoxWords
            // 
            this.m_TextBoxWords.BackColor = SystemColors.Window;
            this.m_TextBoxWords.Dock = DockStyle.Fill;
            this.m_TextBoxWords.Location = new Point(364, 3);
            this.m_TextBoxWords.Name = "m_TextBoxWords";
            this.m_TextBoxWords.Size = new Size(64, 20);
            this.m_TextBoxWords.TabIndex = 3;
            this.m_TextBoxWords.TextAlign = HorizontalAlignment.Right;
            this.m_TextBoxWords.NumberChanged += new EventHandler(this.TextBoxWords_NumberChanged);
            // 
            // m_TextBoxBytes
            // 
            this.m_TextBoxBytes.BackColor = SystemColors.Control;
            this.m_TextBoxBytes.Dock = DockStyle.Fill;
            this.m_TextBoxBytes.Location = new Point(475, 3);
            this.m_TextBoxBytes.Name = "m_TextBoxBytes";
            this.m_TextBoxBytes.ReadOnly = true;
            this.m_TextBoxBytes.Size = new Size(64, 20);
            this.m_TextBoxBytes.TabIndex = 3;
            this.m_TextBoxBytes.TextAlign = HorizontalAlignment.Right;
            // 
            // m_ButtonSave
            // 
            this.m_ButtonSave.AutoSize = true;
            this.m_ButtonSave.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_ButtonSave.Dock = DockStyle.Fill;
            this.m_ButtonSave.Location = new Point(243, 3);
            this.m_ButtonSave.Name = "m_ButtonSave";
            this.m_ButtonSave.Size = new Size(64, 20);
            this.m_ButtonSave.TabIndex = 4;
            this.m_ButtonSave.Text = "Save";
            this.m_ToolTip.SetToolTip(this.m_ButtonSave, "Save data to a binary file");
            this.m_ButtonSave.UseVisualStyleBackColor = true;
            this.m_ButtonSave.Click += new EventHandler(this.ButtonSave_Click);
            // 
            // CmodNVMEMFile
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "CmodNVMEMFile";
            this.Size = new Size(580, 400);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelInner0.ResumeLayout(false);
            this.m_TableLayoutPanelInner0.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
