/*
 * Hosts the bottom strip of the ModelGauge view: a status label, a register snapshot button, the
 * read worker control, log interval and log file settings, and a progress bar. Worker start,
 * complete and progress events are passed straight through to the inner read worker control. Log
 * settings from the log box and file control are pushed into the worker only while it is stopped.
 * While the worker runs, the progress bar shows a marquee and the log file control is disabled.
 * HAL and CMOD connection events recolor the status label, and the snapshot button writes every
 * register to a CSV file sorted by combined slave and register address.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;
using static TelneVo.Library.GUI.Worker;
using TelneVo.Resources;
using static TelneVo.Setup.AppData;

using MaximStyle;

namespace TelneVo.Extensions.ModelGauge
{
    internal partial class BottomControl : ExtUserControlBase
    {
        #region Events


		// =====================================================================
		/// Event: for Read Worker getting started.
		public event EventHandler ReadWorkerStarted
		{
			// The add and remove accessors store handlers on m_ReadWorkerControl rather than on
			// this control, so subscribers are attached directly to the inner worker control's
			// event.
			add
            {
                m_ReadWorkerControl.WorkerStarted += value;
            }
			remove
            {
                m_ReadWorkerControl.WorkerStarted -= value;
            }
		}


        // =====================================================================
        /// Event: for Read Worker completed.
        public event EventHandler ReadWorkerCompleted
        {
            add
            {
                m_ReadWorkerControl.WorkerCompleted += value;
            }
            remove
            {
                m_ReadWorkerControl.WorkerCompleted -= value;
            }
        }


        // =====================================================================
        /// Event: for Read Worker progress changed.
        public event EventHandler<ProgressChangedEventArgs> ReadWorkerProgressChanged
        {
            add
            {
                m_ReadWorkerControl.WorkerProgressChanged += value;
            }
            remove
            {
                m_ReadWorkerControl.WorkerProgressChanged -= value;
            }
        }


        #endregion Events


        #region Methods


        // =====================================================================
        /// Constructor
        public BottomControl()
        {
            this.InitializeComponent();


            // Runs after InitializeComponent because it reads the child controls; it copies the
            // designer defaults (log unchecked, 1 sec, current path) into the worker before any
            // user input.
            this.updateReadWorkerLogConfig();            

            // These two calls set the starting UI state. The log box is enabled only if continuous
            // reading is on, and the progress bar is hidden unless the worker is already running.
            this.handleReadWorkerControlContinuousReadingChanged();
            this.handleReadWorkerControlWorkerStatusChanged();

            // Both events go to one handler, which reads IsRunning instead of depending on which
            // event fired.
            this.ReadWorkerStarted += this.onReadWorkerControlWorkerStatusChanged;
            this.ReadWorkerCompleted += this.onReadWorkerControlWorkerStatusChanged;

            // These are static HAL events. They drive the status label when POR is cleared or
            // model data is loaded.
            HAL.PORCleared += this.onHALPORCleared;
            HAL.ModelDataLoaded += this.onHALModelDataLoaded;
        }


        // =====================================================================
        /// Show Point Voltage Configuration message
        public void ShowConfiguredMessage(Color foreColor, Color backColor, string format, params object[] args)
        {
            // The text is formatted on the caller's thread, and the label update goes through
            // BestInvokeAsync rather than being set directly.
            this.BestInvokeAsync(this.showConfiguredMessage, foreColor, backColor, MyString.Format(format, args));
        }


        #region HandleEvents


        // =================================================================
        /// Handle CMOD communication connected
        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected(); 
            
            // After a connection, the label shows the start message on a warning background until
            // a POR clear or model data load replaces it.
            this.ShowConfiguredMessage(BradaTec.MainText, BradaTec.Warning,
                Properties.Resources.CONFIGURED_MESSAGE_START);
        }


        // =================================================================
        /// Handle CMOD communication disconnecting
        protected override void HandleCmodCommDisconnecting()
        {
            base.HandleCmodCommDisconnecting(); // Important: Base before Derived


            // Stops the read worker in the disconnecting phase, before HandleCmodCommDisconnected
            // runs.
            m_ReadWorkerControl.StopWorker();
        }


        // =================================================================
        /// Handle CMOD communication disconnected
        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected(); // Important: Base before Derived


            // An empty message clears the label and returns it to the background color.
            this.ShowConfiguredMessage(BradaTec.MainText, BradaTec.Background, "");
        }


        #endregion HandleEvents


        #region MethodsPrivate


        // =====================================================================
        // Show Configuration message
        private void showConfiguredMessage(Color foreColor, Color backColor, string message)
        {
            m_LabelConfigured.ForeColor = foreColor;
            m_LabelConfigured.BackColor = backColor;
            m_LabelConfigured.Text = message;
        }


        // =====================================================================
        // Save register snapshot
        private void saveRegisterSnapshot(StreamWriter streamWriter)
        {
            // Keyed by the combined slave and register address, so lines come out in ascending
            // address order. A later entry with the same key overwrites an earlier one, so a model
            // data table register replaces a HAL register at the same address.
            SortedDictionary<int, string> snapshotLines = new SortedDictionary<int, string>();


            foreach(Register register in HAL.ModelGaugeRegisters)
            {
                // Meaning and description are filled only when a register has exactly one bit.
                // Otherwise meaning stays null and the description is built from an empty string.
                Bit bit = register.Bits.Count() == 1 ? register.Bits.First() : null;

                string meaning = bit == null ? null : bit.DecodedBitValueToHumanValueString(true);
                // Double quotes inside the description are backslash-escaped before
                // EncloseDoubleQutoes is applied to the whole text.
                string description = (bit == null ? "" : bit.Description).
                    Replace("\"", "\\\"").EncloseDoubleQutoes();


                KeyValuePair<int, string> snapshotLine = this.getRegisterSnapshotLine(
                    register, null, meaning, description);

                snapshotLines[snapshotLine.Key] = snapshotLine.Value;
            }


            // ReadRegisters runs inside the scope of the object returned by GetUnlockOneTimeFlag,
            // and that object is disposed when the block ends.
            using (ModelData.GetUnlockOneTimeFlag())
            {
                ModelData.ReadRegisters();


                // RegisterTable is jagged: each row can have its own length. These lines are named
                // by position, for example Table[2][5], and have no meaning or description.
                for (int table = 0; table < ModelData.RegisterTable.Length; table++)
                {
                    for (int index = 0; index < ModelData.RegisterTable[table].Length; index++)
                    {
                        Register register = ModelData.RegisterTable[table][index];


                        string name = MyString.Format("Table[{0}][{1}]", table, index);

                        KeyValuePair<int, string> snapshotLine = this.getRegisterSnapshotLine(register, name);

                        snapshotLines[snapshotLine.Key] = snapshotLine.Value;
                    }
                }
            }


            // Header lines begin with "#". The second one names the six columns that
            // getRegisterSnapshotLineColumn yields, in the same order.
            streamWriter.WriteLine("# " + Setup.AppData.ProgramData.Header.GardaRel);
            streamWriter.WriteLine("# Name,Slave,Address,Hex,Meaning,Description");


            // Iterating a SortedDictionary's keys returns them in ascending order, so the CSV rows
            // are sorted by address.
            foreach (int address in snapshotLines.Keys)
            {
                streamWriter.WriteLine(snapshotLines[address]);
            }
        }


        // =====================================================================
        // Get register snapshot line columns
        private IEnumerable<string> getRegisterSnapshotLineColumn(Register register, string name,
            string meaning, string description)
        {
            // The yield order defines the column order and must stay aligned with the header
            // written in saveRegisterSnapshot. A non-null name overrides the register's own name.
            yield return name ?? register.Name;
            yield return register.Slave.GetAddressHexString();
            yield return register.GetAddressHexString();
            yield return register.GetBitValueHexString();
            yield return meaning ?? "";
            yield return description ?? "";
        }


        // =====================================================================
        // Get register snapshot line
        private KeyValuePair<int, string> getRegisterSnapshotLine(
            Register register, string name = null, string meaning = null, string description = null)
        {
            Slave slave = register.Slave;


            // The slave address is shifted above the register address bits to form a unique sort
            // key. For example, slave 0x36 with a width of 8 and register 0x1A gives (0x36 << 8) +
            // 0x1A = 0x361A.
            int address = (slave.Address << slave.RegisterAddressBitWidth) + register.Address;
            // The six columns are joined into one CSV line by JoinWithComma.
            string snapshotLine = this.getRegisterSnapshotLineColumn(register, name, meaning, description).
                JoinWithComma();


            return new KeyValuePair<int, string>(address, snapshotLine);
        }
        

        // =====================================================================
        // Update read worker log configuration
        private void updateReadWorkerLogConfig()
        {
            // Settings are applied only while the worker is stopped. A change made during a run is
            // not pushed; it takes effect only when a later callback calls this method after the
            // worker stops.
            if(m_ReadWorkerControl.IsRunning == false)
            {
                m_ReadWorkerControl.LogEnabled = m_EveryTimeBoxLog.Checked;
                // TimeValue is in seconds (designer range 1–60) and the worker takes milliseconds,
                // so 5 sec becomes 5000.
                m_ReadWorkerControl.LogInterval = m_EveryTimeBoxLog.TimeValue * 1000;
                m_ReadWorkerControl.LogFilePath = m_LogFileControl.LogFilePath;
            }
        }


        // =====================================================================
        // Handle read worker control continuous reading changed
        private void handleReadWorkerControlContinuousReadingChanged()
        {
            if (m_ReadWorkerControl.ContinuousReading)
            {
                m_EveryTimeBoxLog.Enabled = true;
            }
            else
            {
                // When continuous reading is switched off, the log box is unchecked as well as
                // disabled, so the next log config update passes LogEnabled as false.
                m_EveryTimeBoxLog.Checked = false;
                m_EveryTimeBoxLog.Enabled = false;
            }
        }


        // =====================================================================
        // Handle read worker control worker status change
        private void handleReadWorkerControlWorkerStatusChanged()
        {
            if(m_ReadWorkerControl.IsRunning)
            {
                // The log file path is locked while the worker runs, matching the rule that log
                // config is only pushed when it is stopped.
                m_LogFileControl.Enabled = false;


                m_ProgressBar.Style = ProgressBarStyle.Marquee;
                m_ProgressBar.Visible = true;
            }
            else
            {
                m_LogFileControl.Enabled = true;


                m_ProgressBar.Visible = false;
                m_ProgressBar.Value = 0; // Work around for retrigger marquee
                // Style returns to Continuous only after Value has been reset, so the next run can
                // restart the marquee.
                m_ProgressBar.Style = ProgressBarStyle.Continuous;
            }
        }


        #endregion MethodsPrivate


        #endregion Methods


        #region Callbacks


        // =====================================================================
        // Callback, HAL POR cleared
        private void onHALPORCleared(object sender, EventArgs e)
        {
            // A POR clear is shown on an error background.
            this.ShowConfiguredMessage(BradaTec.MainText, BradaTec.Error,
                Properties.Resources.CONFIGURED_MESSAGE_POR);
        }


        // =====================================================================
        // Callback, HAL model data loaded
        private void onHALModelDataLoaded(object sender, EventArgs e)
        {
            // Loaded model data is shown on the OK status background, replacing the start or POR
            // message.
            this.ShowConfiguredMessage(BradaTec.MainText, BradaTec.GoOrOkStatus,
                Properties.Resources.CONFIGURED_MESSAGE_LDMDL);
        }


        // =====================================================================
        // Callback: read worker control worker status changed
        private void onReadWorkerControlWorkerStatusChanged(object sender, EventArgs e)
        {
            // Shared by both start and complete, so the UI always follows the worker's current
            // IsRunning state.
            this.handleReadWorkerControlWorkerStatusChanged();
        }


        // =====================================================================
        // Callback, button register snapshot click
        private void ButtonRegisterSnapshot_Click(object sender, EventArgs e)
        {
            const string TITLE = "Save Register Snapshot";


            // A snapshot reads registers from the device, so without a CMOD connection only the
            // not-connected error is shown.
            if(this.IsCmodConnected == false)
            {
                ErrMsgBox.NotConnException.Show(this.FindForm(), TITLE);
            }
            else
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "CSV File|*.csv";
                    dialog.Title = TITLE;
                    dialog.RestoreDirectory = true;
                    dialog.OverwritePrompt = true;


                    // The default file name carries a timestamp, so repeated snapshots suggest
                    // distinct names. OverwritePrompt still guards an existing file.
                    dialog.FileName = MyString.Format("ModelGaugeSnapshot_{0}.csv",
                        SyntaxTool.FilenameTimeStamp(DateTime.Now));


                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // The dialog's own stream is wrapped in a UTF-8 writer, and the using
                            // block flushes and closes it before the file is opened.
                            using(StreamWriter streamWriter = new StreamWriter(dialog.OpenFile(),
                                System.Text.Encoding.UTF8))
                            {
                                this.saveRegisterSnapshot(streamWriter);
                            }


                            // Opens the saved CSV with its associated application. A failure here
                            // or during writing goes to the same error box.
                            Process.Start(dialog.FileName);
                        }
                        catch (Exception ex)
                        {
                            ErrMsgBox.Show(this.FindForm(), ex, TITLE, 
                                TelneVoFontType.SubSectionTitle);
                        }
                    }
                }
            }
        }

        
        // =====================================================================
        // Callback, read worker control continuous reading changed 
        private void ReadWorkerControl_ContinuousReadingChanged(object sender, EventArgs e)
        {
            this.handleReadWorkerControlContinuousReadingChanged();
        }
        

        // =====================================================================
        // Callback, log enable box check changed
        private void EveryTimeBoxLog_CheckedChanged(object sender, EventArgs e)
        {
            // The log checkbox, the interval and the file path changes all route to
            // updateReadWorkerLogConfig, which ignores them while the worker runs.
            this.updateReadWorkerLogConfig();
        }


        // =====================================================================
        // Callback, log enable box time value changed
        private void EveryTimeBoxLog_TimeValueChanged(object sender, EventArgs e)
        {
            this.updateReadWorkerLogConfig();
        }


        // =====================================================================
        // Callback, log file control changed
        private void LogFileControl_LogFilePathChanged(object sender, EventArgs e)
        {
            this.updateReadWorkerLogConfig();
        }


        #endregion Callbacks
    }
}
