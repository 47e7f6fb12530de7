/*
 * Loads a .bin firmware image picked by the user and, on Start, runs a background worker that
 * writes it record by record over I2C through AppData.CmodComm, checking verification records as
 * it goes. Open reads the file and logs its size. Start resets the retry count and starts the
 * worker. The worker's start handler rereads the file, the do handler probes the device and
 * streams the records, and the completion handler logs the outcome. m_firmware_buffer_size holds
 * the file length before a run and a result code after it, where 0 is success and negative values
 * are failures. Clearing m_worker_running ends every ready-bit polling loop.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
#region Library References
using TelneVo.Library;
using TelneVo.Library.GUI;
using static TelneVo.Library.Exceptions;
using TelneVo.Resources;
using TelneVo.Setup;
using MaximStyle;
#endregion

namespace TelneVo
{
    /// <summary>
    /// Form whose Open and Start buttons drive the update; every device access goes through
    /// AppData.CmodComm.
    /// </summary>
    public class DGFirmwareUpdateForm : TelneVoFormBase
    {
        //private members of the class.
        private byte[]  m_firmware_buffer   = null;
        /// <summary>
        /// Holds the file length until the worker sets a result code. Any negative code also ends
        /// the record loop, because m_offset &lt; negative is false.
        /// </summary>
        private int     m_firmware_buffer_size  = 0;
        /// <summary>
        /// Every busy-wait loop tests this flag, so clearing it is the only way to end a wait whose
        /// ready bit never sets.
        /// </summary>
        private bool    m_worker_running        = false;
        /// <summary>
        /// Incremented on each verification mismatch. Only the Start button clears it, so it
        /// accumulates across the automatic restarts after case -3.
        /// </summary>
        private int     retry_count             = 0;
        #region Private Data Members
        /// <summary>
        /// A fresh worker is created on each start and released on completion or stop.
        /// </summary>
        private Worker      m_ReadWorker    = null;
        /// <summary>
        /// Read position in m_firmware_buffer. The progress bar shows it directly because its
        /// Maximum is the file length.
        /// </summary>
        private int         m_offset        = 0;
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Starts at 0x4A. dongleSIDchangeCmd and the probe in onReadWorkerDo set it to 0x4C.
        /// Firmware records and the reset command go to this address.
        /// </summary>
        private byte        bc58_slave_address      = 0x4A;
        /// <summary>
        /// Address for the 0x21-prefixed command frames; dongleSIDchangeBackCmd sets it back to
        /// 0x4A.
        /// </summary>
        private byte        dongle_slave_address    = 0x4A;
        /// <summary>
        /// Limit for RetryCount: a mismatch that pushes the count above 5 ends the run with code
        /// -4.
        /// </summary>
        private int         max_retry_count         = 5;

        #region Public Events
        /// <summary>
        /// Forwarded from the worker through ThreadTool.SafeInvoke so other code can follow a run.
        /// </summary>
        public event EventHandler      WorkerStarted;
        public event EventHandler      WorkerCompleted;
        public event EventHandler<TelneVo.Library.GUI.Worker.ProgressChangedEventArgs> WorkerProgressChanged;
        #endregion
        #region Private Controls
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
        private MaximStyle.MaximButton buttonClose;
        private System.Windows.Forms.ListView m_ListView;
        private System.Windows.Forms.ColumnHeader columnHeaderModule;
        private System.Windows.Forms.ColumnHeader columnHeaderNature;
        private System.Windows.Forms.ColumnHeader columnHeaderPlat;
        private System.Windows.Forms.ColumnHeader columnHeaderVersion;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel2;
        private MaximStyle.MaximButton buttonCopyToClipboard;
        #endregion
        /// <summary>
        /// constructor
        /// </summary>
        public DGFirmwareUpdateForm()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        private void FirmwareUpdateForm_Load(object sender, System.EventArgs e)
        {
            
        }

        #region Public Properties

        /// <summary>
        /// Wraps retry_count; the Start button writes it and onReadWorkerDo reads it.
        /// </summary>
        private int RetryCount
        {
            set
            {
                retry_count = value;
            }

            get
            {
                return retry_count;
            }

        }


        /// <summary>
        /// The setter discards its value, so the limit is always the field's 5.
        /// </summary>
        private int MaxRetryCount
        {
            set
            {
            }
            get
            {
                return max_retry_count;
            }

        }
        /// <summary>
        /// The setter ignores its value. The getter returns the dialog's current FileName, so the
        /// start handler rereads whatever file was last chosen.
        /// </summary>
        private String FileName
        {
            set
            {
            }
            get
            {
                return m_file_dialog.FileName;
            }

        }


        /// <summary>
        /// Gets whether the worker thread is currently busy.
        /// </summary>
        public bool IsRunning
        {
            // True only while a worker exists and reports busy.
            get { return m_ReadWorker != null && m_ReadWorker.IsBusy; }
        }
        #endregion
       
        #region Worker Thread Methods

        /// <summary>
        /// stops the current read worker.
        /// </summary>
        private void stopReadWorker()
        {            
            // Cleared before the worker is destroyed so that any polling loop in the do handler
            // exits.
            m_worker_running = false;
            TelneVo.Library.GUI.Worker.SafeDestroy(ref m_ReadWorker);
        }
        /// <summary>
        /// starts the current read worker.
        /// </summary>
        private void startReadWorker()
        {
            // Any earlier worker is released first, so at most one worker is held at a time.
            stopReadWorker();
            m_ReadWorker                    = new TelneVo.Library.GUI.Worker("Firmware Update");
            m_ReadWorker.WorkStarted        += new EventHandler(onReadWorkerStarted);
            m_ReadWorker.WorkCompleted      += new EventHandler(onReadWorkerCompleted);
            m_ReadWorker.ProgressChanged    += new EventHandler<TelneVo.Library.GUI.Worker.ProgressChangedEventArgs>(onReadWorkerProgressChanged);
            m_ReadWorker.DoWork             += new EventHandler(onReadWorkerDo);
            // Set before RunWorkerAsync so the do handler's loops see it true from their first
            // check.
            m_worker_running                = true;
            m_ReadWorker.RunWorkerAsync();
        }

        private void endOpcodeSendCmd()
        {
            
        }

        /// <summary>
        /// Switches the record address to 0x4C. If a device answers there, it reads register 0 from
        /// it and two bytes of register 0x02 from the dongle; otherwise it reads register 0 from
        /// the dongle if present. The bytes read are not kept.
        /// </summary>
        private void dongleSIDchangeCmd()
        {
            bc58_slave_address = 0x4C;

            if( AppData.CmodComm.I2CExists(bc58_slave_address) )
            {
                AppData.CmodComm.I2CReadBytes(bc58_slave_address, new byte[] { 0x00 }, 1);
                AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x02 }, 2);
            }
            else
            {
                if (AppData.CmodComm.I2CExists(dongle_slave_address))
                {
                    AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x00 }, 1);
                }
            }

        }
        /// <summary>
        /// Writes three two-byte sequences to three fixed addresses, points the dongle address back
        /// at 0x4A, waits 200 ms and reports whether a device then answers there.
        /// </summary>
        private bool dongleSIDchangeBackCmd()
        {
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, new byte[] { 0xf1, 0xee}); //F1EE
            AppData.CmodComm.I2CWriteBytes(0xc4, new byte[] { 0x32, 0x0c }); //320C
            AppData.CmodComm.I2CWriteBytes(0xe4, new byte[] { 0x13, 0x37 }); //1337
            dongle_slave_address = 0x4A;

            GUIThreading.Sleep(200);

            if (AppData.CmodComm.I2CExists(dongle_slave_address))
            {
                AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x00 }, 1);
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// Runs two exchanges, each a 34-byte frame starting 0x21 followed by a ready-bit wait. The
        /// 0x34 frame is answered by a 0x35 read-back of 32 bytes from register 0x51. Returns true
        /// when register 0x02 at 0x4C reads 0xFF or the final reply's byte 5 is 0x7F. Some replies
        /// set codes -15, -16 or -17 before returning.
        /// </summary>
        private bool sendFirmwareUpdateCmd()
        {
            bool ret = false;
            byte[] pBuf = new byte[34];
            byte[] rx;
            byte   fid;
            byte   dongle_sum;

            dongle_sum = (AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x0c }, 1))[0];  //Sid

             
            pBuf[0] = 0x21; //OPCode
            pBuf[1] = 0x34;
            pBuf[2] = 0x06;
            pBuf[3] = 0x81;  //ID READ
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, pBuf);

            endOpcodeSendCmd();


            // Polls register 0x04 until bit 7 (0x80) is set. There is no timeout; only the ready
            // bit or a cleared m_worker_running ends it.
            while (m_worker_running)
            {
                if (((AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x04 }, 1))[0] & 0x80) == 0x80)
                    break;
            }
            TelneVo.Library.GUI.GUIThreading.Sleep(500);

            // Zeroes the whole frame so no bytes of the previous command remain in the 34-byte
            // write.
            Array.Clear(pBuf, 0, pBuf.Length);

            pBuf[0] = 0x21; //OPCode
            pBuf[1] = 0x35;
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, pBuf);

            endOpcodeSendCmd();

            while (m_worker_running)
            {
                if (((AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x04 }, 1))[0] & 0x80) == 0x80)
                    break;
            }

            // Reply fields are taken by index from the 32 bytes read at register 0x51.
            rx       = AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x51 }, 32);
            fid      = rx[11];


            // Byte 5 must equal 1, otherwise code -17 is set and false returned.
            if (rx[5] != 1)//Dev ID
            {
                m_firmware_buffer_size = -17;
                return ret;
            }

            // Byte 23 of 0x20 gives -15 and 0x30 gives -16; 0x10 or any other value falls through
            // to the next check.
            if ( (rx[23] == 0x10) || (rx[23] == 0x20) || (rx[23] == 0x30) ) //GPIO SW Use
            {
                if (rx[23] == 0x20)
                {
                    m_firmware_buffer_size = -15;
                    return ret;
                }
                else if(rx[23] == 0x30)
                {
                    m_firmware_buffer_size = -16;
                    return ret;
                }
            }


            // Only a reply with bytes 7 and 8 equal to 0x6A, 0x0B continues; any other reply
            // returns false with no code set here.
            if( (rx[7] == 0x6A) && (rx[8] == 0x0B) )
            {
                Array.Clear(pBuf, 0, pBuf.Length);
                pBuf[0] = 0x21;
                pBuf[1] = 0x34;
                pBuf[2] = 0x06;
                // This 0x34 frame carries 0xFF and echoes reply bytes 11 and 13.
                pBuf[3] = 0xff;
                pBuf[4] = rx[11];
                pBuf[5] = rx[13];
                AppData.CmodComm.I2CWriteBytes(dongle_slave_address, pBuf);
                endOpcodeSendCmd();
                TelneVo.Library.GUI.GUIThreading.Sleep(300);

                while (m_worker_running)
                {
                    if (((AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x04 }, 1))[0] & 0x80) == 0x80)
                        break;
                }

                fid = rx[11];
                // Moves bc58_slave_address to 0x4C so the next read goes to that device.
                dongleSIDchangeCmd();

                // First of two bytes read from register 0x02; the value 0xFF alone makes the
                // method return true.
                byte bc58result = AppData.CmodComm.I2CReadBytes(bc58_slave_address, new byte[] { 0x02 }, 2)[0];

                if (bc58result == 0xff)
                    ret = true;

                Array.Clear(pBuf, 0, pBuf.Length);

                pBuf[0] = 0x21; //OPCode
                pBuf[1] = 0x35;
                AppData.CmodComm.I2CWriteBytes(dongle_slave_address, pBuf);

                endOpcodeSendCmd();

                while (m_worker_running)
                {
                    if (((AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x04 }, 1))[0] & 0x80) == 0x80)
                        break;
                }

                rx = AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x51 }, 32);

                // When byte 9 of the new reply differs from the saved byte 11, a value of 0x88
                // sets -15 and 0x77 sets -16; other values fall through.
                if (fid != rx[9])
                {
                    if (rx[9] == 0x88)
                    {
                        m_firmware_buffer_size = -15;
                        return ret;
                    }
                    else if(rx[9] == 0x77)
                    {
                        m_firmware_buffer_size = -16;
                        return ret;
                    }
                        
                }

                if (rx[5] == 0x7F)//Dev State
                    ret = true;
            }

            return ret;
        }
        /// <summary>
        /// Runs only after the whole file has been written. It sends 0x80, 0x0F to the record
        /// address, waits 200 ms, then repeats the 0x34/0x35 exchange. When the reply's bytes 7 and
        /// 8 are 0x6A, 0x0B it sends command 0x89 and sets success code 0; otherwise it sets -9.
        /// </summary>
        private void resetDevice()
        {
            byte[] pBuf = new byte[34];

            AppData.CmodComm.I2CWriteBytes(bc58_slave_address, new byte[] { 0x80, 0x0F });
            TelneVo.Library.GUI.GUIThreading.Sleep(200);

            pBuf[0] = 0x21; //OPCode
            pBuf[1] = 0x34;
            pBuf[2] = 0x06;
            pBuf[3] = 0x81;  //ID READ
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, pBuf);
            endOpcodeSendCmd();

            while (m_worker_running)
            {
                if (((AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x04 }, 1))[0] & 0x80) == 0x80)
                    break;
            }

            Array.Clear(pBuf, 0, pBuf.Length);

            pBuf[0] = 0x21; //OPCode
            pBuf[1] = 0x35;
            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, pBuf);
            endOpcodeSendCmd();

            while (m_worker_running)
            {
                if (((AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x04 }, 1))[0] & 0x80) == 0x80)
                    break;
            }

            byte[] rx = AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x51 }, 32);

            if ((rx[7] == 0x6A) && (rx[8] == 0x0B))
            {
                Array.Clear(pBuf, 0, pBuf.Length);

                pBuf[0] = 0x21; //OPCode
                pBuf[1] = 0x89;
                AppData.CmodComm.I2CWriteBytes(dongle_slave_address, pBuf);
                endOpcodeSendCmd();

                while (m_worker_running)
                {
                    if (((AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x04 }, 1))[0] & 0x80) == 0x80)
                        break;
                }

                // The only place the success code 0 is set; the completion handler logs it as
                // Completed.
                m_firmware_buffer_size = 0;
            }
            else
            {
                m_firmware_buffer_size = -9;
                return;
            }
        }

        /// <summary>
        /// Sends one 0x06 command frame and returns true once the ready bit is seen. It returns
        /// false only when m_worker_running is cleared first.
        /// </summary>
        private bool DonglePahtSet()
        {
            bool ret = false;
            byte[] pBuf = new byte[34];

            pBuf[0] = 0x21;
            pBuf[1] = 0x06;
            pBuf[2] = 0x00;
            pBuf[3] = 0x12;

            AppData.CmodComm.I2CWriteBytes(dongle_slave_address, pBuf);

            endOpcodeSendCmd();

            while (m_worker_running)
            {
                if (((AppData.CmodComm.I2CReadBytes(dongle_slave_address, new byte[] { 0x04 }, 1))[0] & 0x80) == 0x80)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }


        /// <summary>
        /// Switches to 0x4C, sends 0xC0, 0x01 there and reads seven bytes of register 0x51 up to
        /// five times with no delay between reads. If bytes 1 and 2 are both 0xFF, it restores the
        /// dongle address and returns true.
        /// </summary>
        private bool DongleFWUpdateModeSet()
        {
            bool ret = false;
            byte[] pBuf = new byte[34];
            byte[] rx;
            
            int ii = 0;

            dongleSIDchangeCmd();

            pBuf[0] = 0x21;
            pBuf[1] = 0xc0;
            pBuf[2] = 0x01;

            AppData.CmodComm.I2CWriteBytes(bc58_slave_address, pBuf);

            endOpcodeSendCmd();

            while (m_worker_running && (ii < 5))
            {
                rx = AppData.CmodComm.I2CReadBytes(bc58_slave_address, new byte[] { 0x51 }, 7);
                if ((rx[1]== 0xFF) && (rx[2] == 0xFF) )
                {
                    dongleSIDchangeBackCmd();
                    ret = true;
                    break;
                }
                ii++;
            }


            return ret;


        }
        /// <summary>
        /// While running, Open is disabled and Start is relabelled Stop, since the same button both
        /// starts and stops.
        /// </summary>
        private void handleReadWorkerStatusChanged(bool running)
        {            
            m_btn_open.Enabled  = !running;   
            m_btn_start.Text    = running ? "Stop" : "Start";
        }
        /// <summary>
        /// Start event for the read worker.
        /// </summary>
        private void onReadWorkerStarted(object sender, EventArgs e)
        {
            try
            {
                // The file is reread here, so the run uses the file's content at start time rather
                // than at Open.
                m_firmware_buffer           = File.ReadAllBytes(FileName);
                m_firmware_buffer_size      = m_firmware_buffer.Length;
                m_progress.Maximum          = File.ReadAllBytes(FileName).Length;
                m_progress.Value            = 0;
                // Each run, including an automatic restart, begins at offset 0 with the length
                // restored as m_firmware_buffer_size.
                m_offset                    = 0;
                m_textbox_log.AppendText("Write firmware data to the device....\n");
                handleReadWorkerStatusChanged(true);
                ThreadTool.SafeInvoke(WorkerStarted, sender);
            }
            catch(Exception ex)
            {
                // A read failure such as a missing file releases the worker and shows the
                // exception.
                stopReadWorker();
                ErrMsgBox.Show(this, ex, "Error", TelneVoFontType.MaximDefault);
            }
           
        }
        /// <summary>
        /// Stop event for the read worker.
        /// </summary>
        private void onReadWorkerCompleted(object sender, EventArgs e)
        {
            // Maps the result code to a log message. For example, a mismatch sets -3 and the
            // worker is restarted with RetryCount kept. Five such restarts take the count to 5. A
            // sixth mismatch makes it 6, which exceeds 5, so the do handler overwrites -3 with -4
            // and the run ends as exceeding the retry count.
            switch (m_firmware_buffer_size)
            {
                case 0:
                    {
                        m_textbox_log.AppendText("Completed.\r\n");
                        this.Focus();
                    }
                    break;
                case -1:
                    m_textbox_log.AppendText("Failed to update. (Unknown)\r\n");
                    break;
                case -2:
                    m_textbox_log.AppendText("Failed to update. (length??)\r\n");
                    break;
                case -3:
                    m_textbox_log.AppendText("Failed to update. (verification)\r\n");
                    // Returns before the shared cleanup below, so WorkerCompleted is not raised
                    // and the button stays Stop during the restart.
                    startReadWorker();
                    return;
                case -4:
                    m_textbox_log.AppendText("Failed to update. (exceed rety count)\r\n");
                    break;
                case -5:
                    m_textbox_log.AppendText("Canceled.\r\n");
                    break;
                case -6:
                    // Shows bytes 4 and 5 of the firmware file as two-digit hex.
                    m_textbox_log.AppendText("Need to check version.\r\nFW File Version : "+ m_firmware_buffer[4].ToString("X2") + m_firmware_buffer[5].ToString("X2"));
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
                case -15:
                    m_textbox_log.AppendText("Dongle FW Update is Failed.\r\n");
                    m_textbox_log.AppendText("Check Spare Default is Written on Device Config.\r\n");
                    break;
                case -16:
                    m_textbox_log.AppendText("Dongle FW Update is Failed.\r\n");
                    m_textbox_log.AppendText("Check SW Control is Written on Device Config.\r\n");
                    break;
                case -17:
                    m_textbox_log.AppendText("Fail to get ID. Try Again.\r\n");
                    break;
                // Any code without its own case, including a length left unchanged when the loop
                // ended early.
                default:
                    m_textbox_log.AppendText("Failed to update.\r\n");
                    break;
            }
            // Reached for every code except -3: it restores the buttons, raises WorkerCompleted
            // and releases the worker, so IsRunning then returns false.
            handleReadWorkerStatusChanged(false);
            ThreadTool.SafeInvoke(WorkerCompleted, sender);
            TelneVo.Library.GUI.Worker.SafeDestroy(ref m_ReadWorker);
        }
        /// <summary>
        /// Progress event for the read worker.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onReadWorkerProgressChanged(object sender, TelneVo.Library.GUI.Worker.ProgressChangedEventArgs e)
        {
            // The bar shows m_offset rather than anything in e; e is only passed on to
            // subscribers.
            m_progress.Value = m_offset;
            ThreadTool.SafeInvoke<TelneVo.Library.GUI.Worker.ProgressChangedEventArgs>(WorkerProgressChanged, sender, e);
        }
        /// <summary>
        /// Method handling the reader worker's do method.  This writes the firmware records to the
        /// device and checks the verification records until the file is done, an error occurs or
        /// the user hits the stop button.  The device is reset after the whole file was written.
        /// </summary>
        /// <param name="sender">the Worker object sending this event</param>
        /// <param name="e">the event args -- not used</param>
        private void onReadWorkerDo(object sender, EventArgs e)
        {
            Worker  worker          = (Worker)sender;
            byte[]  src             = new byte[8];
            byte[]  dst             = new byte[34];
            byte[]  offset_buffer   = new byte[4];
            // Address probed once to decide whether the dongle setup steps are needed.
            byte    i2c_address     = 0x4C;
            byte    dongle_flag     = 0;

            // Only the two image sizes that Open labels are accepted; any other length ends the
            // run with -2.
            if(m_firmware_buffer_size != 26174 && m_firmware_buffer_size != 21974)
            {
                m_firmware_buffer_size = -2;
                return;
            }

            // The first 8 bytes are skipped as a header, so records start at offset 8.
            Buffer.BlockCopy(m_firmware_buffer, m_offset, src, 0, 8);
            m_offset += 8;

            // If register 0x02 at 0x4C returns 0xFF, records go straight to 0x4C. A null reply or
            // any other value leaves dongle_flag 0 and runs the path and update commands first.
            byte[]  buf = AppData.CmodComm.I2CReadBytes(i2c_address, new byte[] { 0x02 }, 2);

            if (buf != null)
            {
                byte id = buf[0];
                if(id == 0xFF)
                {
                    dongle_flag = 1;
                    bc58_slave_address = 0x4C;
                }
            }

            if(dongle_flag == 0)
            {
                if (DonglePahtSet())
                {
                    // A false return sets -7. This overwrites any code sendFirmwareUpdateCmd set
                    // before returning false.
                    if( !sendFirmwareUpdateCmd() )
                    {
                        m_firmware_buffer_size = -7;
                        return;
                    }
                }
                else
                {
                    m_firmware_buffer_size = -11;
                    return;
                }
            }


            // The loop ends on abort, on Stop, when m_offset reaches the length, or when a
            // negative result code makes m_offset < m_firmware_buffer_size false.
            while (!worker.Aborting && m_worker_running && m_offset < m_firmware_buffer_size && m_offset >= 0)
            {
                // The progress handler reads m_offset, so the value passed here is not what the
                // bar shows.
                worker.ReportProgressSync(0);
                // The byte at m_offset selects the record type: 0x01 is a data write and 0x03 is a
                // verification check.
                switch (m_firmware_buffer[m_offset])
                {
                    case 0x01:
                        // A data record is a type byte, a length byte L, then data. Exactly 34
                        // bytes after the two header bytes are sent as one frame, and the offset
                        // moves by L+2. For example, at offset 8 with L = 34, bytes 10..43 are
                        // written and the next record starts at 44.
                        Buffer.BlockCopy(m_firmware_buffer, m_offset + 2, dst, 0, 34);
                        m_offset = m_offset + m_firmware_buffer[m_offset + 1] + 2;
                        AppData.CmodComm.I2CWriteBytes(bc58_slave_address, dst);

                        endOpcodeSendCmd();

                        // Waits for bit 7 of register 0x04 on the record address before the next
                        // record is sent.
                        while (m_worker_running)
                        {
                            if (((AppData.CmodComm.I2CReadBytes(bc58_slave_address, new byte[] { 0x04 }, 1))[0] & 0x80) == 0x80)
                                break;
                        }
                        break;
                    case 0x03:                        
                        // A verification record is 6 bytes. Bytes 2 and 3 of its 4-byte payload
                        // must match the first two bytes read back from register 0x51.
                        Buffer.BlockCopy(m_firmware_buffer, m_offset + 2, offset_buffer, 0, 4);
                        m_offset += 6;
                        byte[] buffer = AppData.CmodComm.I2CReadBytes(bc58_slave_address, new byte[] { 0x51 }, 4);
                        if (buffer[0] != offset_buffer[2] || buffer[1] != offset_buffer[3])
                        {
                            // Sets -3, which ends the loop; the completion handler then restarts
                            // the worker unless the retry limit below overrides the code.
                            m_firmware_buffer_size = -3;
                            RetryCount++;                            
                        }                       
                        break;
                    default:
                        // Any unknown type byte ends the loop with -1.
                        m_firmware_buffer_size = -1;
                        break;
                }
            }

            // Checked after the loop so that the limit overrides the -3 just set.
            if (RetryCount > MaxRetryCount)
            {
                m_firmware_buffer_size = -4;
            }

            // Resets only when the loop consumed exactly the whole file. An early stop or any
            // error code skips the reset.
            if (m_offset == m_firmware_buffer_size)
            {
                resetDevice();
            }
        }

        #endregion

        /// <summary>
        /// Reads the chosen file, clears the log and prints its size. It tags 21974 bytes as
        /// Preserve and 26174 as MTP All.
        /// </summary>
        private void m_btn_open_Click(object sender, EventArgs e)
        {
            //opening the file dialog to enable input.
            if (m_file_dialog.ShowDialog() == DialogResult.OK)
            {
                m_textbox_log.Text             = "";
                m_text_selected_filename.Text  = m_file_dialog.FileName;
                m_firmware_buffer               = File.ReadAllBytes(FileName);
                m_firmware_buffer_size          = m_firmware_buffer.Length;

                m_progress.Maximum              = File.ReadAllBytes(FileName).Length;

                if(m_firmware_buffer_size == 21974) //preserved
                {
                    m_textbox_log.AppendText("Firmware size : " + m_firmware_buffer_size + " (Preserve)\r\n");
                }
                else if (m_firmware_buffer_size == 26174)
                {
                    m_textbox_log.AppendText("Firmware size : " + m_firmware_buffer_size + " (MTP All)\r\n");
                }
                else
                {
                    m_textbox_log.AppendText("Firmware size : " + m_firmware_buffer_size + "\r\n");
                }

            }
        }

        /// <summary>
        /// The Start button. With no file selected it logs a message and stops any worker.
        /// Otherwise it toggles between starting a run and cancelling the current one.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (m_text_selected_filename.TextLength <= 0)
            {
                m_textbox_log.AppendText("Dongle Firmware Binary File Not Selected.\r\n");
                this.stopReadWorker();
                return;
            }

            try
            {                
                // handle worker thread related events and processes
                if (m_ReadWorker != null && m_ReadWorker.IsBusy && m_worker_running)
                {
                    // -5 is set before stopping so the completion handler logs Canceled.
                    m_firmware_buffer_size = -5;
                    this.stopReadWorker();
                    handleReadWorkerStatusChanged(false);
                }
                else
                {
                    // Only the user's Start clears the count; a restart after a failed
                    // verification keeps it, so the retries end at MaxRetryCount.
                    RetryCount = 0;
                    startReadWorker();
                }
            }
            catch (CMODNotConnectedException )
            {
                // A CMODNotConnectedException is swallowed without a message.
                return;
            }
        }

        private void m_file_dialog_FileOk(object sender, CancelEventArgs e)
        {

        }

        #region VS Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed, and only when called with disposing true.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        #region Private Controls
        private MaximButton m_btn_open;
        private MaximButton m_btn_start;
        private System.Windows.Forms.ProgressBar m_progress;
        private System.Windows.Forms.TextBox m_textbox_log;
        private System.Windows.Forms.TextBox m_text_selected_filename;
        /// <summary>
        /// FileName reads its value from this dialog, which shows only .bin files.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog m_file_dialog;
        #endregion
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
            // DGFirmwareUpdateForm
            // 
            this.ClientSize = new System.Drawing.Size(515, 150);
            this.Controls.Add(this.m_text_selected_filename);
            this.Controls.Add(this.m_textbox_log);
            this.Controls.Add(this.m_progress);
            this.Controls.Add(this.m_btn_start);
            this.Controls.Add(this.m_btn_open);
            this.Name = "DGFirmwareUpdateForm";
            this.Text = "MAX77958 Dongle Firmware Update";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

       
       
    }
}
