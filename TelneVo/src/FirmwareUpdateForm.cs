/*
 * Flashes a firmware .bin file to an I2C device at slave address 0x4A. Open loads and summarizes
 * the file, and Start runs a Worker. The started handler reloads the file on the UI side, then
 * onReadWorkerDo walks its tagged records, writing data blocks and checking verify patterns.
 * m_firmware_buffer_size starts as the file length and is overwritten with the run's result code,
 * which onReadWorkerCompleted turns into a log line and, for a verification failure, a restart.
 * m_offset is shared by the worker loop and the progress handler.
 */
using System;
using System.IO;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;

namespace TelneVo
{
	public partial class FirmwareUpdateForm : TelneVoFormBase
	{
		private byte[] m_firmware_buffer;
		/// <summary>
		/// Holds the byte length until onReadWorkerDo ends, then holds the result code: 0 success,
		/// -1 unknown tag, -2 wrong length, -3 verify mismatch, -4 too many retries, -5 cancel, -6
		/// version mismatch.
		/// </summary>
		private int m_firmware_buffer_size;
		private byte m_firmware_version;
		private bool m_worker_running;
		private int retry_count;

		private Worker m_ReadWorker;

		private byte m_slave_address = 0x4A;
		/// <summary>
		/// Read position in m_firmware_buffer, advanced record by record, and also the progress bar
		/// value.
		/// </summary>
		private int m_offset;
		private int max_retry_count = 5;

		public event EventHandler WorkerStarted;
		public event EventHandler WorkerCompleted;
		public event EventHandler<Worker.ProgressChangedEventArgs> WorkerProgressChanged;

		public FirmwareUpdateForm()
		{
			InitializeComponent();
		}

		private void FirmwareUpdateForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Counts verify mismatches across restarts, which is why onReadWorkerCompleted saves and
		/// restores it around startReadWorker.
		/// </summary>
		private int RetryCount
		{
			get { return this.retry_count; }
			set { this.retry_count = value; }
		}

		private int MaxRetryCount
		{
			get { return this.max_retry_count; }
			set { }
		}

		private String FileName
		{
			get { return m_file_dialog.FileName; }
			set { }
		}

		public bool IsRunning
		{
			get { return m_ReadWorker != null && m_ReadWorker.IsBusy; }
		}

		/// <summary>
		/// Clears the running flag and the retry count before destroying the worker, so a loop
		/// still checking m_worker_running exits.
		/// </summary>
		private void stopReadWorker()
		{
			this.m_worker_running = false;
			this.RetryCount = 0;
			Worker.SafeDestroy(ref m_ReadWorker);
		}

		private void startReadWorker()
		{
			this.stopReadWorker();
			this.m_ReadWorker = new Worker("Firmware Update");
			this.m_ReadWorker.WorkStarted += this.onReadWorkerStarted;
			this.m_ReadWorker.WorkCompleted += this.onReadWorkerCompleted;
			this.m_ReadWorker.ProgressChanged += this.onReadWorkerProgressChanged;
			this.m_ReadWorker.DoWork += this.onReadWorkerDo;
			this.m_worker_running = true;
			this.m_ReadWorker.RunWorkerAsync();
		}

		private void sendFirmwareUpdateCmd()
		{
			// Both I2C writes are sent before the 100 ms sleep, and the data records are written
			// only after this returns.
			AppData.CmodComm.I2CWriteBytes (this.m_slave_address, new byte[] { 0x21, 0xD0 });
			AppData.CmodComm.I2CWriteBytes (this.m_slave_address, new byte[] { 0x41, 0x00 });
			GUIThreading.Sleep (100);
		}

		private void vbusOn()
		{
			AppData.CmodComm.I2CWriteBytes (this.m_slave_address, new byte[] { 0x21, 0x54, 0x02 });
			AppData.CmodComm.I2CWriteBytes (this.m_slave_address, new byte[] { 0x41, 0x00 });
			GUIThreading.Sleep (100);
			AppData.CmodComm.I2CWriteBytes (this.m_slave_address, new byte[] { 0x21, 0x55, 0x01 });
			AppData.CmodComm.I2CWriteBytes (this.m_slave_address, new byte[] { 0x41, 0x00 });
		}

		private void resetDevice()
		{
			AppData.CmodComm.I2CWriteBytes (this.m_slave_address, new byte[] { 0x80, 0x0F });
		}

		/// <summary>
		/// Reads two bytes from register 0x00 and uses the second as the device version. Example:
		/// device 0x09 with file byte 0x0A gives false, and device 0x0A with file byte 0x09 gives
		/// false. Any other device value accepts every file.
		/// </summary>
		private bool checkVersion(byte fw_file_major)
		{
			bool ret = true;

			byte version = AppData.CmodComm.I2CReadBytes (this.m_slave_address, new byte[] {0x00}, 2)[1];

			switch (version)
			{
			case 0x08:
			case 0x09:
				if (fw_file_major > 0x09)
				{
					ret = false;
				}
				break;
			case 0x0A:
				if(fw_file_major < 0x0A)
				{
					ret = false;
				}
				break;
			}
			return ret;
		}

		private void handleReadWorkerStatusChanged(bool running)
		{
			this.m_btn_open.Enabled = !running;
			this.m_btn_start.Text = running ? "Stop" : "Start";
			if (!running)
			{
				this.RetryCount = 0;
			}
		}

		private void onReadWorkerStarted(object sender, EventArgs e)
		{
			try
			{
				// Reloads the file at each start, so a retry after -3 begins again from a fresh
				// buffer, its length and offset 0.
				this.m_firmware_buffer = File.ReadAllBytes(this.FileName);
				this.m_firmware_buffer_size = m_firmware_buffer.Length;
				this.m_firmware_version = m_firmware_buffer[4];

				this.m_progress.Maximum = File.ReadAllBytes(this.FileName).Length;
				this.m_progress.Value = 0;
				this.m_offset=0;

				this.m_textbox_log.AppendText("Write firmware data to the device....\n");
				this.handleReadWorkerStatusChanged(true);
				ThreadTool.SafeInvoke(this.WorkerStarted, sender);
			}
			catch (Exception ex)
			{
				this.stopReadWorker();
				ErrMsgBox.Show(this, ex, "Error", TelneVoFontType.WelrevexDefault);
			}

		}

		private void onReadWorkerCompleted(object sender, EventArgs e)
		{
			switch(this.m_firmware_buffer_size)
			{
			case 0:
				this.m_textbox_log.AppendText("Completed.\r\n");
				this.Focus ();
				break;
			case -1:
				this.m_textbox_log.AppendText("Failed to update. (Unknown)\r\n");
				break;
			case -2:
				this.m_textbox_log.AppendText("Failed to update. (length??)\r\n");
				break;
			case -3:
				this.m_textbox_log.AppendText("Failed to update. (verification)\r\n");
				// startReadWorker zeroes RetryCount through stopReadWorker, so the count is saved
				// first and put back afterwards. The early return leaves the buttons in their
				// running state for the new run.
				int retries = this.RetryCount;
				this.startReadWorker();
				this.RetryCount = retries;
				return;
			case -4:
				this.m_textbox_log.AppendText("Failed to update. (exceed rety count)\r\n");
				break;
			case -5:
				this.m_textbox_log.AppendText("Canceled.\r\n");
				break;
			case -6:
				this.m_textbox_log.AppendText("Need to check version.\r\nFW File Version : " + this.m_firmware_buffer[4].ToString("X2") + this.m_firmware_buffer[5].ToString("X2"));
				break;
			default:
				this.m_textbox_log.AppendText("Failed to update.\r\n");
				break;
			}

			this.handleReadWorkerStatusChanged(false);
			ThreadTool.SafeInvoke(this.WorkerCompleted, sender);

			Worker.SafeDestroy(ref m_ReadWorker);
		}

		private void onReadWorkerProgressChanged(object sender, Worker.ProgressChangedEventArgs e)
		{
			this.m_progress.Value = this.m_offset;

			ThreadTool.SafeInvoke(this.WorkerProgressChanged, sender, e);
		}

		private void onReadWorkerDo(object sender, EventArgs e)
		{

			Worker wkr = (Worker)sender;
			byte[] write_cmd = new byte[8];
			byte[] write_reg = new byte[34];
			byte[] pattern = new byte[4];

			// Only a file of exactly 53054 bytes is accepted, and any other length ends the run
			// with -2.
			if(this.m_firmware_buffer_size != 53054)
			{
				this.m_firmware_buffer_size = -2;
				return;
			}

			// The first 8 bytes are a header, and byte 4 of it is the file version passed to
			// checkVersion. Records start at offset 8.
			Buffer.BlockCopy(this.m_firmware_buffer,m_offset , write_cmd, 0, 8);
			m_offset += 8;

			if(!this.checkVersion(this.m_firmware_buffer[4]))
			{
				this.m_firmware_buffer_size = -6;
				return;
			}

			this.sendFirmwareUpdateCmd ();

			// A result code of -1 or -3 written into m_firmware_buffer_size makes m_offset <
			// m_firmware_buffer_size false, which ends the loop after that record.
			while (!wkr.Aborting && this.m_worker_running && this.m_offset < this.m_firmware_buffer_size && this.m_offset >= 0)
			{
				wkr.ReportProgressSync (0);

				byte tag = this.m_firmware_buffer [m_offset];

				switch (tag)
				{
				//data type
				case 0x01:

					// A data record is a 0x01 tag, a length byte, then the payload, and 34 bytes
					// from the payload start are always written. The offset moves by 2 plus the
					// length byte, so a length of 34 moves it 36.
					Buffer.BlockCopy(this.m_firmware_buffer,m_offset + 2, write_reg, 0, 34);
					this.m_offset = this.m_offset + 2 + this.m_firmware_buffer[m_offset + 1];

					AppData.CmodComm.I2CWriteBytes (this.m_slave_address, write_reg);

					// Polls register 0x01 until bit 0x80 of the second byte is set. A stop, which
					// clears m_worker_running, also ends the polling.
					while (this.m_worker_running)
					{
						byte[] res = AppData.CmodComm.I2CReadBytes(this.m_slave_address, new byte[]{0x01}, 2);

						if ((res[1] & 0x80) == 0x80)
						{
							break;
						}
					}

					break;

				//pattern
				case 0x03:
					// A pattern record is a 0x03 tag, one byte, and 4 pattern bytes, so it always
					// moves the offset by 6. Only pattern bytes 2 and 3 are compared with the
					// first two bytes read from register 0x51.
					Buffer.BlockCopy(this.m_firmware_buffer, this.m_offset + 2, pattern, 0, 4);
					this.m_offset = this.m_offset + 2 + 4;
					byte[] verify = AppData.CmodComm.I2CReadBytes(m_slave_address, new byte[]{0x51}, 4);

					if(verify[0] != pattern[2] || verify[1] != pattern[3])
					{
						this.m_textbox_log.AppendText("Failed to verify FW pattern data. offset: " +this.m_offset + "\r\n");
						this.m_firmware_buffer_size = -3;
						this.RetryCount++;
					}
					break;

				//unknown
				default:
					this.m_firmware_buffer_size = -1;
					break;
				};
			}

			// With max_retry_count at 5, the sixth mismatch turns -3 into -4, which stops the
			// restarts.
			if(this.RetryCount > this.MaxRetryCount)
			{
				this.m_firmware_buffer_size = -4;
			}

			// Success needs the offset to land exactly on 53054. If the last record moves past it,
			// the size stays 53054 and completion logs the default failure.
			if(this.m_offset == this.m_firmware_buffer_size)
			{
				this.resetDevice();
				GUIThreading.Sleep(200);
				this.vbusOn();
				this.m_firmware_buffer_size = 0;
			}
		}

		private void m_btn_open_Click(object sender, EventArgs e)
		{
			if (this.m_file_dialog.ShowDialog() == DialogResult.OK)
			{
				this.m_textbox_log.Text = "";
				this.m_text_selected_filename.Text = this.m_file_dialog.FileName;

				try
				{
					this.m_firmware_buffer = File.ReadAllBytes(this.FileName);
					this.m_firmware_buffer_size = m_firmware_buffer.Length;
					this.m_firmware_version = m_firmware_buffer[4];
					this.m_progress.Maximum = File.ReadAllBytes(this.FileName).Length;

					this.m_textbox_log.AppendText("Firmware size : " + this.m_firmware_buffer_size + "\r\n");
					m_textbox_log.AppendText("Firmware version : " + this.m_firmware_version + "\r\n");
				}
				catch (Exception ex)
				{
					ErrMsgBox.Show(this, ex, "Error", TelneVoFontType.WelrevexDefault);
				}
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// A click while the worker is busy and running counts as a cancel (-5). Any other
			// click starts a new run.
			if (m_ReadWorker != null && m_ReadWorker.IsBusy && this.m_worker_running)
			{
				this.m_firmware_buffer_size = -5;
				this.stopReadWorker();
				this.handleReadWorkerStatusChanged(false);
			}
			else
			{
				this.startReadWorker();
			}
		}
	}
}
