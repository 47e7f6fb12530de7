using System.Collections.Generic;

namespace TelneVo.Library
{
    /// <summary>
    /// Defines the helper methods supporting <see cref="Queue{T}"/>.
    /// </summary>
    public static class QueueExtension
    {
        #region Public Static Methods

        /// <summary>
        /// Add each items of <paramref name="items"/> to the end of <paramref name="queue"/>.
        /// </summary>
        /// <typeparam name="T">The specified type of item of queue.</typeparam>
        /// <param name="queue">The destination.</param>
        /// <param name="items">The specified sources collecion.</param>
        public static void EnqueueRange<T>(this Queue<T> queue, IEnumerable<T> items)
        {
            // Items are enqueued in enumeration order. If enumeration throws midway, the earlier
            // items stay in the queue.
            foreach (var item in items)
            {
                queue.Enqueue(item);
            }
        }

        #endregion
    }
}
