/*
 * A Windows Forms dialog that loads a firmware binary and writes it over I2C to the device at
 * address 0x4A on a background Worker. Open reads the file and logs its size. Start resets the
 * retry count and launches the worker: WorkStarted rereads the file and resets progress, DoWork
 * checks the length and header version, sends the update command, then walks the file record by
 * record. m_firmware_buffer_size is shared as both file length and result code, and WorkCompleted
 * logs the message that code selects, restarting the worker after a failed verification.
 */
namespace TelneVo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using TelneVo.Library;
    using static TelneVo.Library.Exceptions;
    using TelneVo.Library.GUI;
    using TelneVo.Resources;
    using TelneVo.Setup;
    using MaximStyle;
    using System.IO;

    public class FirmwareUpdateBC58Form : TelneVoFormBase
    {
        /// <summary>
        /// Whole file contents; the worker reads the header and then the records from it at
        /// m_offset.
        /// </summary>
        private byte[] m_firmware_buffer;
        /// <summary>
        /// Starts as the file length and is overwritten with a result code: 0 means success, and -1
        /// to -7 each pick a failure message in onReadWorkerCompleted.
        /// </summary>
        private int m_firmware_buffer_size;
        /// <summary>
        /// Cleared by stopReadWorker; both the record loop and the ready-poll loop in
        /// onReadWorkerDo test it, so clearing it ends them.
        /// </summary>
        private bool m_worker_running;
        private int retry_count = 0; // Write failed during Firmware Update Process
        private byte m_slave_address = 0x4A; // MAX77958 FW FTM Mode Address
        private int max_retry_count = 5; // Write failed during Firmware Update Process
        private Worker m_ReadWorker;
        /// <summary>
        /// Byte index of the next record in m_firmware_buffer, and also the value shown by the
        /// progress bar.
        /// </summary>
        private int m_offset;
        private IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
        private MaximButton buttonClose;
        private ListView m_ListView;
        private ColumnHeader columnHeaderModule;
        private ColumnHeader columnHeaderNature;
        private ColumnHeader columnHeaderPlat;
        private ColumnHeader columnHeaderVersion;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel2;
        private MaximButton buttonCopyToClipboard;
        private MaximButton m_btn_open;
        private MaximButton m_btn_start;
        private ProgressBar m_progress;
        private TextBox m_textbox_log;
        private TextBox m_text_selected_filename;
        private OpenFileDialog m_file_dialog;

        public event EventHandler WorkerStarted;

        public event EventHandler WorkerCompleted;

        public event EventHandler<Worker.ProgressChangedEventArgs> WorkerProgressChanged;

        public FirmwareUpdateBC58Form()
        {
            this.InitializeComponent();
        }

        private void FirmwareUpdateForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Counts failed verifications across worker restarts; only the Start button resets it.
        /// </summary>
        private int RetryCount
        {
            get { return this.retry_count;  }
            set { this.retry_count = value; }
        }

        /// <summary>
        /// The setter ignores its value, so the limit stays at max_retry_count.
        /// </summary>
        private int MaxRetryCount
        {
            get { return this.max_retry_count; }
            set { ;// read only
            }
        }

        private string FileName
        {
            get { return this.m_file_dialog.FileName; }
            set { //read only
            }
        }

        public bool IsRunning
        {
            // True only while a worker exists and reports itself busy.
            get { return (m_ReadWorker != null) && m_ReadWorker.IsBusy; }
        }

        private void stopReadWorker()
        {
            m_worker_running = false;

            Worker.SafeDestroy(ref m_ReadWorker);
        }

        /// <summary>
        /// The previous worker is always torn down first, which also clears m_worker_running.
        /// </summary>
        private void startReadWorker()
        {
            stopReadWorker();

            m_ReadWorker = new Worker("Firmware Update");
            m_ReadWorker.WorkStarted += onReadWorkerStarted;
            m_ReadWorker.WorkCompleted += onReadWorkerCompleted;
            m_ReadWorker.ProgressChanged += onReadWorkerProgressChanged;
            m_ReadWorker.DoWork += onReadWorkerDo;

            m_worker_running = true;

            m_ReadWorker.RunWorkerAsync();            
        }

        private void sendFirmwareUpdateCmd()
        {
            // Send Update Command
            AppData.CmodComm.I2CWriteBytes(m_slave_address, new byte[] { 0x21, 0xD0 });
            AppData.CmodComm.I2CWriteBytes(m_slave_address, new byte[] { 0x41, 0x00 });
            GUIThreading.Sleep(500);
        }

        private void resetDevice()
        {
            AppData.CmodComm.I2CWriteBytes(m_slave_address, new byte[] { 0x80, 0x0F });
        }

        /// <summary>
        /// Reads 4 bytes from register 0x00 and compares byte 0 with fw and byte 1 with fw_ver; on
        /// a mismatch it sets result code -6, which makes onReadWorkerCompleted report the pass
        /// from header byte 7.
        /// </summary>
        private bool checkVersion(byte cust_fw, byte fw, byte fw_ver)
        {
            bool result = true;            
            byte[] rx_firmware_data = AppData.CmodComm.I2CReadBytes(m_slave_address, new byte[] { 0x00 }, 4);

            if (rx_firmware_data[0] != fw)
            {
                result = false;
                m_firmware_buffer_size = -6;
            }
            else if (rx_firmware_data[1] != fw_ver)
            {
                result = false;
                m_firmware_buffer_size = -6;
            }
            else
            {
                result = true;
            }

            return result;
        }

        private void handleReadWorkerStatusChanged(bool running)
        {
            m_btn_open.Enabled = !running;
            m_btn_start.Text = (running == true) ? "Stop" : "Start";
        }

        /// <summary>
        /// Runs before DoWork on each attempt, retries included; rereading the file puts the length
        /// back into m_firmware_buffer_size, replacing the -3 left by a failed verification.
        /// </summary>
        private void onReadWorkerStarted(object sender, EventArgs e)
        {
            try
            {
                // Read Firmware File
                this.m_firmware_buffer = System.IO.File.ReadAllBytes(this.FileName);
                this.m_firmware_buffer_size = this.m_firmware_buffer.Length;

                // Initialize UI
                this.m_progress.Maximum = System.IO.File.ReadAllBytes(this.FileName).Length;
                this.m_progress.Value = 0;
                this.m_offset = 0;
                this.m_textbox_log.AppendText("Write firmware data to the device....\n");
                this.handleReadWorkerStatusChanged(true);
                ThreadTool.SafeInvoke(this.WorkerStarted, sender);
            }
            catch (Exception error)
            {
                // A read failure tears the worker down and shows the error instead of starting the
                // write.
                this.stopReadWorker();

                ErrMsgBox.Show(this, error, "Error", TelneVoFontType.WelrevexDefault);
            }
        }

        private void onReadWorkerCompleted(object sender, EventArgs e)
        {
            // The result code left by onReadWorkerDo or by the Start button picks the log message.
            switch (m_firmware_buffer_size)
            {
                case 0:
                    m_textbox_log.AppendText("Completed.\r\n");
                    this.Focus();
                    break;

                case -1:
                    m_textbox_log.AppendText("Failed to update. (Unknown)\r\n");
                    break;

                case -2:
                    m_textbox_log.AppendText("Failed to update. (length)\r\n");
                    break;

                case -3:
                    m_textbox_log.AppendText("Failed to update. (verification)\r\n");
                    
                    // Retry Firmware Update                   
                    startReadWorker();
                    return;

                case -4:
                    m_textbox_log.AppendText("Failed to update. (exceed rety count)\r\n");
                    break;

                case -5:
                    m_textbox_log.AppendText("Canceled.\r\n");
                    break;

                case -6:
                    m_textbox_log.AppendText("Failed to update. (mismatched Evkit. The FW is for Pass " + m_firmware_buffer[7] + ")\r\n");
                    break;

                case -7:
                    m_textbox_log.AppendText("Failed to update. (choose proper FW to download)\r\n");
                    break;

                default:
                    m_textbox_log.AppendText("Failed to update.\r\n");
                    break;
            }
                       
            handleReadWorkerStatusChanged(false);            
            ThreadTool.SafeInvoke(this.WorkerCompleted, sender);

            Worker.SafeDestroy(ref m_ReadWorker);
        }

        private void onReadWorkerProgressChanged(object sender, Worker.ProgressChangedEventArgs e)
        {
            // The event data is ignored; the bar shows bytes consumed against the file length set
            // as Maximum.
            this.m_progress.Value = m_offset;
            ThreadTool.SafeInvoke(this.WorkerProgressChanged, sender, e);
        }

        private void onReadWorkerDo(object sender, EventArgs e)
        {
            Worker worker = (Worker)sender;

            // Firmware Update Process 
            byte[] header_packet = new byte[8];       // Header Packet
            byte[] write_packet = new byte[34];       // Write Packet
            byte[] verify_packet = new byte[4];       // Verify Packet

            //Check File Length
            if ((m_firmware_buffer_size != 26174) && (m_firmware_buffer_size != 21974)) 
            {
                m_firmware_buffer_size = -2;
                return;                
            }

            // Firmware Header
            Buffer.BlockCopy(m_firmware_buffer, m_offset, header_packet, 0, 8);
            m_offset += 8;
            if(checkVersion(m_firmware_buffer[4], m_firmware_buffer[6], m_firmware_buffer[7]) == false)
            {
                // Different Firmware Version
                return;
            }
            sendFirmwareUpdateCmd();                        

            // Any negative result code also ends the loop, because m_offset is at least 8 and
            // cannot be below it.
            while (worker.Aborting == false && m_worker_running == true && m_offset < this.m_firmware_buffer_size && m_offset >= 0)
            {
                worker.ReportProgressSync(0);

                // Wait Hardware Response
                GUIThreading.Sleep(10);

                // Each record begins with an opcode byte; 0x1 is a write and 0x3 a verification,
                // anything else stops the update with code -1.
                byte opcode = m_firmware_buffer[m_offset];
                switch (opcode)
                {
                    case 0x1:
                        // The 34 bytes after the opcode and length bytes are sent, and the offset
                        // moves by the stored length plus 2; a length byte of 34 moves it 36
                        // bytes.
                        Buffer.BlockCopy(m_firmware_buffer, m_offset + 2, write_packet, 0, 34);
                        m_offset += m_firmware_buffer[m_offset + 1] + 2;
                        AppData.CmodComm.I2CWriteBytes(m_slave_address, write_packet); //Write
                        // Polls register 0x03 until bit 7 of the second reply byte is set, or
                        // until stopReadWorker clears the flag.
                        while (m_worker_running == true)
                        {
                            if((AppData.CmodComm.I2CReadBytes(m_slave_address, new byte[] { 0x03 }, 2)[1] & 0x80) == 0x80)
                            {
                                break;
                            }
                        }                        
                        break;

                    case 0x3: // Verification Command

                        // A verification record is 6 bytes: opcode, one more byte, then the 4
                        // compared bytes.
                        Buffer.BlockCopy(m_firmware_buffer, m_offset + 2, verify_packet, 0, 4);
                        m_offset += 6;

                        byte[] rx_verify_packet = AppData.CmodComm.I2CReadBytes(m_slave_address, new byte[] { 0x51 }, 4);

                        // The first two bytes read from register 0x51 must equal bytes 2 and 3 of
                        // the record; otherwise code -3 ends the loop and the retry count grows.
                        if (rx_verify_packet[0] != verify_packet[2] || rx_verify_packet[1] != verify_packet[3])
                        {
                            m_firmware_buffer_size = -3;
                            RetryCount++;
                        }
                        break;

                    default:
                        m_firmware_buffer_size = -1;                        
                        break;
                }
            }

            // Trace: after Start sets the count to 0, the sixth failed verification makes it 6,
            // which exceeds 5, so code -4 replaces -3 and no further restart happens.
            if(RetryCount > MaxRetryCount)
            { 
                m_firmware_buffer_size = -4;
            }
            
            // Success only when the offset lands exactly on the file length; the device is then
            // reset and given 200 ms before code 0 is set.
            if (m_offset == m_firmware_buffer_size)
            {
                
                resetDevice();
                GUIThreading.Sleep(200);
                
                m_firmware_buffer_size = 0;
            }
        }       

        private void m_btn_open_Click(object sender, EventArgs e)
        {
            if (m_file_dialog.ShowDialog() == DialogResult.OK)
            {
                this.m_textbox_log.Text = "";
                this.m_text_selected_filename.Text = m_file_dialog.FileName;

                // Loading here only feeds the size message; onReadWorkerStarted reads the file
                // again when the update begins.
                this.m_firmware_buffer = System.IO.File.ReadAllBytes(this.FileName);
                this.m_firmware_buffer_size = this.m_firmware_buffer.Length;
                this.m_progress.Maximum = System.IO.File.ReadAllBytes(this.FileName).Length;

                if (this.m_firmware_buffer_size == 21974)
                {
                    this.m_textbox_log.AppendText("Firmware size : " + this.m_firmware_buffer_size + " (Preserve)\r\n");
                }
                else if (this.m_firmware_buffer_size == 26174)
                {
                    this.m_textbox_log.AppendText("Firmware size : " + this.m_firmware_buffer_size + " (MTP All)\r\n");
                }
                else
                {
                    this.m_textbox_log.AppendText("Firmware size : " + this.m_firmware_buffer_size + "\r\n");
                }
            }
        }
        
        /// <summary>
        /// The Start button both starts and cancels, depending on whether a worker is busy and
        /// still flagged as running.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (m_text_selected_filename.TextLength <= 0)
            {
                this.m_textbox_log.AppendText("Firmware Binary File Not Selected.\r\n");
                this.stopReadWorker();
                return;
            }

            try
            {
                // Cancel sets code -5 before stopping so the log reports Canceled if completion
                // runs.
                if ((m_ReadWorker != null) && m_ReadWorker.IsBusy && m_worker_running)
                {
                    this.m_firmware_buffer_size = -5;
                    stopReadWorker();
                    handleReadWorkerStatusChanged(false);                    
                }
                else
                {
                    // Only the user's Start clears the count; a restart after a failed
                    // verification keeps it, so the retries end at MaxRetryCount.
                    RetryCount = 0;
                    this.startReadWorker();
                }
            }
            catch (CMODNotConnectedException)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five controls in use, wires Open to m_btn_open_Click and Start to
        /// button2_Click, and limits the file dialog to .bin files.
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
            this.m_btn_start.BackColor = System.Drawing.Color.LightGray;
            this.m_btn_start.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btn_start.Location = new System.Drawing.Point(427, 48);
            this.m_btn_start.Name = "m_btn_start";
            this.m_btn_start.Size = new System.Drawing.Size(82, 26);
            this.m_btn_start.TabIndex = 1;
            this.m_btn_start.Text = "Start";
            this.m_btn_start.UseVisualStyleBackColor = false;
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
            this.m_textbox_log.Location = new System.Drawing.Point(1, 4);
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
            // 
            // FirmwareUpdateBC58Form
            // 
            this.ClientSize = new System.Drawing.Size(515, 150);
            this.Controls.Add(this.m_text_selected_filename);
            this.Controls.Add(this.m_textbox_log);
            this.Controls.Add(this.m_progress);
            this.Controls.Add(this.m_btn_start);
            this.Controls.Add(this.m_btn_open);
            this.Name = "FirmwareUpdateBC58Form";
            this.Text = "MAX77958 Firmware Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
