using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    /// <summary>
    /// Defines the helper methods of <see cref="INotifyValueChanged"/>.
    /// </summary>
    public static class NotifyValueChangedExtension
    {
        #region Public Static Methods

        /// <summary>
        /// Adds the <paramref name="listener"/> to the specified sources.
        /// </summary>
        /// <param name="sources">The collections.</param>
        /// <param name="listener">The specified listener.</param>
        public static void AddValueChangedListener(this IEnumerable<INotifyValueChanged> sources, EventHandler listener)
        {
            // Null or empty sources, or a null listener, leave every subscription unchanged.
            if (sources.NullOrEmpty() || listener == null)
            {
                return;
            }

            foreach (var source in sources)
            {
                // Adding is not deduplicated. A listener added twice, or a source listed twice,
                // gets two subscriptions.
                source.ValueChanged += listener;
            }
        }

        /// <summary>
        /// Removes the <paramref name="listener"/> from the specified sources.
        /// </summary>
        /// <param name="sources">The collections.</param>
        /// <param name="listener">The specified listener.</param>
        public static void RemoveValueChangedListener(this IEnumerable<INotifyValueChanged> sources, EventHandler listener)
        {
            if (sources.NullOrEmpty() || listener == null)
            {
                return;
            }

            foreach (var source in sources)
            {
                // Removes one subscription per occurrence of a source in the sequence.
                source.ValueChanged -= listener;
            }
        }

        /// <summary>
        /// Gets the <see cref="Tap"/> source that represents "ValueChanged" event in the specified sources.
        /// </summary>
        /// <param name="sources">The collections.</param>
        /// <returns>The <see cref="Tap"/> source that represents "ValueChanged" event in the specified sources.</returns>
        public static IEnumerable<Tap> ValueChangedEventTap(this IEnumerable<INotifyValueChanged> sources)
        {
            // Deferred projection that keeps source order.
            return sources.Select(_source => _source.ValueChangedEventTap);
        }

        /// <summary>
        /// Discards the pending "ValueChanged" event in the specified sources.
        /// </summary>
        /// <param name="sources">The collections.</param>
        public static void DiscardPendingValueChangedEvent(this IEnumerable<INotifyValueChanged> sources)
        {
            // Applied to each source in enumeration order.
            sources.ForEach(_source => _source.DiscardPendingValueChanged());
        }

        /// <summary>
        /// Notifies the "ValueChanged" event in the specified sources.
        /// </summary>
        /// <param name="sources">The collections.</param>
        public static void NotifyValueChanged(this IEnumerable<INotifyValueChanged> sources)
        {
            // Each source raises its own event in turn, in enumeration order.
            sources.ForEach(_source => _source.NotifyValueChanged());
        }

        #endregion
    }
}
