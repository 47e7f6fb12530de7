/*
 * Runs a delegate on a BackgroundWorker with cancellation, progress reporting, a
 * latency-compensating sleep, and a static registry of running workers. RunWorkerAsync resets the
 * result state and starts the BackgroundWorker; its DoWork callback registers this worker under
 * its hash code and raises WorkStarted, then DoWork. The completion callback unregisters it,
 * records Exception and UserAborted, sets Completed and raises WorkCompleted. The Sync methods
 * spin on the calling thread, pumping Application.DoEvents, until Completed or the Reported count
 * changes, and m_Mutex guards m_BackgroundWorker, which Dispose sets to null.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TelneVo;

namespace TelneVo.Library.GUI
{
    /**
     * @class Worker
     * 
     * @inherit @link(BackgroundWorker)
     * 
     * @date Nov 15 2017
     * 
     * @brief Extension of BackgroundWorker class, also taking care of multi-thread safe GUI access, dispose, and sleep functions.
     */
    public class Worker : IDisposable
    {
        //--------------------------------------- STATIC MEMBERS -----------------------------------------//

        private static Dictionary<int, Worker> s_ActiveList = new Dictionary<int, Worker>();
        
        public static event EventHandler ActiveListChanged;

        public static Dictionary<int,string> ActiveWorkers
        {
            get
            {
                lock (s_ActiveList)
                {
                    // A copy mapping id to Description, taken under the lock so callers can
                    // enumerate it while workers start and stop.
                    return s_ActiveList.ToDictionary(kvPair=>kvPair.Key, kvPair=>kvPair.Value.Description);
                }
            }
        }

        private static void addActivated(int id, Worker worker)
        {
            lock (s_ActiveList)
            {
                // A duplicate id returns here without raising ActiveListChanged.
                if (s_ActiveList.ContainsKey(id)) { return; }
                s_ActiveList.Add(id, worker);
            }

            GUIThreading.RaiseEvent(ActiveListChanged, null);
        }

        private static Worker removeActivated(int id)
        {
            Worker worker;
            lock (s_ActiveList)
            {
                if (!s_ActiveList.ContainsKey(id)) { return null; }
                worker = s_ActiveList[id];
                s_ActiveList.Remove(id);
            }

            GUIThreading.RaiseEvent(ActiveListChanged, null);

            return worker;
        }

        public static void Kill(int id)
        {
            Worker worker = removeActivated(id);
            // Unregisters first, then Dispose cancels the work and waits for it to finish.
            if(worker != null){ worker.Dispose(); }
        }

        public static void SafeDestroy(ref Worker worker)
        {
            if (worker == null) { return; }
            worker.Dispose();
            worker = null;
        }

        //--------------------------------------- CLASSES ------------------------------------------//

        /**
         * @class ProgressChangedEventArgs
         * 
         * @inherit @link(EventArgs)
         * 
         * @date  Nov 15 2017
         * 
         * @brief Event args for working progress status changed event of Worker class.
         */
        public class ProgressChangedEventArgs : EventArgs
        {
            public int Progress { get; private set; }
            public string Message { get; private set; }

            public DateTime Timestamp { get; private set; }

            public ProgressChangedEventArgs(System.ComponentModel.ProgressChangedEventArgs e)
            {
                // Stamped when the args are built in the ProgressChanged callback, that is at
                // delivery, not when ReportProgress was called.
                Timestamp = DateTime.Now;

                Progress = e.ProgressPercentage;
                Message = e.UserState as string;
            }
        }

        //--------------------------------------- EVENTS-------------------------------------------//

        public event EventHandler DoWork;

        public event EventHandler WorkStarted;

        public event EventHandler WorkCompleted;

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        //--------------------------------------- FIELDS-------------------------------------------//

        // Mutex locking thread safety
        private object m_Mutex = new object();

        /// <summary>
        /// Null after Dispose; IsBusy then reads false and Aborting reads true.
        /// </summary>
        private BackgroundWorker m_BackgroundWorker;

        private Stopwatch m_SleepWatch = new Stopwatch();

        //--------------------------------------- PROPERTIES-------------------------------------------//

        private bool Activated { set { if (value) { addActivated(GetHashCode(), this); } else { removeActivated(GetHashCode()); } } }
        /// <summary>
        /// True until a run starts and again once it ends, so the wait loops return at once when
        /// nothing runs.
        /// </summary>
        private bool Completed { get; set; }

        public string Description { get; set; }

        public object Tag { get; set; }

        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Counts ProgressChanged deliveries since the last RunWorkerAsync; ReportProgressSync
        /// waits for it to rise.
        /// </summary>
        public int Reported { get; private set; }

        /// <summary>
        /// Flips on each delivery: true after 0, 2 or 4 reports, false after 1 or 3.
        /// </summary>
        public bool TickTock { get { return (Reported&1)==0; } }

        public long SleepTimerDuration { get; private set; }

        public int WakeUpInterval { get; set; }

        /// <summary>
        /// Milliseconds by which earlier Sleep calls pushed the deadline past SleepTimerDuration;
        /// cleared by RunWorkerAsync, not by ResetSleepTimer.
        /// </summary>
        public long Latency { get; private set; }

        public Exception Exception { get; private set; }
        public bool ExceptionAborted { get { return Exception != null; } }
        /// <summary>
        /// The completion callback clears it when an exception was recorded, so after a run at most
        /// one of ExceptionAborted and UserAborted is true.
        /// </summary>
        public bool UserAborted { get; protected set; }

        // To indicate whether this worker terminates in the middle of work due to both exception and user abortion
        public bool Aborted { get { return ExceptionAborted || UserAborted; } }

        public bool IsBusy { get { lock (m_Mutex) { return m_BackgroundWorker != null && m_BackgroundWorker.IsBusy; } } }
        /// <summary>
        /// Checked by Sleep and copied into e.Cancel after DoWork; true once disposed or once
        /// cancellation is requested.
        /// </summary>
        public bool Aborting { get { lock (m_Mutex) { return m_BackgroundWorker == null || m_BackgroundWorker.CancellationPending; } } }

        //------------------------------------- METHODS --------------------------------------------//

        public Worker()
        {
            TimeStamp = DateTime.Now;
            WakeUpInterval = 100;
            Completed = true;
            
            // Initialize background work
            m_BackgroundWorker = new BackgroundWorker();
            // Both flags are needed, or BackgroundWorker rejects CancelAsync and ReportProgress
            // with InvalidOperationException.
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.WorkerReportsProgress = true;
            m_BackgroundWorker.DoWork += BackgroundWorker_DoWork;
            m_BackgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
            m_BackgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
        }

        public Worker(string description)
            : this()
        {
            Description = description;
        }

        #region Start, Cancel, Reset, & Dispose background worker

        public void RunWorkerAsync()
        {
            // Without a DoWork subscriber this throws before any state is reset.
            if (DoWork == null) { throw Exceptions.New<InvalidOperationException>(); }

            // State from the previous run is cleared before the BackgroundWorker starts, so
            // callbacks of the new run never see old values.
            Exception = null;
            UserAborted = false;
            Completed = false;
            Reported = 0;
            Latency = 0L;
            lock(m_Mutex){ m_BackgroundWorker.RunWorkerAsync(); }
        }

        public void RunWorkerSync()
        {
            // Run worker asynchronously
            RunWorkerAsync();

            // Wait until the background work completes
            waitWorkerCompletion();
        }

        public void CancelWorkerAsync()
        {
            lock (m_Mutex)
            {
                // Only a busy worker is asked to cancel; cancellation is cooperative, so the
                // DoWork handler has to watch Aborting, or use Sleep, to stop early.
                if(m_BackgroundWorker != null && m_BackgroundWorker.IsBusy){ m_BackgroundWorker.CancelAsync(); }
            }
        }

        public void CancelWorkerSync()
        {
            CancelWorkerAsync();
            // Returns at once when no run is active, since Completed is then true.
            waitWorkerCompletion();
        }

        public virtual void ReportProgressAsync(int progress, string messageFormat, params object[] messageFormatArgs)
        {
            lock(m_Mutex){ m_BackgroundWorker.ReportProgress(progress, MyString.Format(messageFormat, messageFormatArgs)); }
        }
        public virtual void ReportProgressAsync(int progress = 0){ ReportProgressAsync(progress, null); }
        public virtual void ReportProgressAsync(string messageFormat, params object[] messageFormatArgs){ ReportProgressAsync(0, messageFormat, messageFormatArgs); }

        public virtual void ReportProgressSync(int progress, string messageFormat, params object[] messageFormatArgs)
        {
            // Reported is read before reporting, so the wait target is one more than that: with 3
            // delivered, it waits until 4 or completion.
            int reported = Reported;

            // Make sure if the reported counted up
            lock (m_Mutex) { ReportProgressAsync(progress, MyString.Format(messageFormat, messageFormatArgs)); }

            // Wait until the work thread calls the ProgressChanged callback
            waitReported(reported + 1);
        }

        public virtual void ReportProgressSync(int progress = 0){ ReportProgressSync(progress, null); }

        public virtual void ReportProgressSync(string messageFormat, params object[] messageFormatArgs){ ReportProgressSync(0, messageFormat, messageFormatArgs); }

        // Be careful of reentrance (recursion) which can happen on the form's paint event
        public void Dispose()
        {
            // Cancels and waits first so the BackgroundWorker is not disposed while running; a
            // second Dispose finds it null and returns.
            CancelWorkerSync();

            lock(m_Mutex) {
                if (m_BackgroundWorker == null) { return; }

                m_BackgroundWorker.Dispose();
                m_BackgroundWorker = null;
            }
        }
        #endregion

        #region Sleep & Wake Up Helper

        public void ResetSleepTimer(long duration)
        {
            SleepTimerDuration = duration;
            m_SleepWatch.Restart();
        }

        public void Sleep()
        {
            long wakeUpTime = m_SleepWatch.ElapsedMilliseconds;
            long sleepTime = SleepTimerDuration + Latency;

            // Too late to wake up, so let it sleep
            if (sleepTime < wakeUpTime)
            {
                // Already past the deadline: the overrun plus one interval is added, e.g. duration
                // 1000, Latency 0 and elapsed 1200 give Latency 300, and after the 100 ms sleep
                // the clock is near the new deadline of 1300.
                Latency += (int)(wakeUpTime - sleepTime) + WakeUpInterval;
                Thread.Sleep(WakeUpInterval);
                return;
            }

            // Remaining time shorter than wake up interval
            if (sleepTime - WakeUpInterval < wakeUpTime)
            {
                // Less than one interval left: the shortfall is added, e.g. deadline 1000 at
                // elapsed 950 adds 100 - 50 = 50, matching the 100 ms sleep that ends near 1050.
                Latency += WakeUpInterval - (int)(sleepTime - wakeUpTime);
                Thread.Sleep(WakeUpInterval);
                return;
            }

            // Another way to compensate sleep timer errors
            Latency += WakeUpInterval - (int)(sleepTime - wakeUpTime);
            // Here at least one interval remains, so the addition above is zero or negative and
            // Latency shrinks, never below 0; with 1000 left and an interval of 100 it loses 900.
            if (Latency < 0L) { Latency = 0; }

            // Wake up periodically to check the status
            while (!Aborting && m_SleepWatch.ElapsedMilliseconds < sleepTime)
            {
                // Sleeps in chunks of at most WakeUpInterval so Aborting is rechecked after each,
                // with a shorter last chunk; the int.MaxValue test keeps the cast to int from
                // overflowing, and the deadline stays the one computed on entry.
                long sleepDuration = sleepTime - m_SleepWatch.ElapsedMilliseconds;
                if (int.MaxValue < sleepDuration || WakeUpInterval <= sleepDuration)
                {
                    Thread.Sleep(WakeUpInterval);
                }
                else
                {
                    Thread.Sleep((int)sleepDuration);
                }
            }
        }

        #endregion

        #region Private methods

        private void waitWorkerCompletion()
        {
            while (!Completed)
            {
                // Pumps the calling thread's messages until the completion callback sets
                // Completed.
                Application.DoEvents();
            }
        }

        private void waitReported(int threshold)
        {
            // Also stops when the run completes, so a report that is never delivered cannot keep
            // it waiting.
            while (!Completed && Reported < threshold)
            {
                Application.DoEvents();
            }
        }

        #endregion

        #region BackgroundWorker Callbacks

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the background thread; the registry key is GetHashCode.
            Activated = true;
            Thread.CurrentThread.Name = Description;
            ThreadTool.SetDefaultLocale(Thread.CurrentThread);
            GUIThreading.InvokeEvent(WorkStarted, this);
            DoWork.SafeInvoke(this);
            // Set from Aborting after DoWork returns, so a requested cancellation shows as
            // Cancelled even when the handler ran to its end.
            e.Cancel = Aborting;
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Activated = false;
            Exception = e.Error;
            // A recorded exception wins: UserAborted is true only without one and when
            // cancellation was flagged earlier or reported by BackgroundWorker.
            UserAborted = !ExceptionAborted && (UserAborted || e.Cancelled);
            // Set before WorkCompleted so handlers and the wait loops see the run as finished.
            Completed = true;
            WorkCompleted.SafeInvoke(this);
        }

        private void BackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            ProgressChanged.SafeInvoke(this, new ProgressChangedEventArgs(e));
            // Counted after the handlers return, so ReportProgressSync resumes only once
            // subscribers have handled the report.
            Reported++;
        }

        #endregion
    }
}
