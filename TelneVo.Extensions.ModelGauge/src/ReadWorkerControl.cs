// The bottom bar's reading: Read reads the fuel-gauge registers once, or again every second
// while Continuous is checked, until Stop. While reading continuously it can log the registers'
// values to a CSV file. The worker's events are passed on with the worker as sender.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;

namespace TelneVo.Extensions.ModelGauge
{
    internal partial class ReadWorkerControl : TelneVoUserControlBase
    {
        #region Events

        /// <summary>
        /// Raised with this control as sender whenever the Continuous box changes, even while a
        /// read is running.
        /// </summary>
        public event EventHandler ContinuousReadingChanged;
        public event EventHandler WorkerStarted;
        public event EventHandler<Worker.ProgressChangedEventArgs> WorkerProgressChanged;
        public event EventHandler WorkerCompleted;

        #endregion

        #region Properties

        [DefaultValue(false)]
        public bool ContinuousReading
        {
            get { return m_CheckBoxContinuous.Checked; }
            set { m_CheckBoxContinuous.Checked = value; }
        }

        [Browsable(false)]
        public bool IsRunning { get; private set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool LogEnabled { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LogFilePath { get; set; }

        /// <summary>
        /// Least time between two log lines, in milliseconds.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LogInterval { get; set; }

        #endregion

        #region Fields

        private const string TITLE = "Read";

        /// <summary>
        /// Time from the start of one continuous read to the next, in milliseconds.
        /// </summary>
        private const long ReadPeriod = 1000;

        private Worker m_Worker;
        private volatile bool m_Continuous;
        private DateTime m_LastLogTime;

        #endregion

        #region Constructors

        public ReadWorkerControl()
        {
            InitializeComponent();

            m_Worker = new Worker("ModelGauge Read");
            m_Worker.DoWork += onWorkerDoWork;
            m_Worker.WorkStarted += onWorkerStarted;
            m_Worker.ProgressChanged += onWorkerProgressChanged;
            m_Worker.WorkCompleted += onWorkerCompleted;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Stops the reading and waits until the worker has finished.
        /// </summary>
        public void StopWorker()
        {
            m_Worker.CancelWorkerSync();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Appends one CSV line per call: the time stamp, then each register's bit value in hex, in
        /// the header's column order. The header row is written only when the file is missing or
        /// empty, so logging again into an existing file adds no second header.
        /// </summary>
        private void writeLog(Register[] registers)
        {
            StringBuilder text = new StringBuilder();
            if (!File.Exists(LogFilePath) || new FileInfo(LogFilePath).Length == 0)
            {
                text.AppendLine(new[] { "Time" }.Concat(registers.Select(_register => _register.Name)).JoinWithComma());
            }
            text.AppendLine(new[] { SyntaxTool.LogTimeStamp(DateTime.Now) }.Concat(registers.Select(_register => _register.GetBitValueHexString())).JoinWithComma());
            File.AppendAllText(LogFilePath, text.ToString());
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Runs on the worker's thread.
        /// </summary>
        private void onWorkerDoWork(object sender, EventArgs e)
        {
            Worker worker = (Worker)sender;
            // The readable registers are collected once per run, and this one array sets the log
            // columns, so the header and every row keep the same order.
            Register[] registers = HAL.ModelGaugeRegisters.Where(_register => _register.Readable).ToArray();

            do
            {
                // Started before the reads, so Sleep waits only for what is left of ReadPeriod.
                // For example, a pass that takes 300 ms is followed by about 700 ms of sleep.
                worker.ResetSleepTimer(ReadPeriod);
                Stopwatch stopwatch = Stopwatch.StartNew();

                foreach (Register register in registers)
                {
                    // Checked before each register so Stop does not wait for a whole pass. An
                    // aborted pass returns without logging or reporting progress.
                    if (worker.Aborting)
                        return;
                    register.ReadDev();
                }

                // Logs only in continuous mode. m_LastLogTime starts at DateTime.MinValue, so the
                // first pass always logs. With LogInterval 5000 and a 1000 ms period, about every
                // fifth pass adds a line.
                if (m_Continuous && LogEnabled && DateTime.Now >= m_LastLogTime.AddMilliseconds(LogInterval))
                {
                    m_LastLogTime = DateTime.Now;
                    writeLog(registers);
                }

                worker.ReportProgressAsync(100, "{0} registers in {1} ms", registers.Length, stopwatch.ElapsedMilliseconds);

                // A single read ends here, after one pass and one progress report.
                if (!m_Continuous)
                    break;
                worker.Sleep();
            }
            while (!worker.Aborting);
        }

        private void onWorkerStarted(object sender, EventArgs e)
        {
            WorkerStarted.SafeInvoke(sender);
        }

        private void onWorkerProgressChanged(object sender, Worker.ProgressChangedEventArgs e)
        {
            WorkerProgressChanged.SafeInvoke(sender, e);
        }

        private void onWorkerCompleted(object sender, EventArgs e)
        {
            // Cleared before WorkerCompleted is raised, so its handlers see the control idle and
            // can start a new read.
            IsRunning = false;
            m_ButtonRead.Text = "Read";
            WorkerCompleted.SafeInvoke(sender);

            if (m_Worker.ExceptionAborted)
            {
                ErrMsgBox.Show(this.FindForm(), m_Worker.Exception, TITLE);
            }
        }

        private void ButtonRead_Click(object sender, EventArgs e)
        {
            if (IsRunning)
            {
                // A click while running acts as Stop. The button text goes back to Read only when
                // the worker completes.
                m_Worker.CancelWorkerAsync();
                return;
            }

            if (!AppData.IsCmodConnected)
            {
                ErrMsgBox.NotConnException.Show(this.FindForm(), TITLE);
                return;
            }

            // The worker thread reads this volatile copy rather than the check box, which belongs
            // to the UI thread.
            m_Continuous = ContinuousReading;
            m_LastLogTime = DateTime.MinValue;
            IsRunning = true;
            m_ButtonRead.Text = "Stop";
            m_Worker.RunWorkerAsync();
        }

        private void CheckBoxContinuous_CheckedChanged(object sender, EventArgs e)
        {
            // A running worker stops after its present pass when this is cleared.
            m_Continuous = ContinuousReading;
            ContinuousReadingChanged.SafeInvoke(this);
        }

        #endregion
    }
}
