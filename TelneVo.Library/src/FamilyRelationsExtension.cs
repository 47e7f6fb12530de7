using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    /// <summary>
    /// Defines the helper methods supporting <see cref="IHasParent{T}"/>.
    /// </summary>
    public static class FamilyRelationsExtension
    {
        #region Public Static Methods

        /// <summary>
        /// Determines whether parent of the <paramref name="source"/> is the specified <paramref name="parent"/>.
        /// </summary>
        /// <typeparam name="TParent">The specified type of parent.</typeparam>
        /// <typeparam name="TSelf">The specified type of self object.</typeparam>
        /// <param name="source">The specified instance.</param>
        /// <param name="parent">The specified parent.</param>
        /// <returns>true if parent of the <paramref name="source"/> is the specified <paramref name="parent"/>; otherwise, false.</returns>
        public static bool IsChildOf<TParent, TSelf>(this TSelf source, TParent parent) where TSelf : IHasParent<TParent>
        {
            // Equals is called on source.Parent, so source needs a non-null Parent, and the
            // Parent's Equals decides the match.
            return source.Parent.Equals(parent);
        }

        /// <summary>
        /// Determines whether parent of the <paramref name="source"/> is one of the specified <paramref name="parents"/>.
        /// </summary>
        /// <typeparam name="TParent">The specified type of parent.</typeparam>
        /// <typeparam name="TSelf">The specified type of self object.</typeparam>
        /// <param name="source">The specified instance.</param>
        /// <param name="parents">The specified collection of parent.</param>
        /// <returns>true if parent of the <paramref name="source"/> is one of the specified <paramref name="parents"/>; otherwise, false.</returns>
        public static bool IsChildOfAny<TParent, TSelf>(this TSelf source, IEnumerable<TParent> parents) where TSelf : IHasParent<TParent>
        {
            // Contains uses default equality, so a null Parent matches a null entry in parents.
            return parents.Contains(source.Parent);
        }

        /// <summary>
        /// Gets the chidren of the specified source whose parent is the specified <paramref name="parent"/>.
        /// </summary>
        /// <typeparam name="TParent">The specified type of parent.</typeparam>
        /// <typeparam name="TSelf">The specified type of the desired objects.</typeparam>
        /// <param name="sources">The specified chidren.</param>
        /// <param name="parent">The specified parent.</param>
        /// <returns>The chidren of the specified source whose parent is the specified <paramref name="parent"/>.</returns>
        public static IEnumerable<TSelf> ChildrenOf<TParent, TSelf>(this IEnumerable<TSelf> sources, TParent parent) where TSelf : IHasParent<TParent>
        {
            // Deferred. Each element is tested with IsChildOf, so each needs a non-null Parent.
            return sources.Where(_source => _source.IsChildOf(parent));
        }

        /// <summary>
        /// Determines whether the specified sources has same parent of the specified <paramref name="parent"/>.
        /// </summary>
        /// <typeparam name="TParent">The specified type of parent.</typeparam>
        /// <typeparam name="TSelf">The specified type of self object.</typeparam>
        /// <param name="sources">The specified collections of object.</param>
        /// <param name="parent">The specified parent.</param>
        /// <exception cref="ArgumentNullException">The specified sources is null or empty.</exception>
        /// <returns>true if the specified sources has same parent of the specified <paramref name="parent"/>; otherwise, false.</returns>
        public static bool SameParent<TParent, TSelf>(this IEnumerable<TSelf> sources, TParent parent) where TSelf : IHasParent<TParent>
        {
            // An empty sequence throws ArgumentNullException as well, not only a null one.
            if (sources.NullOrEmpty())
            {
                throw Exceptions.New<ArgumentNullException>();
            }

            // All stops at the first item whose parent differs.
            return sources.All(_source => _source.IsChildOf(parent));
        }

        /// <summary>
        /// Determines whether the specified sources has same parent.
        /// </summary>
        /// <typeparam name="TParent">The specified type of parent.</typeparam>
        /// <typeparam name="TSelf">The specified type of self object.</typeparam>
        /// <param name="sources">The specified collections of object.</param>
        /// <exception cref="ArgumentNullException">The specified sources is null or empty.</exception>
        /// <returns>true if the specified sources has same parent; otherwise, false.</returns>
        public static bool SameParent<TParent, TSelf>(this IEnumerable<TSelf> sources) where TSelf : IHasParent<TParent>
        {
            if (sources.NullOrEmpty())
            {
                throw Exceptions.New<ArgumentNullException>();
            }

            // Count, First and Skip each enumerate sources again. A single item trivially shares
            // its own parent.
            if (sources.Count() == 1)
            {
                return true;
            }

            // Every later item is compared with the first item's Parent. For parents P, P, Q the
            // result is false at the third item. Count is above 1 here, so the remainder is never
            // empty and the recursive call cannot throw.
            return sources.Skip(1).SameParent<TParent, TSelf>(sources.First().Parent);
        }

        /// <summary>
        /// Gets the chidren of each items of the specified sources.
        /// </summary>
        /// <typeparam name="TChild">The specified type of child.</typeparam>
        /// <param name="sources">The specified collections of object.</param>
        /// <returns>The chidren of each items of the specified sources.</returns>
        public static IEnumerable<TChild> Children<TChild>(this IEnumerable<IHasChildren<TChild>> sources)
        {
            // Flattens lazily, keeping the source order and then each item's child order.
            return sources.SelectMany(_source => _source.Children);
        }

        /// <summary>
        /// Determines whether the <paramref name="source"/> has children or not.
        /// </summary>
        /// <param name="source">The specified collections of object.</param>
        public static bool HasChildren(this IHasChildren source)
        {
            // Uses NumberOfChildren rather than enumerating Children.
            return source.NumberOfChildren > 0;
        }

        #endregion
    }
}
