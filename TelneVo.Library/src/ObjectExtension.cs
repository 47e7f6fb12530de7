using System;
using System.Threading;

namespace TelneVo.Library
{
    /// <summary>
    /// Defines the helper methods supporting <see cref="object"/>.
    /// </summary>
    public static class ObjectExtension
    {
        #region Private & Internal Fields

        /// <summary>
        /// Both constants are in milliseconds. A 100 ms pause against a 10000 ms budget allows at
        /// most 100 attempts in OneTimeLock.
        /// </summary>
        private const int TryLockInterval = 100;
        private const int LockTimeout = 10000;

        #endregion

        #region Private & Internal Static Methods

        /// <summary>
        /// Runs when the flag from TryLock is disposed. Monitor.Exit requires the thread that
        /// entered, so the flag must be disposed on the locking thread.
        /// </summary>
        private static void onObjectLockDisposed(object sender, EventArgs e)
        {
            Monitor.Exit(((DisposableFlag)sender).Owner);
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// <paramref name="obj"/> cast to <typeparamref name="T"/>; null when it is not one.
        /// </summary>
        public static T As<T>(this object obj) where T : class
        {
            return obj as T;
        }

        /// <summary>
        /// Determines whether <paramref name="obj"/> is <see cref="ValueType"/>.
        /// </summary>
        /// <param name="obj">The specified instance.</param>
        /// <returns>true if <paramref name="obj"/> is <see cref="ValueType"/>; otherwise, false.</returns>
        public static bool IsValueType(this object obj)
        {
            return (obj != null && obj.GetType().IsValueType);
        }

        /// <summary>
        /// Determines whether <paramref name="objA"/> and <paramref name="objB"/> values aren't the same.
        /// </summary>
        /// <param name="objA">The specified first instance.</param>
        /// <param name="objB">The specified last instance.</param>
        /// <returns>true if <paramref name="objA"/> and <paramref name="objB"/> values aren't the same; otherwise, false.</returns>
        public static bool NotEquals(this object objA, object objB)
        {
            return !(objA == null ? objB == null : objB != null && objA.Equals(objB));
        }

        /// <summary>
        /// Locks the specified object.
        /// </summary>
        /// <remarks>
        /// Attempt to lock the <paramref name="obj"/> and then return <see cref="DisposableFlag"/> that initialized by <paramref name="obj"/>, otherwise return null (Nothing).
        /// Disposing <see cref="DisposableFlag"/> will unlock the <paramref name="obj"/>.
        /// It can use clause USING or FOR-EACH.
        /// </remarks>
        /// <param name="obj">The specified instance.</param>
        /// <returns>a <see cref="DisposableFlag"/> if success; otherwise, null.</returns>
        public static DisposableFlag TryLock(this object obj)
        {
            // TryEnter without a timeout returns at once. Monitor is reentrant, so one thread can
            // lock twice and must then dispose both flags.
            return Monitor.TryEnter(obj) ? new DisposableFlag(obj, null, onObjectLockDisposed) : null;
        }

        /// <summary>
        /// Locks the specified object.
        /// </summary>
        /// <remarks>
        /// Attempt to lock the <paramref name="obj"/> and then return <see cref="DisposableFlag"/> that initialized by <paramref name="obj"/>,
        /// otherwise throws the <see cref="TimeoutException"/> after attempt timeout(LockTimeout).
        /// Disposing <see cref="DisposableFlag"/> will unlock the <paramref name="obj"/>.
        /// The try-lock interval is TryLockInterval.
        /// It can use clause USING or FOR-EACH.
        /// </remarks>
        /// <param name="obj">The specified instance.</param>
        /// <exception cref="TimeoutException">Locks for the <paramref name="obj"/> timeout.</exception>
        /// <returns>a <see cref="DisposableFlag"/> if success.</returns>
        public static DisposableFlag OneTimeLock(this object obj)
        {
            // Counts only the time spent sleeping, so the real wait can exceed LockTimeout by the
            // time spent in TryEnter.
            var count = 0;
            while (count < LockTimeout)
            {
                var flag = obj.TryLock();
                if (flag != null)
                {
                    return flag;
                }
                else
                {
                    Thread.Sleep(TryLockInterval);
                    count += TryLockInterval;
                }
            }

            throw Exceptions.New<TimeoutException>("It was timed out to lock the object \"{0}\".", obj.ToString());
        }
        #endregion
    }
}
