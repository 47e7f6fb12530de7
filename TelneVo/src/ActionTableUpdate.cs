/*
 * Writes a binary action table file to an I2C device at address 0x4a from a background worker, in
 * blocks of 28 data bytes. The Open button loads the file and shows its size. Start reloads the
 * file in the worker's start handler, and the worker loop then sends each block, triggers the
 * write with a 0x41 command and reads a status register. The loop records its outcome in
 * m_actionwr_err, which the completion handler turns into a log line, a restart of the whole
 * update after a verification failure, and the WorkerCompleted event. The loop and the progress
 * handler share m_offset, which the handler shows on the progress bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TelneVo;
using TelneVo.Library;
using TelneVo.Library.GUI;
using MaximStyle;
using TelneVo.Setup;
using TelneVo.Resources;

namespace TelneVo
{
    public partial class ActionTableUpdate : TelneVoFormBase
    {
        public ActionTableUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the file bytes loaded by the Open button or by the worker's start handler; the
        /// write loop copies its blocks out of this array.
        /// </summary>
        byte[] m_actionwr_buffer;
        int m_actionwr_buffer_size;
        /// <summary>
        /// Outcome code read by the completion handler: 0 success, -1 unexpected status byte, -2
        /// size out of range, -3 verification failure, -5 cancelled by a second press of Start.
        /// </summary>
        int m_actionwr_err;
        /// <summary>
        /// Number of blocks to send, one more than the count of whole 28-byte blocks; for a
        /// 100-byte file it is 100/28 + 1 = 4.
        /// </summary>
        int m_actionwr_pos;

        byte m_slave_address = 0x4a;
        /// <summary>
        /// Cleared by stopReadWorker; the write loop tests it on every pass, so clearing it ends
        /// the loop after the block in progress.
        /// </summary>
        bool m_worker_running;
        int retry_count;
        int max_retry_count = 5;

        private void FirmwareUpdateForm_Load(object sender, EventArgs e)
        {

        }

        private int RetryCount
        {
            get { return this.retry_count; }
            set { retry_count = value; }
        }

        /// <summary>
        /// The setter ignores its value, so the limit stays at 5 restarts.
        /// </summary>
        private int MaxRetryCount
        {
            get { return this.max_retry_count; }
            set { }
        }

        private string FileName
        {
            // The setter ignores its value; the name always comes from the open dialog.
            get { return m_file_dialog.FileName; }
            set { }
        }

        #region Update Firm
        private TelneVo.Library.GUI.Worker m_ReadWorker;
        /// <summary>
        /// Position in m_actionwr_buffer of the next block to send, and also the value the progress
        /// bar shows.
        /// </summary>
        private int m_offset;

        public bool IsRunning
        {
            get { return m_ReadWorker != null && m_ReadWorker.IsBusy; }
        }

        /// <summary>
        /// The running flag is cleared before the worker is destroyed, so a loop still running sees
        /// it on its next test.
        /// </summary>
        private void stopReadWorker()
        {
            m_worker_running = false;
            RetryCount = 0;
            TelneVo.Library.GUI.Worker.SafeDestroy(ref m_ReadWorker);
        }

        private void startReadWorker()
        {
            // Any earlier worker is stopped first, and every handler is attached before
            // RunWorkerAsync so none of its events are missed.
            this.stopReadWorker();

            this.m_ReadWorker = new Worker("Action Table Update");
            this.m_ReadWorker.WorkStarted += new EventHandler(onReadWorkerStarted);
            this.m_ReadWorker.WorkCompleted += new EventHandler(onReadWorkerCompleted);
            this.m_ReadWorker.ProgressChanged += new EventHandler<Worker.ProgressChangedEventArgs>(onReadWorkerProgressChanged);
            this.m_ReadWorker.DoWork += new EventHandler(onReadWorkerDo);
            m_worker_running = true;
            this.m_ReadWorker.RunWorkerAsync();
        }

        private void sendActionBlockUpdateEnd()
        {
            // The write loop sends this two-byte 0x41, 0x00 command after each data block and
            // before it reads the status.
            byte[] cmd = new byte[2];
            cmd[0] = 0x41;
            cmd[1] = 0;

            AppData.CmodComm.I2CWriteBytes(m_slave_address, cmd);
        }
        private void handleReadWorkerStatusChanged(bool running)
        {
            this.m_btn_open.Enabled = !running;
            this.m_btn_start.Text = running ? "Stop" : "Start";

            if (!running)
                this.RetryCount = -0;
        }

        private void adapteActionWriteData(byte[] src_buffer, int src_size)
        {
            // Takes 4 bytes from offset 2 of each 7-byte source record and packs them into
            // src_size * 4 bytes; for record 1 it copies source bytes 9..12 to bytes 4..7.
            // src_buffer needs at least 7 * (src_size - 1) + 6 bytes.
            byte[] adapted = new byte[src_size * 4];
            byte[] temp = new byte[adapted.Length];
            int index = 0;

            for (int i = 0; i < src_size; i++)
            {
                System.Buffer.BlockCopy(src_buffer, i * 7 + 2, adapted, index * 4, 4);
                index++;
            }
            m_actionwr_buffer = adapted;
            m_actionwr_buffer_size = m_actionwr_buffer.Length;
        }

        private void onReadWorkerStarted(object sender, EventArgs e)
        {
            try
            {
                m_actionwr_buffer = System.IO.File.ReadAllBytes(FileName);
                m_actionwr_buffer_size = m_actionwr_buffer.Length;
                // The maximum is the file length in bytes, matching m_offset, which also counts
                // bytes.
                m_progress.Maximum = System.IO.File.ReadAllBytes(FileName).Length;
                m_progress.Value = 0;
                // Every run, including a restart after a verification failure, starts again from
                // block 0.
                m_offset = 0;

                m_actionwr_pos = 1 + (m_actionwr_buffer_size / 28);

                m_textbox_log.AppendText("Write Action Table data to the MTP....\n");
                this.handleReadWorkerStatusChanged(true);
                ThreadTool.SafeInvoke(this.WorkerStarted, sender);
            }
            catch (Exception ex)
            {
                // A file that cannot be read stops the worker and shows the error instead of
                // starting the loop.
                stopReadWorker();
                ErrMsgBox.Show(this, ex, "Error", Resources.TelneVoFontType.CalteRel);
            }
        }

        private void onReadWorkerCompleted(object sender, EventArgs e)
        {
            switch (m_actionwr_err)
            {
                case 0:
                    m_textbox_log.AppendText("Completed.\r\n");
                    this.Focus();
                    break;
                case -1:
                    m_textbox_log.AppendText("Failed to update. (Unknown)\r\n");
                    break;
                case -2:
                    m_textbox_log.AppendText("Failed to update. (length??)\r\n");
                    break;

                case -3:
                    m_textbox_log.AppendText("Failed to update. (verification)\r\n");
                    // A verification failure restarts the update and returns early, until the
                    // retries are used up. The buttons are left in their running state, and
                    // WorkerCompleted is not raised.
                    if (this.RetryCount < this.MaxRetryCount)
                    {
                        // startReadWorker calls stopReadWorker, which sets RetryCount to 0, so the
                        // next count is saved before the restart and stored again after it.
                        int retries = this.RetryCount + 1;
                        this.startReadWorker();
                        this.RetryCount = retries;
                        return;
                    }
                    goto case -4;

                case -4:
                    m_textbox_log.AppendText("Failed to update. (exceed rety count)\r\n");
                    break;

                case -5:
                    m_textbox_log.AppendText("Canceled.\r\n");
                    break;

                default:
                    m_textbox_log.AppendText("Failed to update.\r\n");
                    break;
            }

            // Every outcome except a restart ends here: the buttons return to idle, the retry
            // count is cleared and WorkerCompleted is raised.
            this.handleReadWorkerStatusChanged(false);
            ThreadTool.SafeInvoke(this.WorkerCompleted, sender);

            TelneVo.Library.GUI.Worker.SafeDestroy(ref m_ReadWorker);
        }

        private void onReadWorkerProgressChanged(object sender, Worker.ProgressChangedEventArgs e)
        {
            // The bar is set from m_offset, not from the event arguments.
            m_progress.Value = m_offset;

            ThreadTool.SafeInvoke<Worker.ProgressChangedEventArgs>(this.WorkerProgressChanged, sender, e);
            GUIThreading.Sleep(200);

        }
       

        private void onReadWorkerDo(object sender, EventArgs e)
        {
            Worker w = (Worker)sender;

            {
                int i = 0;

                // Only files of 33 to 2047 bytes are sent; any other size ends with -2 before
                // anything goes to the device.
                if (m_actionwr_buffer_size >= 2048 || m_actionwr_buffer_size <= 32)
                {
                    m_actionwr_err = -2;
                    return;
                }

                // Update Action Block Loop
                while (!w.Aborting && m_worker_running && i < m_actionwr_pos)
                {
                    byte[] wr_buffer = new byte[32];
                    byte[] action_flag = new byte[3];

                    if (i == m_actionwr_pos - 1)
                    {
                        // The last block copies only size % 28 bytes, and the rest of the packet
                        // stays zero. For a 100-byte file, block 3 copies 16 bytes from offset 84.
                        // For a size that is a multiple of 28, it copies none.
                        int sz = (m_actionwr_buffer_size % 28);
                        System.Buffer.BlockCopy(this.m_actionwr_buffer, m_offset, wr_buffer, 3, sz);
                    }
                    else
                        System.Buffer.BlockCopy(this.m_actionwr_buffer, m_offset, wr_buffer, 3, 28);
                    
                    // Packet layout: 0x21, 0x60, a block byte, then up to 28 data bytes at indexes
                    // 3..30; index 31 is always zero.
                    wr_buffer[0] = 0x21; wr_buffer[1] = 0x60;
                    // The first block is marked 0xF0 instead of 0, and later blocks carry their
                    // index 1, 2, and so on. i is incremented on both paths, so from here on it
                    // counts the blocks sent.
                    if (i > 0)
                    {
                        wr_buffer[2] = (byte)i++;
                    }
                    else
                    {
                        wr_buffer[2] = 0xF0;
                        i++;
                    }

                    // Write Data Command
                    AppData.CmodComm.I2CWriteBytes(m_slave_address, wr_buffer);

                    // Action Write Bit
                    this.sendActionBlockUpdateEnd();
                    GUIThreading.Sleep(200);

                    // The third byte of the 0x51 read is the block status. 0x01 accepts the block
                    // and advances the source offset by 28. 0xFF ends the run with -3, on which the
                    // completion handler starts the whole update over from block 0. The worker
                    // cannot restart itself: destroying a worker waits for its work to end.
                    action_flag = AppData.CmodComm.I2CReadBytes(this.m_slave_address, new byte[] { 0x51 }, 3);
                    if (action_flag[2] == 0x01)
                        m_offset += 28;
                    else if (action_flag[2] == 0xFF)
                    {
                        m_actionwr_err = -3;
                        return;
                    }
                    else
                    {
                        m_actionwr_err = -1;
                        return;
                    }

                    // After the last block the run succeeds. The offset has passed the end (112
                    // for a 100-byte file) and is clamped to the buffer size, so the bar stops at
                    // the file length used as its maximum.
                    if (i == m_actionwr_pos)
                    {
                        m_actionwr_err = 0;
                        if(m_offset > m_actionwr_buffer_size)
                            m_offset= m_actionwr_buffer_size;
                    }

                    // Waits for the progress handler, which also sleeps 200 ms, before the next
                    // block is sent.
                    w.ReportProgressSync(0);
                    
                }
            }
        }
        #endregion

        private void m_btn_open_Click(object sender, EventArgs e)
        {
            if (m_file_dialog.ShowDialog() == DialogResult.OK)
            {
                m_textbox_log.Text = "";
                m_text_selected_filename.Text = m_file_dialog.FileName;
                // Loads the file only to log its size; onReadWorkerStarted reads it again when the
                // update starts.
                m_actionwr_buffer = System.IO.File.ReadAllBytes(FileName);
                m_actionwr_buffer_size = m_actionwr_buffer.Length;
                m_progress.Maximum = System.IO.File.ReadAllBytes(FileName).Length;

                m_textbox_log.AppendText("Action Table Size : " + m_actionwr_buffer_size +"\r\n");
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Without a chosen file, Start only logs a message and stops any worker.
            if (m_text_selected_filename.TextLength <= 0)
            {
                m_textbox_log.AppendText("Action Binary File Not Selected.\r\n");
                this.stopReadWorker();
                return;
            }
            else if (m_ReadWorker != null && m_ReadWorker.IsBusy && m_worker_running)
            {
                // Pressing Start while the worker runs cancels it: -5 is recorded, the worker is
                // stopped and the buttons return to idle.
                m_actionwr_err = -5;
                this.stopReadWorker();
                this.handleReadWorkerStatusChanged(false);
                return;
            }

            this.startReadWorker();
        }

        private void m_file_dialog_FileOk(object sender, CancelEventArgs e)
        {

        }

        public event EventHandler WorkerStarted;

        public event EventHandler WorkerCompleted;

        public event EventHandler<Worker.ProgressChangedEventArgs> WorkerProgressChanged;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>

        /// Required method for Designer support - do not modify

        /// the contents of this method with the code editor.

        /// </summary>
        private void InitializeComponent()
        {
            this.m_btn_open = new MaximStyle.MaximButton();
            this.m_btn_start = new MaximStyle.MaximButton();
            this.m_progress = new System.Windows.Forms.ProgressBar();
            this.m_textbox_log = new System.Windows.Forms.TextBox();
            this.m_text_selected_filename = new System.Windows.Forms.TextBox();
            this.m_file_dialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // m_btn_open
            // 
            this.m_btn_open.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btn_open.Location = new System.Drawing.Point(421, 13);
            this.m_btn_open.Name = "m_btn_open";
            this.m_btn_open.Size = new System.Drawing.Size(82, 26);
            this.m_btn_open.TabIndex = 0;
            this.m_btn_open.Text = "Open";
            this.m_btn_open.UseVisualStyleBackColor = true;
            this.m_btn_open.Click += new System.EventHandler(this.m_btn_open_Click);
            // 
            // m_btn_start
            // 
            this.m_btn_start.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btn_start.Location = new System.Drawing.Point(421, 56);
            this.m_btn_start.Name = "m_btn_start";
            this.m_btn_start.Size = new System.Drawing.Size(82, 26);
            this.m_btn_start.TabIndex = 1;
            this.m_btn_start.Text = "Start";
            this.m_btn_start.UseVisualStyleBackColor = true;
            this.m_btn_start.Click += new System.EventHandler(this.button2_Click);
            // 
            // m_progress
            // 
            this.m_progress.Location = new System.Drawing.Point(1, 127);
            this.m_progress.Name = "m_progress";
            this.m_progress.Size = new System.Drawing.Size(513, 23);
            this.m_progress.TabIndex = 2;
            // 
            // m_textbox_log
            // 
            this.m_textbox_log.Enabled = false;
            this.m_textbox_log.Location = new System.Drawing.Point(1, 4);
            this.m_textbox_log.Multiline = true;
            this.m_textbox_log.Name = "m_textbox_log";
            this.m_textbox_log.Size = new System.Drawing.Size(414, 89);
            this.m_textbox_log.TabIndex = 3;
            // 
            // m_text_selected_filename
            // 
            this.m_text_selected_filename.Enabled = false;
            this.m_text_selected_filename.Location = new System.Drawing.Point(1, 100);
            this.m_text_selected_filename.Name = "m_text_selected_filename";
            this.m_text_selected_filename.Size = new System.Drawing.Size(513, 21);
            this.m_text_selected_filename.TabIndex = 4;
            // 
            // m_file_dialog
            // 
            this.m_file_dialog.Filter = "Bin File(*.bin) | *.bin";
            this.m_file_dialog.Title = "Select Action Table Update File";
            // 
            // ActionTableUpdate
            // 
            this.ClientSize = new System.Drawing.Size(515, 153);
            this.Controls.Add(this.m_text_selected_filename);
            this.Controls.Add(this.m_textbox_log);
            this.Controls.Add(this.m_progress);
            this.Controls.Add(this.m_btn_start);
            this.Controls.Add(this.m_btn_open);
            this.Name = "ActionTableUpdate";
            this.Text = "MAX77958 CUS Script Update";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MaximButton m_btn_open;
        private MaximButton m_btn_start;
        private ProgressBar m_progress;
        private TextBox m_textbox_log;
        private TextBox m_text_selected_filename;
        private OpenFileDialog m_file_dialog;
    }
}
