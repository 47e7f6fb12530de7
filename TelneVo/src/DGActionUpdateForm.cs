/*
 * Sends a binary action table from a .bin file to a device over I2C, through AppData.CmodComm, and
 * logs the result. Open loads the chosen file to show its size. Start runs a Worker whose started
 * handler reloads the file and works out the block count. Its DoWork handler sets the dongle path,
 * issues the update command, then streams the table in 28-byte blocks. Its completed handler turns
 * the m_actionwr_err code into a log line. Pressing the button again during a run acts as Stop: it
 * clears m_worker_running, which the polling loops and the block loop all check, and the form's
 * three public events forward the worker's own events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;
using TelneVo.Resources;
using MaximStyle;

using TableLayoutPanel = TelneVo.Library.GUI.TableLayoutPanel;

namespace TelneVo
{
    public class DGActionUpdateForm : TelneVoFormBase
    {
        public event EventHandler            WorkerStarted;
        public event EventHandler            WorkerCompleted;
        public event EventHandler<Worker.ProgressChangedEventArgs> WorkerProgressChanged;
        /// <summary>
        /// Table bytes to send, loaded from FileName by both m_btn_open_Click and
        /// onReadWorkerStarted, and replaced by adapteActionWriteData's output when that runs.
        /// </summary>
        private byte[] m_actionwr_buffer;
        /// <summary>
        /// Always the buffer's length; onReadWorkerDo accepts only 33 to 2047 bytes.
        /// </summary>
        private int    m_actionwr_buffer_size;
        /// <summary>
        /// Holds the number of blocks to send rather than a position, 1 + size / 28; a 100-byte
        /// table gives 4.
        /// </summary>
        private int    m_actionwr_pos;
        /// <summary>
        /// -15 has no case in onReadWorkerCompleted and reports the generic failure; each start
        /// sets it back. Only resetDevice sets the success code 0.
        /// </summary>
        private int    m_actionwr_err = -15;

        /// <summary>
        /// Cleared by stopReadWorker; the register polling loops and the block loop test it so that
        /// Stop ends them.
        /// </summary>
        private bool               m_worker_running = false;
        /// <summary>
        /// Address the table blocks go to; dongleSIDchangeCmd moves it to 0x4C, and this form never
        /// sets it back.
        /// </summary>
        private byte bc58_slave_address = 0x4A;
        private byte dongle_slave_address = 0x4A;

        /// <summary>
        /// Zeroed by stopReadWorker and by handleReadWorkerStatusChanged(false), so the -3 retry
        /// path saves and restores it around startReadWorker.
        /// </summary>
        private int retry_count = 0;
        private int max_retry_count = 5;
        private Worker m_ReadWorker = null;
        /// <summary>
        /// Table bytes the device has accepted so far; it drives the progress bar and is the copy
        /// position for the next block.
        /// </summary>
        private int m_offset;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private MaximButton buttonClose;
        private ListView m_ListView;
        private ColumnHeader columnHeaderModule;
        private ColumnHeader columnHeaderNature;
        private ColumnHeader columnHeaderPlat;
        private ColumnHeader columnHeaderVersion;
        private TableLayoutPanel tableLayoutPanel2;
        private MaximButton buttonCopyToClipboard;
        private MaximButton m_btn_open;
        private MaximButton m_btn_start;
        private ProgressBar m_progress;
        private TextBox m_textbox_log;
        private TextBox m_text_selected_filename;
        private OpenFileDialog m_file_dialog;

        public DGActionUpdateForm()
        {
            InitializeComponent();
        }

        private int RetryCount
        {
            get { return retry_count;      }
            set { retry_count = value; }
        }

        private int MaxRetryCount
        {
            get { return max_retry_count;      }
            set { }
        }

        /// <summary>
        /// Reads the dialog's current selection; the setter ignores its value.
        /// </summary>
        private string FileName
        {
            get { return m_file_dialog.FileName;      }
            set { }
        }

        /// <summary>
        /// False when no worker exists; otherwise follows Worker.IsBusy.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                if (m_ReadWorker == null)
                    return false;

                return m_ReadWorker.IsBusy;
            }
        }

        private void stopReadWorker()
        {
            m_worker_running = false;
            RetryCount = 0;
            Worker.SafeDestroy(ref m_ReadWorker);
        }

        /// <summary>
        /// Tears down any previous worker first, which also zeros RetryCount, and wires all four
        /// handlers before RunWorkerAsync.
        /// </summary>
        private void startReadWorker()
        {
            stopReadWorker();

            m_ReadWorker = new Worker("Action Update");
            m_ReadWorker.WorkStarted    += onReadWorkerStarted;
            m_ReadWorker.WorkCompleted  += onReadWorkerCompleted;
            m_ReadWorker.ProgressChanged += onReadWorkerProgressChanged;
            m_ReadWorker.DoWork         += onReadWorkerDo;

            m_worker_running = true;
            m_ReadWorker.RunWorkerAsync();
        }

        private void endOpcodeSendCmd()
        {
        }

        /// <summary>
        /// Moves bc58_slave_address to 0x4C and returns true only when a device answers there,
        /// after two reads whose results are discarded; if only the dongle address answers, it
        /// reads register 0x00 from it and returns false.
        /// </summary>
        private bool dongleSIDchangeCmd()
        {
            bc58_slave_address = 0x4C;

            if (AppData.CmodComm.I2CExists(bc58_slave_address))
            {
                AppData.CmodComm.I2CReadBytes(bc58_slave_address, new byte[] {  0x00 }, 1);
                AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[]  { 0x02 }, 2);
                return true;
            }
            else if (AppData.CmodComm.I2CExists(dongle_slave_address))
            {
                AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[]  { 0x00 }, 1);
            }
            return false;
        }

        /// <summary>
        /// Sends three fixed two-byte writes, restores dongle_slave_address to 0x4A, waits 200 ms
        /// and reports whether a device then answers at that address.
        /// </summary>
        private bool dongleSIDchangeBackCmd()
        {
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, new byte[]  { 0xF1, 0xEE});
            AppData.CmodComm.I2CWriteBytes(0xC4, new byte[] {  0x32, 0x0C });
            AppData.CmodComm.I2CWriteBytes(0xE4, new byte[] {  0x13, 0x25 });
            dongle_slave_address = 0x4A;
            GUIThreading.Sleep(200);

            if (AppData.CmodComm.I2CExists(dongle_slave_address))
            {
                AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x00 }, 1);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs two commands, 0x34 and then 0x35, each followed by the same poll on register 0x04.
        /// It then checks the 32 state bytes read from 0x51, and returns true only if those match
        /// and dongleSIDchangeCmd finds the device at 0x4C.
        /// </summary>
        private bool sendFirmwareUpdateCmd()
        {
            bool   status = false;
            byte[] I2Cdata = new byte[34];

            //get version number
            byte tm_version = AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x0C }, 1)[0];

            //write ready to update command
            I2Cdata[0] = 33;
            I2Cdata[1] = 0x34;
            I2Cdata[2] = 0x6;
            I2Cdata[3] = 0x81;
            // Only the first four bytes are set; the other 30 bytes of the 34-byte frame go out as
            // zeros.
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, I2Cdata);
            endOpcodeSendCmd();

            // Waits for bit 7 (mask 0x80) of register 0x04. A Stop ends the wait, but the method
            // still goes on to the next write, whose own loop then exits at once.
            while (m_worker_running) {
                if ((AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[]  { 0x04 }, 1)[0] & 0x80) == 0x80)
                    break ;
            }

            //check
            System.Array.Clear(I2Cdata, 0, 34);
            // Clearing first makes the 0x35 command carry zeros after its two header bytes.
            I2Cdata[0] = 33;
            I2Cdata[1] = 0x35;
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, I2Cdata);
            endOpcodeSendCmd();
            while (m_worker_running) {
                if ((AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[]  { 0x04 }, 1)[0] & 0x80) == 0x80)
                    break ;
            }

            byte[] Dongle_state_data = AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[]  { 0x51 }, 32);

            // All three bytes must match exactly; any other state leaves status false, which
            // onReadWorkerDo reports as -7.
            if ((Dongle_state_data[5] == 0x01) && (Dongle_state_data[7] == 0x6A) && (Dongle_state_data[8] == 0x0B))
            {
                if (dongleSIDchangeCmd() == true) {
                    status = 	true;
                }
            }

            return (status);
        }

        /// <summary>
        /// Reached only when every block was accepted. It records success and sends nothing to the
        /// device.
        /// </summary>
        private void resetDevice()
        {
            m_actionwr_err = 0;
        }

        /// <summary>
        /// Returns true only once bit 7 of register 0x04 is seen set; a Stop during the wait
        /// returns false, which onReadWorkerDo reports as -11.
        /// </summary>
        private bool DonglePahtSet()
        {
            // Path Set for DFU
            bool   status = false;
            byte[] I2Cdata = new byte[34];

            I2Cdata[0] = 33;
            I2Cdata[1] = 6;
            I2Cdata[2] = 0;
            I2Cdata[3] = 0x12;
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, I2Cdata);
            
            endOpcodeSendCmd();
       
            while (m_worker_running)
            {
                if ((AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[]  { 0x04 }, 1)[0] & 0x80) == 0x80)
                 {
                    status = true;
                    break;
                }
            }

            return (status);
        }

        private void handleReadWorkerStatusChanged(bool running)
        {
            // The file cannot be changed while a run is active. The retry count is reset when the
            // run ends.
            m_btn_open.Enabled = (running == false);
            m_btn_start.Text = running ? "Stop" : "Start";

            if (!running)
                RetryCount = 0;
        }

        /// <summary>
        /// Follows each block write, to the same address, before the 200 ms wait and the status
        /// read.
        /// </summary>
        private void sendActionBlockUpdateEnd()
        {
            AppData.CmodComm.I2CWriteBytes(bc58_slave_address, new byte[] { 0x41, 0x00 });
        }

        /// <summary>
        /// Keeps 4 bytes from each 7-byte record, starting at offset 2 of the record; with src_size
        /// 2 it takes source bytes 2 to 5 and 9 to 12, giving 8 bytes.
        /// </summary>
        private void adapteActionWriteData( byte[] src_buffer, int src_size)
        {
            int i, count=0;
            byte[] cust_01raw_temp = new byte[src_size*4];

            for(i=0;i<src_size;i++)
            {
               Buffer.BlockCopy(src_buffer, (i*7)+2, cust_01raw_temp, count*4, 4);
               count++;
            }

            m_actionwr_buffer = cust_01raw_temp;
            m_actionwr_buffer_size = m_actionwr_buffer.Length;
        }

        /// <summary>
        /// Reads the file again at every start, retries included. An exception here, such as a
        /// missing file, stops the worker and shows the error.
        /// </summary>
        private void onReadWorkerStarted(object sender, EventArgs e)
        {
            try
            {
                m_actionwr_buffer = File.ReadAllBytes(FileName);
                m_actionwr_buffer_size = m_actionwr_buffer.Length;
                // Equals the buffer size, so the bar is full once m_offset is capped at that size.
                m_progress.Maximum = File.ReadAllBytes(FileName).Length;
                m_progress.Value = 0;
                // Zeroing the offset makes a retry resend the table from its first block.
                m_offset = 0;
                m_actionwr_err = -15;
                // A 100-byte table gives 1 + 3 = 4 blocks: three of 28 bytes and a last one of 100
                // % 28 = 16 bytes.
                m_actionwr_pos = 1 + (m_actionwr_buffer_size / 28);
                m_textbox_log.AppendText("Write firmware data to the device....\n");
                handleReadWorkerStatusChanged(true);
                ThreadTool.SafeInvoke(WorkerStarted, sender);
            }
            catch (Exception err) {
                stopReadWorker();
                ErrMsgBox.Show(this, err, "Error", TelneVoFontType.WelrevexDefault);
            }        
        }

        private void onReadWorkerCompleted(object sender, EventArgs e)
        {
            switch (m_actionwr_err) {
                case 0:
                    m_textbox_log.AppendText("Completed.\r\n");
                    Focus();
                    break;
                case -1:
                    m_textbox_log.AppendText("Failed to update. (Unknown)\r\n");
                    break;
                case -2:
                    m_textbox_log.AppendText("Failed to update. (length??)\r\n");
                    break;
                case -3:
                    m_textbox_log.AppendText("Failed to update. (verification)\r\n");
                    // A verification failure restarts the worker and returns early, skipping the
                    // button reset, WorkerCompleted and the teardown below, until the retries are
                    // used up.
                    if (RetryCount < MaxRetryCount)
                    {
                        int retries = RetryCount + 1;
                        startReadWorker();
                        RetryCount = retries;
                        return;
                    }
                    // With MaxRetryCount at 5, the sixth verification failure in a row reaches
                    // this point.
                    goto case -4;
                case -4:
                    m_textbox_log.AppendText("Failed to update. (exceed rety count)\r\n");
                    break;
                case -5:
                    m_textbox_log.AppendText("Canceled.\r\n");
                    break;
                case -6:
                    // Shows bytes 4 and 5 of the loaded table as four hex digits.
                    m_textbox_log.AppendText("Need to check version.\r\nFW File Version : " +
                                             m_actionwr_buffer[4].ToString("X2") + m_actionwr_buffer[5].ToString("X2"));
                    break;
                case -7:
                    m_textbox_log.AppendText("Need to check the connect device.\r\n");
                    break;
                case -9:
                    m_textbox_log.AppendText("Target Device Reset Fail.\r\n");
                    break;
                case -10:
                    m_textbox_log.AppendText("Dongle SID back Fail.\r\n");
                    break;
                case -11:
                    m_textbox_log.AppendText("Dongle Path Set Fail.\r\n");
                    break;
                case -12:
                    m_textbox_log.AppendText(" \r\n");
                    m_textbox_log.AppendText("Failed to update.\r\n");
                    m_textbox_log.AppendText("Dongle FW Update is Disabled. Review Device Configuration.\r\n");
                    m_textbox_log.AppendText("Please Try After Write Devie Configuration.\r\n");
                    break;
                default:
                    m_textbox_log.AppendText("Failed to update.\r\n");
                    break;
            }
            // Runs for every code except a -3 that is retried.
            handleReadWorkerStatusChanged(false);
            ThreadTool.SafeInvoke(WorkerCompleted, sender);
            Worker.SafeDestroy(ref m_ReadWorker);
        }

        /// <summary>
        /// Shows m_offset rather than the event's value, which onReadWorkerDo always passes as 0.
        /// </summary>
        private void onReadWorkerProgressChanged(object sender, Worker.ProgressChangedEventArgs e)
        {
            m_progress.Value = m_offset;       //refresh progressbar
            ThreadTool.SafeInvoke(WorkerProgressChanged, sender, e);
            GUIThreading.Sleep(200);
        }

        /// <summary>
        /// Stores its outcome only in m_actionwr_err, which onReadWorkerCompleted reads.
        /// </summary>
        private void onReadWorkerDo(object sender, EventArgs e)
        {
            Worker worker = (Worker)sender;

            // A 32-byte file is rejected while a 33-byte one passes; a 2047-byte file needs 74
            // blocks, so the block index still fits in one byte.
            if (m_actionwr_buffer_size >= 2048 || m_actionwr_buffer_size <= 32) {
                m_actionwr_err = -2;
                return;
            }

            // The path must be set before the update command is sent. -11 and -7 tell the two
            // failures apart.
            if (true == DonglePahtSet()) {
                if (false == sendFirmwareUpdateCmd()) {
                    m_actionwr_err = -7;
                    return;
                }
            }
            else
            {
                m_actionwr_err = -11;
                return;
            }

            // The table then goes to the updated chip as ActionTableUpdate writes it: 28-byte
            // blocks, the first tagged 0xF0 and the others by their index, each run by
            // ActionWrite; the chip's third answer byte accepts the block (0x01) or asks to start
            // over (0xFF).
            int i;
            // Stops on a worker abort, on Stop, or once every block has been sent.
            for (i = 0; !worker.Aborting && m_worker_running && i < m_actionwr_pos; i++)
            {
                byte[] wr_buffer = new byte[32];
                // Each block's data starts after the 3-byte header; the last block copies only the
                // remainder, size % 28.
                Buffer.BlockCopy(m_actionwr_buffer, m_offset, wr_buffer, 3, (i == m_actionwr_pos - 1) ? (m_actionwr_buffer_size % 28) : 28);
                // The first block is tagged 0xF0 and later ones carry their index, starting at 1.
                wr_buffer[0] = 0x21; wr_buffer[1] = 0x60; wr_buffer[2] = (i > 0) ? (byte)i : (byte)0xF0;
                AppData.CmodComm.I2CWriteBytes(bc58_slave_address, wr_buffer);
                sendActionBlockUpdateEnd();
                GUIThreading.Sleep(200);

                // Only the third of the three bytes read from 0x51 is used.
                byte action_flag = AppData.CmodComm.I2CReadBytes(bc58_slave_address, new byte[] { 0x51 }, 3)[2];
                if (action_flag == 0xFF)
                {
                    m_actionwr_err = -3;
                    return;
                }
                if (action_flag == 0x01)
                    m_offset = Math.Min(m_offset + 28, m_actionwr_buffer_size);
                else
                {
                    m_actionwr_err = -1;
                    return;
                }
                worker.ReportProgressSync(0);
            }

            // i reaches the block count only if no check ended the loop early; otherwise the error
            // code stays as set, -15 by default.
            if (i == m_actionwr_pos)
                resetDevice();
        }

        /// <summary>
        /// Loads the file only to log its size; onReadWorkerStarted reads it again for each run.
        /// </summary>
        private void m_btn_open_Click(object sender, EventArgs e)
        {
            if (m_file_dialog.ShowDialog() == DialogResult.OK)
            {
                m_textbox_log.Text = "";
                m_text_selected_filename.Text =  m_file_dialog.FileName;
                m_actionwr_buffer = File.ReadAllBytes(FileName);
                m_actionwr_buffer_size = m_actionwr_buffer.Length;
                m_progress.Maximum = File.ReadAllBytes(FileName).Length;
                m_textbox_log.AppendText("Action Table Size : " + m_actionwr_buffer_size + "\r\n");
            }
        }

        /// <summary>
        /// A single button both starts and stops. An empty file name only logs a message.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if(m_text_selected_filename.TextLength <= 0)
            {
                m_textbox_log.AppendText("Action Binary File Not Selected.\r\n");
                stopReadWorker();
                return;
            }

            // A press counts as Stop only while a worker is busy and m_worker_running is set; -5
            // marks the run as canceled for onReadWorkerCompleted.
            if ((m_ReadWorker != null) && (m_ReadWorker.IsBusy) && m_worker_running == true)
            {
                m_actionwr_err = -5;
                stopReadWorker();
                handleReadWorkerStatusChanged(false);
                return;
            }

            startReadWorker();
        }

        private void m_file_dialog_FileOk(object sender, CancelEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        /// <summary>
        /// Creates five controls. The log and filename boxes are disabled, so only the Open dialog
        /// sets the file, and Start is wired to button2_Click.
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
            this.m_btn_open.BackColor = System.Drawing.Color.LightGray;
            this.m_btn_open.Font = new System.Drawing.Font("Arial", 9F);
            this.m_btn_open.Location = new System.Drawing.Point(427, 8);
            this.m_btn_open.Name = "m_btn_open";
            this.m_btn_open.Size = new System.Drawing.Size(82, 26);
            this.m_btn_open.TabIndex = 0;
            this.m_btn_open.Text = "Open";
            this.m_btn_open.UseVisualStyleBackColor = false;
            this.m_btn_open.Click += new System.EventHandler(this.m_btn_open_Click);
            // 
            // m_btn_start
            // 
            this.m_btn_start.Font = new System.Drawing.Font("Arial", 9F);
            this.m_btn_start.Location = new System.Drawing.Point(427, 48);
            this.m_btn_start.Name = "m_btn_start";
            this.m_btn_start.Size = new System.Drawing.Size(82, 26);
            this.m_btn_start.TabIndex = 1;
            this.m_btn_start.Text = "Start";
            this.m_btn_start.Click += new System.EventHandler(this.button2_Click);
            // 
            // m_progress
            // 
            this.m_progress.Location = new System.Drawing.Point(2, 121);
            this.m_progress.Name = "m_progress";
            this.m_progress.Size = new System.Drawing.Size(507, 23);
            this.m_progress.TabIndex = 2;
            // 
            // m_textbox_log
            // 
            this.m_textbox_log.Enabled = false;
            this.m_textbox_log.Location = new System.Drawing.Point(2, 4);
            this.m_textbox_log.Multiline = true;
            this.m_textbox_log.Name = "m_textbox_log";
            this.m_textbox_log.Size = new System.Drawing.Size(420, 76);
            this.m_textbox_log.TabIndex = 3;
            // 
            // m_text_selected_filename
            // 
            this.m_text_selected_filename.Enabled = false;
            this.m_text_selected_filename.Location = new System.Drawing.Point(2, 88);
            this.m_text_selected_filename.Name = "m_text_selected_filename";
            this.m_text_selected_filename.Size = new System.Drawing.Size(507, 25);
            this.m_text_selected_filename.TabIndex = 4;
            // 
            // m_file_dialog
            // 
            this.m_file_dialog.Filter = "Bin File(*.bin) | *.bin";
            this.m_file_dialog.Title = "Select Firmware Update File";
            this.m_file_dialog.FileOk += new System.ComponentModel.CancelEventHandler(this.m_file_dialog_FileOk);
            // 
            // DGActionUpdateForm
            // 
            this.ClientSize = new System.Drawing.Size(515, 150);
            this.Controls.Add(this.m_text_selected_filename);
            this.Controls.Add(this.m_textbox_log);
            this.Controls.Add(this.m_progress);
            this.Controls.Add(this.m_btn_start);
            this.Controls.Add(this.m_btn_open);
            this.Name = "DGActionUpdateForm";
            this.Text = "MAX77958 Dongle CUS Command";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
