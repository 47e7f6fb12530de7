using System;
using System.Windows.Forms;

using TelneVo;
using TelneVo.Resources;

namespace TelneVo.Library.GUI
{
    /** 
     * @class ProgressBoxWorker
     * 
     * @inherit N/A
     * 
     * @date   Nov 26 2017
     * 
     * @brief Background worker assisted by progress box.
     */
    public class ProgressBoxWorker
    {
        //---------------------------------------- EVENTS -------------------------------------------//

        public event EventHandler DoWork;

        //---------------------------------------- FIELDS -------------------------------------------//
        
        private ProgressBox m_ProgressBox;

        /// <summary>
        /// Runs the work on a background thread while the progress box shows on the calling thread.
        /// </summary>
        private Worker m_Worker;

        //--------------------------------------- PROPERTIES -----------------------------------------//

        public bool CancellationPending { get { return m_Worker.Aborting; } }

        public Exception Error { get { return m_Worker.Exception; } }

        public Form Form { get; private set; }

        public object UserData { get; set; }

        public string Caption { get { return m_ProgressBox.Caption; } set { m_ProgressBox.Caption = value; } }

        public string Message { get { return m_ProgressBox.Message; } set { m_ProgressBox.Message = value; } }

        public string ProgressDetails { get { return m_ProgressBox.ProgressDetails; } set { m_ProgressBox.ProgressDetails = value; } }

        public bool Cancellable { get { return m_ProgressBox.Cancellable; } set { m_ProgressBox.Cancellable = value; } }

        /// <summary>
        /// True when the worker was aborted or the user closed the box with Cancel.
        /// </summary>
        public bool Cancelled { get { return m_Worker.Aborted || m_ProgressBox.DialogResult == DialogResult.Cancel; } }

        //---------------------------------------- IMETHODS -------------------------------------------//
        
        public ProgressBoxWorker(Form form)
        {
            Form = form;

            // Create GUI
            m_ProgressBox = new ProgressBox();
            // Hiding the box, including the user closing it, cancels the work.
            m_ProgressBox.VisibleChanged += OnProgressBoxVisibleChanged;

            // Create worker
            m_Worker = new Worker();
            m_Worker.WorkStarted += OnWorkStartedCallback;
            m_Worker.WorkCompleted += OnWorkCompletedCallback;
            m_Worker.DoWork += OnDoWork;
        }

        private void OnProgressBoxVisibleChanged(object sender, EventArgs e)
        {
            if(m_ProgressBox.Visible){ return; }

            // The visible flag of progress box is set to false when the user has manually closed it
            // The worker can be null because this callback can be invoked when the progress box is
            // closed by the worker after proper cleanup.
            if (m_Worker == null) { return; }

            // Blocks here, pumping messages, until the worker has finished.
            m_Worker.CancelWorkerSync();
        }
        
        /// <summary>
        /// Runs on the worker thread when the work starts (its target is no Control), so the box
        /// is shown, and its window belongs to the GUI thread, before any progress is reported.
        /// </summary>
        private void OnWorkStartedCallback(object sender, EventArgs e)
        {
            // This loop ensures that the progress box is visible on the screen when the user
            // cancels background work too quickly before the progress box even shows. Under Mono
            // the box is Visible, and loads, before its window is owned by the GUI thread; until
            // then the progress reports would not be marshalled and would race the load.
            while (!m_ProgressBox.InvokeRequired)
            {
                // Pumps messages until the box, opened by RunWorkerSync, is actually on screen.
                Application.DoEvents();
            }
        }

        private void OnWorkCompletedCallback(object sender, EventArgs e)
        {
            // Closing the box hides it, which calls OnProgressBoxVisibleChanged; the worker is
            // already complete there, so that wait returns at once.
            m_ProgressBox.Close();
        }

        private void OnDoWork(object sender, EventArgs e)
        {
            // Handlers receive this wrapper as sender, so they can reach UpdateProgress and
            // CancellationPending.
            GUIThreading.RaiseEvent(DoWork, this);
        }

        public void SetProgressBarBlockStyle(int min, int max, int step)
        {
            m_ProgressBox.BarStyle = ProgressBarStyle.Continuous;

            // The value is set after the range, so it need not lie within the old range.
            m_ProgressBox.BarMinimum = min;
            m_ProgressBox.BarMaximum = max;
            m_ProgressBox.BarValue = min;
            m_ProgressBox.BarStep = step;
        }

        public void SetProgressBarMarqueeStyle()
        {
            m_ProgressBox.BarStyle = ProgressBarStyle.Marquee;
            m_ProgressBox.BarValue = 0;
        }

        /// <summary> Run the operation defined in DowWork event and wait until the work is either completed or canceled </summary>
        public void RunWorkerSync()
        {
            // Without a DoWork handler there is nothing to run.
            if(DoWork == null){ throw new InvalidOperationException(); }
            
            // Start the background worker
            m_Worker.Description = Caption;
            // The worker starts before the box is shown; the started callback waits until the box
            // appears.
            m_Worker.RunWorkerAsync();

            // Run the progress box in the same thread which started the background worker
            m_ProgressBox.Show(Form);
        }

        /// <summary>
        /// The message is built with string.Format, so literal braces in msgFmt must be doubled.
        /// </summary>
        public void UpdateProgress(int progress, string msgFmt, params object[] msgFmtArgs)
        {
            m_ProgressBox.UpdateProgress(string.Format(msgFmt, msgFmtArgs), progress);
        }

        public void UpdateProgress(string msgFmt, params object[] msgFmtArgs)
        {
            // A null progress leaves the bar value as it is and changes only the text.
            m_ProgressBox.UpdateProgress(string.Format(msgFmt, msgFmtArgs), null);
        }

        public void CompleteProgress(string msgFmt, params object[] msgFmtArgs)
        {
            m_ProgressBox.CompleteProgress(string.Format(msgFmt, msgFmtArgs));
        }
    }
}
