using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Resources;

namespace TelneVo.Library
{
    /// <summary>
    /// Defines the helper methods supporting <see cref="ResourceManager"/>.
    /// </summary>
    public static class ResourceManagerExtension
    {
        #region Public Static Methods

        /// <summary>
        /// Finds the first value of type <typeparamref name="T"/> in the <paramref name="resManager"/>
        /// that associated with name of <paramref name="name"/> and comparison type specified with <paramref name="comparisonType"/>.
        /// If not found then returns the default value of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="resManager">The search space.</param>
        /// <param name="name">The name of the resource to find.</param>
        /// <param name="comparisonType">One of the enumeration values that specifies the rules to use in the comparison.</param>
        /// <returns>The first value of type <typeparamref name="T"/> in the <paramref name="resManager"/>
        /// that associated with name of <paramref name="name"/> and comparison type specified with <paramref name="comparisonType"/>;
        /// if not found then is the default value of type <typeparamref name="T"/>.</returns>
        public static T Find<T>(this ResourceManager resManager, string name, StringComparison comparisonType = StringComparison.OrdinalIgnoreCase)
        {
            // Reads the invariant-culture set, loading it if needed (createIfNotExists and
            // tryParents are both true). The result is null when no set exists.
            var resources = resManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            return resources == null
                ? default(T)
                : resources
                    .Cast<DictionaryEntry>()
                    .Where(_entry => _entry.Value is T && name.Equals((string)_entry.Key, comparisonType))
                    .Select(_entry => (T)_entry.Value)
                    .FirstOrDefault();
        }

        #endregion
    }
}
