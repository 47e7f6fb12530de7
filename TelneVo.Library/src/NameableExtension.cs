using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    /// <summary>
    /// Defines the helper methods of <see cref="INameable"/> interface and its children.
    /// </summary>
    public static class NameableExtension
    {
        #region Public Static Methods

        /// <summary>
        /// Determines whether the specified instance has a name or not.
        /// This method is a shortcut of HasName property.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="nameable">The specified instance.</param>
        /// <returns>true if the specified <paramref name="nameable"/> has a name; otherwise, false.</returns>
        public static bool HasName<T>(this T nameable) where T : INameable
        {
            // The helpers below all build on this check, so unnamed items are excluded
            // consistently.
            return nameable.Name.IsMeaningful();
        }

        /// <summary>
        /// Determines whether the specified instance has matching name to the specified <paramref name="pattern"/> or not.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="nameable">The specified instance.</param>
        /// <param name="pattern">The specified pattern that is used for matching.</param>
        /// <returns>true if the specified <paramref name="nameable"/> has a name that match the specified pattern; otherwise, false.</returns>
        public static bool MatchNamePattern<T>(this T nameable, string pattern) where T : INameable
        {
            // An unnamed item never matches, whatever the pattern.
            return nameable.HasName() && nameable.Name.RegexMatchSuccess(pattern, true);
        }

        /// <summary>
        /// Determines whether the specified instance has matching name to the specified <paramref name="name"/> or not.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="nameable">The specified instance.</param>
        /// <param name="name">The specified name.</param>
        /// <returns>true if the specified <paramref name="nameable"/> has matching name to the specified <paramref name="name"/>; otherwise, false.</returns>
        public static bool MatchName<T>(this T nameable, string name) where T : INameable
        {
            // An unnamed item never matches, even when name is also empty or null.
            return nameable.HasName() && nameable.Name.InsensitivelyEquals(name);
        }

        /// <summary>
        /// Gets the single instance from the specified collection that has matching name to the specified <paramref name="name"/>.
        /// Returns null if not found or more than one found.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="nameables">The specified sources collection.</param>
        /// <param name="name">The specified name.</param>
        /// <returns>The single instance from the specified collection that has matching name to the specified <paramref name="name"/>;
        /// if not found or more than one found then is null.</returns>
        public static T NamedSingle<T>(this IEnumerable<T> nameables, string name) where T : INameable
        {
            // Returns default(T) when nothing matches, or when two or more names are equal ignoring case.
            var matches = nameables.Where(_nameable => _nameable.HasName() && _nameable.Name.InsensitivelyEquals(name)).Take(2).ToList();
            return matches.Count == 1 ? matches[0] : default(T);
        }

        /// <summary>
        /// Gets the names of elements of specified collection.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="nameables">The specified sources collection.</param>
        /// <returns>The names of elements of specified collection.</returns>
        public static IEnumerable<string> Names<T>(this IEnumerable<T> nameables) where T : INameable
        {
            // Deferred. Unnamed items are included, so their names appear in the result as they
            // are.
            return nameables.Select(_nameable => _nameable.Name);
        }

        /// <summary>
        /// Gets the items from the specified collection that has no name.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="nameables">The specified sources collection.</param>
        /// <returns>The items from the specified collection that has no name.</returns>
        public static IEnumerable<T> NoNamed<T>(this IEnumerable<T> nameables) where T : INameable
        {
            // Deferred. This is the complement of Named without a predicate.
            return nameables.Where(_nameable => !_nameable.HasName());
        }

        /// <summary>
        /// Gets the named items from the specified collection.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="nameables">The specified sources collection.</param>
        /// <returns>The named items from the specified collection.</returns>
        public static IEnumerable<T> Named<T>(this IEnumerable<T> nameables) where T : INameable
        {
            // Deferred filter that keeps source order.
            return nameables.Where(_nameable => _nameable.HasName());
        }

        /// <summary>
        /// Gets the named items from the specified source.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="nameables">The specified sources collection.</param>
        /// <param name="predicate">The specified predicate.</param>
        /// <returns>The named items from the specified collection.</returns>
        public static IEnumerable<T> Named<T>(this IEnumerable<T> nameables, System.Func<T, bool> predicate) where T : INameable
        {
            // HasName is checked first, so predicate only ever sees named items.
            return nameables.Where(_nameable => _nameable.HasName() && predicate(_nameable));
        }

        /// <summary>
        /// Gets the items from the specified collection that their name in the specified collection of <paramref name="names"/>.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="nameables">The specified sources collection.</param>
        /// <param name="names">The collection of name to be searched with.</param>
        /// <returns>The named items from the specified collection.</returns>
        public static IEnumerable<T> Named<T>(this IEnumerable<T> nameables, params string[] names) where T : INameable
        {
            // A call with no names binds to the parameterless Named overload and returns all named
            // items. Only an explicit empty array reaches this overload and matches nothing.
            return nameables.Named(_nameable => names.InsensitivelyContains(_nameable.Name));
        }

        /// <summary>
        /// Gets the items from the specified collection that their name begin with the specified collection of <paramref name="prefixes"/>.
        /// </summary>
        /// <typeparam name="T">The specified type.</typeparam>
        /// <param name="nameables">The specified sources collection.</param>
        /// <param name="prefixes">The collection of prefix to be searched with.</param>
        /// <returns>The named items from the specified collection.</returns>
        public static IEnumerable<T> NamedStartsWith<T>(this IEnumerable<T> nameables, params string[] prefixes) where T : INameable
        {
            // Results are grouped by prefix in prefix order, and each prefix enumerates nameables
            // again. An item matching two prefixes appears twice: prefixes "a" and "ab" return
            // "abc" twice.
            return prefixes.SelectMany(_prefix =>
                    nameables.Named(_nameable => _nameable.Name.InsensitivelyPrefixed(_prefix))
            );
        }

        #endregion
    }
}
