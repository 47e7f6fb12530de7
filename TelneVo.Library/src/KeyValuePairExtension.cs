using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    /// <summary>
    /// Defines the helper methods supporting <see cref="KeyValuePair{TKey, TValue}"/>.
    /// </summary>
    public static class KeyValuePairExtension
    {
        #region Public Static Methods

        /// <summary>
        /// Gets the single item's key in the specified sources that have the specified value; otherwise, is empty.
        /// </summary>
        /// <typeparam name="TKey">The specified type of item's key.</typeparam>
        /// <typeparam name="TValue">The specified type of item's value.</typeparam>
        /// <param name="sources">The specified collection of items.</param>
        /// <param name="value">The specified value.</param>
        /// <returns>The single item's key in the specified sources that have the specified value; otherwise, is empty.</returns>
        public static IEnumerable<TKey> KeysOf<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> sources, TValue value)
        {
            // Null or empty input gives an empty sequence, so callers can enumerate the result
            // without a null check.
            if (sources.NullOrEmpty())
            {
                return Enumerable.Empty<TKey>();
            }

            // Equality is decided by the default comparer, which calls each non-null stored value's
            // Equals, not the argument's. The filter is deferred, and every matching key is returned.
            return sources.Where(_source => EqualityComparer<TValue>.Default.Equals(_source.Value, value)).Keys();
        }

        /// <summary>
        /// Gets the single item's key in the specified sources that has the specified value; otherwise, is null.
        /// </summary>
        /// <typeparam name="TKey">The specified type of item's key.</typeparam>
        /// <typeparam name="TValue">The specified type of item's value.</typeparam>
        /// <param name="sources">The specified collection of items.</param>
        /// <param name="value">The specified value.</param>
        /// <returns>The single item's key in the specified sources that has the specified value; otherwise, is null.</returns>
        public static TKey KeyOf<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> sources, TValue value)
        {
            // SingleOrDefault returns default(TKey) when no value matches, and throws
            // InvalidOperationException when two or more entries hold the value.
            return sources.KeysOf(value).SingleOrDefault();
        }

        /// <summary>
        /// Gets the single item's value in the specified sources that has the specified key; otherwise, is null.
        /// </summary>
        /// <typeparam name="TKey">The specified type of item's key.</typeparam>
        /// <typeparam name="TValue">The specified type of item's value.</typeparam>
        /// <param name="sources">The specified collection of items.</param>
        /// <param name="key">The specified key.</param>
        /// <returns>The single item's value in the specified sources that has the specified key; otherwise, is null.</returns>
        public static TValue ValueOf<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> sources, TKey key)
        {
            // Null or empty input gives default(TValue), the same result as a missing key.
            if (sources.NullOrEmpty())
            {
                return default(TValue);
            }

            // With no match, SingleOrDefault yields a default KeyValuePair, whose Value is
            // default(TValue). Two entries with equal keys throw InvalidOperationException.
            return sources.SingleOrDefault(_source => _source.Key.Equals(key)).Value;
        }

        /// <summary>
        /// Gets the item's keys in the specified sources.
        /// </summary>
        /// <typeparam name="TKey">The specified type of item's key.</typeparam>
        /// <typeparam name="TValue">The specified type of item's value.</typeparam>
        /// <param name="sources">The specified collection of items.</param>
        /// <returns>The item's keys in the specified sources.</returns>
        public static IEnumerable<TKey> Keys<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> sources)
        {
            if (sources.NullOrEmpty())
            {
                return Enumerable.Empty<TKey>();
            }

            // The projection is deferred and keeps the source order.
            return sources.Select(_source => _source.Key);
        }

        /// <summary>
        /// Gets the item's values in the specified sources.
        /// </summary>
        /// <typeparam name="TKey">The specified type of item's key.</typeparam>
        /// <typeparam name="TValue">The specified type of item's value.</typeparam>
        /// <param name="sources">The specified collection of items.</param>
        /// <returns>The item's values in the specified sources.</returns>
        public static IEnumerable<TValue> Values<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> sources)
        {
            if (sources.NullOrEmpty())
            {
                return Enumerable.Empty<TValue>();
            }

            // The projection is deferred and keeps the source order.
            return sources.Select(_source => _source.Value);
        }

        /// <summary>
        /// Converts the specified collection of tuple key/value to the instance of <see cref="Dictionary{TKey, TValue}"/>.
        /// </summary>
        /// <typeparam name="TKey">The specified type of key.</typeparam>
        /// <typeparam name="TValue">The specified type of value.</typeparam>
        /// <param name="sources">The specified collection of tuple key/value.</param>
        /// <returns>The instance of <see cref="Dictionary{TKey, TValue}"/>.</returns>
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> sources)
        {
            if (sources.NullOrEmpty())
            {
                return new Dictionary<TKey, TValue>();
            }

            // This two-selector call binds to Enumerable.ToDictionary, not to this method, so it
            // does not recurse. Duplicate keys throw ArgumentException.
            return sources.ToDictionary(_source => _source.Key, _source => _source.Value);
        }

        #endregion
    }
}
