using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    /// <summary>
    /// Defines the helper methods supporting <see cref="NameableValue"/>.
    /// </summary>
    public static class NameableValueExtension
    {
        #region Public Static Methods
        
        /// <summary>
        /// NameableValue.CommaedToDictionary as an extension of the text.
        /// </summary>
        public static Dictionary<string, string> CommaedToDictionary(this string expr)
        {
            return NameableValue.CommaedToDictionary(expr);
        }

        /// <summary>
        /// NameableValue.ParseCommaed as an extension of the text.
        /// </summary>
        public static IEnumerable<NameableValue> ParseCommaed(this string expr)
        {
            return NameableValue.ParseCommaed(expr);
        }

        /// <summary>
        /// Gets a sequence of string that values of item in the specified source.
        /// </summary>
        /// <typeparam name="T">The specified type of object that derives from <see cref="NameableValue"/>.</typeparam>
        /// <param name="sources">The specified collections of object.</param>
        /// <returns>a sequence of string that values of item in the specified source.</returns>
        public static IEnumerable<string> Values<T>(this IEnumerable<T> sources) where T : NameableValue
        {
            // Deferred. Yields values in source order, including those of unnamed items.
            return sources.Select(_source => _source.Value);
        }

        /// <summary>
        /// Builds a dictionary with key as item's name and value as item's value from the specified collection of <see cref="NameableValue"/>.
        /// </summary>
        /// <typeparam name="T">The specified type of object that derives from <see cref="NameableValue"/>.</typeparam>
        /// <param name="sources">The specified collections of object.</param>
        /// <returns>a dictionary with key as item's name and value as item's value.</returns>
        public static Dictionary<string, string> NamedToDictionary<T>(this IEnumerable<T> sources) where T : NameableValue
        {
            // Keys compare with InvariantCultureIgnoreCase, so "Key" and "key" are duplicates and
            // make ToDictionary throw ArgumentException. Unnamed items are skipped first.
            return sources
                .Where(_item => _item.HasName)
                .ToDictionary(_item => _item.Name, _item => _item.Value, StringComparer.InvariantCultureIgnoreCase);
        }

        #endregion
    }
}
