/*
 * Writes a small custom-data binary of 1 to 32 bytes to a device over I2C from a background
 * worker. Open loads the file and logs what kind it is from its first byte. Start launches a
 * Worker: its start handler reloads the file and resets state, its work handler sets the dongle
 * path, runs the update handshake, sends the block with an ActionWrite and checks the echo, and
 * its completion handler logs the result code. The result passes from the worker to the UI only
 * through m_actionwr_err. m_worker_running is the flag the polling loops watch, so Stop can end
 * them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TelneVo.Setup;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Library.CmodFirmwareUpgrader;

namespace TelneVo
{
    public partial class DGCustomUpdateForm : TelneVoFormBase
    {
        /// <summary>
        /// Holds the file bytes loaded by Open and loaded again when the worker starts;
        /// onReadWorkerDo sends them after a one-byte opcode.
        /// </summary>
        private byte[] m_actionwr_buffer;
        private int m_actionwr_buffer_size;
        /// <summary>
        /// Set at start to 1 + size / 28; for example, a 20-byte file gives 1 + 0 = 1.
        /// </summary>
        private int m_actionwr_pos;
        /// <summary>
        /// Each start sets it back; then only the failure paths, cancel and resetDevice write it.
        /// onReadWorkerCompleted reports whatever value is held when the worker ends.
        /// </summary>
        private int m_actionwr_err = -13;
        /// <summary>
        /// Set true just before the worker runs and false by stopReadWorker; every register-0x04
        /// poll loop exits once it turns false, so Stop ends a wait on the device.
        /// </summary>
        private bool m_worker_running;
        /// <summary>
        /// Zeroed by stopReadWorker and by handleReadWorkerStatusChanged.
        /// </summary>
        private int retry_count = 0;
        private int max_retry_count = 5;

        /// <summary>
        /// Address of the chip that receives the data block. It starts at 0x4A; dongleSIDchangeCmd
        /// moves it to 0x4C, and no shown step moves it back.
        /// </summary>
        private byte bc58_slave_address = (byte)0x4A;
        /// <summary>
        /// Dongle address used for the path, handshake and info reads; only dongleSIDchangeBackCmd
        /// assigns it, and then back to 0x4A.
        /// </summary>
        private byte dongle_slave_address = (byte)0x4A;

        private Worker m_ReadWorker;
        /// <summary>
        /// Raised again for outside listeners through ThreadTool.SafeInvoke from the matching
        /// worker handlers, with the worker as sender.
        /// </summary>
        public event EventHandler WorkerStarted;
        public event EventHandler WorkerCompleted;
        public event EventHandler<Worker.ProgressChangedEventArgs> WorkerProgressChanged;

        

        public DGCustomUpdateForm() {
            InitializeComponent();
        }

        private void FirmwareUpdateForm_Load(object sender, EventArgs e) {
        }


        private int RetryCount {
            get { return retry_count; }
            set { retry_count = value; }
        }

        private int MaxRetryCount {
            get { return max_retry_count; }
            set { } // unused
        }

        private string FileName {
            get { return m_file_dialog.FileName; }
            set { } // unused
        }

        /// <summary>
        /// True only while a worker exists and reports itself busy.
        /// </summary>
        public bool IsRunning {
            get { return m_ReadWorker != null && m_ReadWorker.IsBusy; }
        }

        /// <summary>
        /// Progress position shown by onReadWorkerProgressChanged: zero at start, then the file
        /// length once the block is sent, which is within the bar maximum set from that same
        /// length.
        /// </summary>
        private int m_offset;

        /// <summary>
        /// Clears the run flag first so loops in a running worker end, zeroes the retry counter,
        /// then destroys the worker through Worker.SafeDestroy, which takes the field by reference.
        /// </summary>
        private void stopReadWorker() {
            m_worker_running = false;
            RetryCount = 0;
            Worker.SafeDestroy(ref m_ReadWorker);
        }

        /// <summary>
        /// Tears down any earlier worker first, so each start gets a fresh Worker with all four
        /// handlers attached and the run flag raised before RunWorkerAsync.
        /// </summary>
        private void startReadWorker() {
            this.stopReadWorker();
            m_ReadWorker = new Worker("Custom Data Update");
            m_ReadWorker.WorkStarted += onReadWorkerStarted;
            m_ReadWorker.WorkCompleted += onReadWorkerCompleted;
            m_ReadWorker.ProgressChanged += onReadWorkerProgressChanged;
            m_ReadWorker.DoWork += onReadWorkerDo;
            m_worker_running = true;
            m_ReadWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Takes the 4 bytes at offset 2 of each 7-byte record and packs them end to end; for
        /// src_size 2 it copies source bytes 2–5 and 9–12 into an 8-byte buffer, which replaces
        /// m_actionwr_buffer and its size. The source must hold at least 7 * (src_size - 1) + 6
        /// bytes.
        /// </summary>
        void adapteActionWriteData(byte[] src_buffer, int src_size) {
            int cnt = 0;
            int dst_cnt = 0;
            byte[] dst_buffer = new byte[src_size * 4];

            for (cnt = 0; cnt < src_size; cnt++) {
                Buffer.BlockCopy(src_buffer, cnt * 7 + 2, dst_buffer, dst_cnt * 4, 4);
                dst_cnt++;
            }
            m_actionwr_buffer = dst_buffer;
            m_actionwr_buffer_size = m_actionwr_buffer.Length;

        }

        /// <summary>
        /// Returns true only when a device answers at 0x4C, after reading its register 0 and two
        /// bytes at register 0x02 of the dongle; otherwise it reads register 0 of the dongle if one
        /// is present and returns false.
        /// </summary>
        bool dongleSIDchangeCmd() {

            // Set before the probe, so the address stays 0x4C even when false is returned.
            bc58_slave_address = (byte)0x4C;
            if (AppData.CmodComm.I2CExists(bc58_slave_address)) {
                AppData.CmodComm.I2CReadBytes(bc58_slave_address, new byte[] { 0 }, 1);
                AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x2 }, 2);
                return true;
            }
            else {
                if (AppData.CmodComm.I2CExists(dongle_slave_address)) {
                    AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0 }, 1);
                }
                return false;
            }

        }

        /// <summary>
        /// Writes 0xF1 0xEE to the dongle and one byte pair each to addresses 0xC4 and 0xE4, points
        /// the dongle address back at 0x4A, waits 200 ms, and returns true only if a device then
        /// answers there.
        /// </summary>
        bool dongleSIDchangeBackCmd() {
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, new byte[] { 0xF1, 0xEE });

            // recovery :  0xc4, 0x32, 0x0c, 0xe4, 0x13, 0x25
            AppData.CmodComm.I2CWriteBytes(0xC4, new byte[] { 0x32, 0x0c });
            AppData.CmodComm.I2CWriteBytes(0xE4, new byte[] { 0x13, 0x25 });
            dongle_slave_address = 0x4A;
            GUIThreading.Sleep(200);

            if (AppData.CmodComm.I2CExists(dongle_slave_address)) {
                AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0 }, 1);
                return true;
            }

            return false;

        }

        /// <summary>
        /// Sends a Write_Cmd1 frame and then a Read_Cmd1 frame to the dongle, each followed by a
        /// wait for bit 7 of register 0x04, then reads 32 info bytes at 0x51. Returns true only if
        /// bytes 5, 7 and 8 are 1, 0x6A and 0x0B and dongleSIDchangeCmd finds the device at 0x4C.
        /// </summary>
        bool sendFirmwareUpdateCmd() {
            bool retVal = false;
            // 34-byte frame laid out as opcode, inner opcode and two argument bytes, with the rest
            // zero.
            byte[] data = new byte[sizeof(byte) * 34];

            byte device_version_major = AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0xC }, 1)[0];
            data[0] = (byte)MAX77958C_FW_OPCode.DG;
            data[1] = (byte)MAX77958C_FW_InnerOPCode.Write_Cmd1;
            data[2] = (byte)0x06;
            data[3] = (byte)0x81;
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, data);
            endOpcodeSendCmd();

            // Spins on bit 7 of register 0x04 with no delay or timeout; if the run flag is cleared
            // the loop exits and the method goes on to the next command anyway.
            while (m_worker_running) {
                byte[] buffer = AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x04 }, 1);

                if ((buffer[0] & 0x80) == 0x80) {
                    break;
                }
            }

            // Cleared so the Read_Cmd1 frame carries no argument bytes left over from the write
            // frame.
            Array.Clear(data, 0, data.Length);

            data[0] = (byte)MAX77958C_FW_OPCode.DG;
            data[1] = (byte)MAX77958C_FW_InnerOPCode.Read_Cmd1;
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, data);
            endOpcodeSendCmd();

            while (m_worker_running) {
                byte[] buffer = AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x04 }, 1);

                if ((buffer[0] & 0x80) == 0x80) {
                    break;
                }
            }

            byte[] device_info_value = AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x51 }, 32);


            if (device_info_value[5] == 1 && device_info_value[7] == 0x6a && device_info_value[8] == 0x0b) {
                if (dongleSIDchangeCmd()) {
                    retVal = true;
                }
            }


            return retVal;
        }

        /// <summary>
        /// Marks the run as successful by storing zero; it sends nothing to the device.
        /// </summary>
        void resetDevice() {
            m_actionwr_err = 0;
        }

        /// <summary>
        /// Requests ActiveNormal_Pass mode and returns true once bit 7 of register 0x04 is set; if
        /// the run flag is cleared first it returns false.
        /// </summary>
        bool DonglePahtSet() {
            bool retVal = false;
            byte[] data = new byte[sizeof(byte) * 34];
            data[0] = (byte)MAX77958C_FW_OPCode.DG;
            data[1] = (byte)MAX77958C_FW_InnerOPCode.Mode_Chg;
            data[2] = 0x00;
            data[3] = (byte)MAX77958C_FW_ModeChg.ActiveNormal_Pass;
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, data);
            endOpcodeSendCmd();

            while (m_worker_running) {
                byte[] buffer = AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x04 }, 1);

                if ((buffer[0] & 0x80) == 0x80) {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// While running, Open is disabled and the Start button reads "Stop"; otherwise the
        /// reverse.
        /// </summary>
        private void handleReadWorkerStatusChanged(bool running) {
            m_btn_open.Enabled = !running;
            m_btn_start.Text = (running == true) ? "Stop" : "Start";
            this.RetryCount = 0;
        }

        /// <summary>
        /// Two-byte write to the block chip: the ActionWrite opcode followed by a zero.
        /// </summary>
        void sendActionBlockUpdateEnd() {
            AppData.CmodComm.I2CWriteBytes(bc58_slave_address, new byte[] { (byte)MAX77673_FW_OPCode.ActionWrite, 0x00 });
        }

        void endOpcodeSendCmd() {
            
        }

        /// <summary>
        /// The file is read again here, so a change made after Open is picked up. A read failure
        /// stops the worker and shows the exception instead of starting the run.
        /// </summary>
        private void onReadWorkerStarted(object sender, EventArgs e) {

            try {
                m_actionwr_buffer = File.ReadAllBytes(this.FileName);
                m_actionwr_buffer_size = m_actionwr_buffer.Length;
                m_progress.Maximum = File.ReadAllBytes(this.FileName).Length;
                m_progress.Value = (int)0;

                m_offset = 0;
                m_actionwr_err = -13;
                m_actionwr_pos = 1 + (m_actionwr_buffer_size / 28);
                m_textbox_log.AppendText("Write Custom Data to the MTP....\n");
                this.handleReadWorkerStatusChanged(true);
                ThreadTool.SafeInvoke(this.WorkerStarted, sender);
            } catch (Exception ex) {
                this.stopReadWorker();
                ErrMsgBox.Show(this, ex, "Error", TelneVo.Resources.TelneVoFontType.CalteRel);
            }
        }

        /// <summary>
        /// Turns m_actionwr_err into a log message once the work handler ends. For every code
        /// except Verification it then resets the buttons, raises WorkerCompleted and destroys the
        /// worker.
        /// </summary>
        private void onReadWorkerCompleted(object sender, EventArgs e)
        {
            switch (m_actionwr_err)
            {
                case (int)CustomUpdateError.OK:
                    m_textbox_log.AppendText("Completed.\r\n");
                    this.Focus();
                    break;
                case (int)CustomUpdateError.Unknown:
                    m_textbox_log.AppendText("Failed to update. (Unknown)\r\n");
                    break;
                case (int)CustomUpdateError.Length:
                    m_textbox_log.AppendText("Failed to update. (length??)\r\n");
                    break;
                case (int)CustomUpdateError.Verification:
                    m_textbox_log.AppendText("Failed to update. (verification)\r\n");
                    // Verification restarts the whole run and returns early, so the buttons stay
                    // in the running state and WorkerCompleted is not raised for this attempt.
                    this.startReadWorker();
                    return;
                case (int)CustomUpdateError.RetryCountExceed:
                    m_textbox_log.AppendText("Failed to update. (exceed rety count)\r\n");
                    break;
                case (int)CustomUpdateError.UserCanceled:
                    m_textbox_log.AppendText("Canceled.\r\n");
                    break;
                case (int)CustomUpdateError.CheckVersion:
                    m_textbox_log.AppendText("Need to check version.\r\n" + 
                        "FW File Version : " + this.m_actionwr_buffer[4].ToString("X2") + this.m_actionwr_buffer[5].ToString("X2"));
                    break;
                case (int)CustomUpdateError.CheckDevice:
                    m_textbox_log.AppendText("Need to check the connect device.\r\n");
                    break;
                case (int)CustomUpdateError.DeviceReset:
                    m_textbox_log.AppendText("Target Device Reset Fail.\r\n");
                    break;
                case (int)CustomUpdateError.DongleSIDBack:
                    m_textbox_log.AppendText("Dongle SID back Fail.\r\n");
                    break;
                case (int)CustomUpdateError.DongleFwUpdare:
                    m_textbox_log.AppendText("Dongle Path Set Fail.\r\n");
                    break;
                case (int)CustomUpdateError.DongleCfgUpdatedisabled:
                    m_textbox_log.AppendText(" \r\n");
                    m_textbox_log.AppendText("Failed to update.\r\n");
                    m_textbox_log.AppendText("Dongle FW Update is Disabled. Review Device Configuration.\r\n");
                    m_textbox_log.AppendText("Please Try After Write Devie Configuration.\r\n");
                    break;
                default:
                    m_textbox_log.AppendText("Failed to update.\r\n");
                    break;
            }

            this.handleReadWorkerStatusChanged(false);
            ThreadTool.SafeInvoke(this.WorkerCompleted, sender);
            Worker.SafeDestroy(ref m_ReadWorker);
        }

        /// <summary>
        /// Copies m_offset into the bar, forwards the event, then pauses for 200 ms.
        /// </summary>
        private void onReadWorkerProgressChanged(object sender, Worker.ProgressChangedEventArgs e) {
            m_progress.Value = (int) m_offset;
            ThreadTool.SafeInvoke(this.WorkerProgressChanged, sender, e);
            GUIThreading.Sleep(200);
        }

        /// <summary>
        /// Runs the update sequence on the worker; every exit path leaves its result in
        /// m_actionwr_err for onReadWorkerCompleted.
        /// </summary>
        private void onReadWorkerDo(object sender, EventArgs e) {
            Worker worker = (Worker)sender;

            // Empty files and files of 33 bytes or more stop here, before any I2C traffic, and are
            // reported as a Length error.
            if (m_actionwr_buffer_size == 0 || m_actionwr_buffer_size >= 33) {
                m_actionwr_err = (int)CustomUpdateError.Length;
                return;
            }


            // A failed path set is reported as DongleFwUpdare, and a successful path set followed
            // by a failed handshake as CheckDevice; the block goes out only when both succeed.
            if (DonglePahtSet()) {
                if (!sendFirmwareUpdateCmd()) {
                    m_actionwr_err = (int)CustomUpdateError.CheckDevice;
                    return;
                }
            } else {
                m_actionwr_err = (int)CustomUpdateError.DongleFwUpdare;
                return;
            }

            // The block then goes to the updated chip as CustomDataUpdate writes it: the opcode
            // register's address and the file, run by ActionWrite; the chip answers with the
            // block's opcode at 0x51.
            byte[] frame = new byte[33];
            // The 33-byte frame holds one opcode byte plus up to 32 file bytes; a 20-byte file
            // fills bytes 1–20 and leaves 21–32 zero.
            frame[0] = (byte)MAX77958C_FW_OPCode.DG;
            Buffer.BlockCopy(m_actionwr_buffer, 0, frame, 1, m_actionwr_buffer_size);
            // By this point sendFirmwareUpdateCmd has succeeded, so bc58_slave_address is 0x4C.
            AppData.CmodComm.I2CWriteBytes(bc58_slave_address, frame);
            sendActionBlockUpdateEnd();
            m_offset = m_actionwr_buffer_size;
            worker.ReportProgressSync(0);

            // Success means the first byte read back at 0x51 equals the file's first byte; any
            // other value gives Unknown.
            if (AppData.CmodComm.I2CReadBytes(bc58_slave_address, new byte[] { 0x51 }, 1)[0] == m_actionwr_buffer[0]) {
                resetDevice();
            } else {
                m_actionwr_err = (int)CustomUpdateError.Unknown;
            }
        }

        /// <summary>
        /// Cancelling the dialog changes nothing. After OK the log is cleared and the file is
        /// loaded; its first byte decides which kind is logged, and an empty or unrecognised file
        /// only logs a warning, since Start does not check the kind.
        /// </summary>
        void m_btn_open_Click(object sender, EventArgs e) {
            if (m_file_dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                m_textbox_log.Text = "";
                m_text_selected_filename.Text = m_file_dialog.FileName;
                m_actionwr_buffer = File.ReadAllBytes(this.FileName);
                m_actionwr_buffer_size = m_actionwr_buffer.Length;
                m_progress.Maximum = File.ReadAllBytes(this.FileName).Length;
                if (m_actionwr_buffer_size > 0 && m_actionwr_buffer[0] == (byte)CustomUpdateData.CustomConfigData) {
                    m_textbox_log.AppendText("Custom Config Data Size : " + m_actionwr_buffer_size + "\r\n");
                } else if (m_actionwr_buffer_size > 0 && m_actionwr_buffer[0] == (byte)CustomUpdateData.DeviceCfgData) {
                    m_textbox_log.AppendText("Device Config Data Size : " + m_actionwr_buffer_size + "\r\n");
                } else {
                    m_textbox_log.AppendText("Not Suitable Binary for Customer Data...\r\n");
                }
            }
        }

        /// <summary>
        /// Serves as both Start and Stop; an empty file-name field means Open has never completed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
                
                if (m_text_selected_filename.TextLength <= 0) {
                m_textbox_log.AppendText("Custom Data Binary File Not Selected.\r\n");
                this.stopReadWorker();
                return;
                }
                
                // Only a running, busy worker is cancelled. The error code is set before stopping,
                // so UserCanceled is the value held unless the work handler writes another, and
                // the buttons are reset here directly.
                if (m_ReadWorker != null && m_ReadWorker.IsBusy && m_worker_running) {
                    m_actionwr_err = (int)CustomUpdateError.UserCanceled;
                    this.stopReadWorker();
                    this.handleReadWorkerStatusChanged(false);
                    return;
                }

                this.startReadWorker();
        }

        private void m_file_dialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
    }
}
