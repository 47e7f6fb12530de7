using System;
using System.Diagnostics;
using System.Threading;

namespace TelneVo.Library
{
    /// <summary>
    /// Waits and deferred calls: a short busy wait for bus timing, and a call made later on a
    /// pool thread.
    /// </summary>
    public static class Delay
    {
        /// <summary>
        /// Waits the given microseconds on this thread. The wait spins, because a sleep cannot be
        /// shorter than the system tick; zero or less returns at once.
        /// </summary>
        public static void Microseconds(double usec)
        {
            var sw = Stopwatch.StartNew();
            long ticks = (long)(usec * Stopwatch.Frequency / 1000000.0);
            while (sw.ElapsedTicks < ticks)
                Thread.SpinWait(10);
        }

        /// <summary>
        /// Calls the action once after the given milliseconds on a pool thread, so the caller
        /// returns first even with 0.
        /// </summary>
        public static void DelayedCall(int ms, Action action)
        {
            Timer timer = null;
            timer = new Timer(_state => { timer.Dispose(); action(); }, null, Timeout.Infinite, Timeout.Infinite);
            timer.Change(Math.Max(ms, 0), Timeout.Infinite);
        }
    }
}
