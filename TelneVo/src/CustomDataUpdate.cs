// "Config Block Update": writes a customer or device config block file (the opcode and its
// arguments, as the UIC command page saves them) straight to the device at I2C 0x4A, the way
// ActionTableUpdate writes a CUS script; DGCustomUpdateForm is the dongle flavour.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Library.CmodFirmwareUpgrader;
using TelneVo.Resources;
using TelneVo.Setup;

namespace TelneVo
{
    public partial class CustomDataUpdate : TelneVoFormBase
    {
        /// <summary>
        /// The register address 0x21, then 33 bytes for 0x21 to 0x41: the opcode and up to 31
        /// arguments fill 0x21 to 0x40, and the write reaching 0x41 runs the command.
        /// </summary>
        private const int FRAME_SIZE = 34;

        /// <summary>
        /// The reply starts at 0x51 with the opcode it answers.
        /// </summary>
        private const byte RESPONSE_REGISTER = 0x51;

        private byte[] m_customwr_buffer;
        private int m_customwr_buffer_size;
        private int m_customwr_err;
        private int m_offset;
        private bool m_worker_running;

        private byte m_slave_address = 0x4A;

        private Worker m_ReadWorker;

        public CustomDataUpdate()
        {
            InitializeComponent();
        }

        private string FileName
        {
            get { return m_file_dialog.FileName; }
        }

        private void stopReadWorker()
        {
            m_worker_running = false;
            Worker.SafeDestroy(ref m_ReadWorker);
        }

        private void startReadWorker()
        {
            this.stopReadWorker();
            m_ReadWorker = new Worker("Custom Data Update");
            m_ReadWorker.WorkStarted += onReadWorkerStarted;
            m_ReadWorker.WorkCompleted += onReadWorkerCompleted;
            m_ReadWorker.ProgressChanged += onReadWorkerProgressChanged;
            m_ReadWorker.DoWork += onReadWorkerDo;
            m_worker_running = true;
            m_ReadWorker.RunWorkerAsync();
        }

        private void handleReadWorkerStatusChanged(bool running)
        {
            m_btn_open.Enabled = !running;
            m_btn_start.Text = running ? "Stop" : "Start";
        }

        private void onReadWorkerStarted(object sender, EventArgs e)
        {
            try
            {
                // The file is read again at start, so the contents at Start are written.
                m_customwr_buffer = File.ReadAllBytes(this.FileName);
                m_customwr_buffer_size = m_customwr_buffer.Length;
                m_progress.Maximum = m_customwr_buffer_size;
                m_progress.Value = 0;
                m_offset = 0;
                m_customwr_err = (int)CustomUpdateError.Unknown;

                m_textbox_log.AppendText("Write Custom Data to the MTP....\r\n");
                this.handleReadWorkerStatusChanged(true);
            }
            catch (Exception ex)
            {
                this.stopReadWorker();
                ErrMsgBox.Show(this, ex, "Error", TelneVoFontType.CalteRel);
            }
        }

        private void onReadWorkerCompleted(object sender, EventArgs e)
        {
            switch (m_customwr_err)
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
                case (int)CustomUpdateError.UserCanceled:
                    m_textbox_log.AppendText("Canceled.\r\n");
                    break;
                default:
                    m_textbox_log.AppendText("Failed to update.\r\n");
                    break;
            }

            this.handleReadWorkerStatusChanged(false);
            Worker.SafeDestroy(ref m_ReadWorker);
        }

        private void onReadWorkerProgressChanged(object sender, Worker.ProgressChangedEventArgs e)
        {
            m_progress.Value = m_offset;
        }

        private void onReadWorkerDo(object sender, EventArgs e)
        {
            Worker worker = (Worker)sender;

            // An empty file has no opcode, and one of 33 bytes or more does not fit the frame.
            if (m_customwr_buffer_size == 0 || m_customwr_buffer_size >= FRAME_SIZE - 1)
            {
                m_customwr_err = (int)CustomUpdateError.Length;
                return;
            }
            if (worker.Aborting || !m_worker_running) return;

            // Opcode frame: the opcode register's address, then the file; the unused tail stays
            // zero up to and including ActionWrite (0x41).
            byte[] frame = new byte[FRAME_SIZE];
            frame[0] = (byte)MAX77958C_FW_OPCode.DG;
            Buffer.BlockCopy(m_customwr_buffer, 0, frame, 1, m_customwr_buffer_size);
            AppData.CmodComm.I2CWriteBytes(m_slave_address, frame);

            m_offset = m_customwr_buffer_size;
            worker.ReportProgressSync(0);

            // The device answers a command with its opcode first.
            Thread.Sleep(200);
            byte[] response = AppData.CmodComm.I2CReadBytes(m_slave_address, new byte[] { RESPONSE_REGISTER }, 1);
            m_customwr_err = response[0] == m_customwr_buffer[0] ?
                (int)CustomUpdateError.OK : (int)CustomUpdateError.Unknown;
        }

        private void m_btn_open_Click(object sender, EventArgs e)
        {
            if (m_file_dialog.ShowDialog() == DialogResult.OK)
            {
                m_textbox_log.Text = "";
                m_text_selected_filename.Text = m_file_dialog.FileName;
                m_customwr_buffer = File.ReadAllBytes(this.FileName);
                m_customwr_buffer_size = m_customwr_buffer.Length;
                m_progress.Maximum = m_customwr_buffer_size;
                // The first byte is the opcode the block was saved from.
                if (m_customwr_buffer_size > 0 && m_customwr_buffer[0] == (byte)CustomUpdateData.CustomConfigData)
                {
                    m_textbox_log.AppendText("Custom Config Data Size : " + m_customwr_buffer_size + "\r\n");
                }
                else if (m_customwr_buffer_size > 0 && m_customwr_buffer[0] == (byte)CustomUpdateData.DeviceCfgData)
                {
                    m_textbox_log.AppendText("Device Config Data Size : " + m_customwr_buffer_size + "\r\n");
                }
                else
                {
                    m_textbox_log.AppendText("Not Suitable Binary for Customer Data...\r\n");
                }
            }
        }

        private void m_btn_start_Click(object sender, EventArgs e)
        {
            if (m_text_selected_filename.TextLength <= 0)
            {
                m_textbox_log.AppendText("Custom Data Binary File Not Selected.\r\n");
                return;
            }

            // Stop: the code is set first, so the completion reads as Canceled.
            if (m_ReadWorker != null && m_ReadWorker.IsBusy && m_worker_running)
            {
                m_customwr_err = (int)CustomUpdateError.UserCanceled;
                this.stopReadWorker();
                this.handleReadWorkerStatusChanged(false);
                return;
            }

            this.startReadWorker();
        }
    }
}
