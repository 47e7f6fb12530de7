/*
 * Helpers over sequences of LINQ groupings: project each group's key, flatten all groups' elements
 * in group order, or keep only groups whose key equals a given one. The keyed Elements overload
 * chains WhereKey into Elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public static class GroupingExtension
    {
        public static IEnumerable<TKey> Keys<TKey, TElement>(this IEnumerable<IGrouping<TKey, TElement>> sources)
            => sources.Select(_source => _source.Key);

        public static IEnumerable<TElement> Elements<TKey, TElement>(this IEnumerable<IGrouping<TKey, TElement>> sources)
            => sources.SelectMany(_source => _source);

        public static IEnumerable<TElement> Elements<TKey, TElement>(this IEnumerable<IGrouping<TKey, TElement>> sources, TKey key)
            => sources.WhereKey(key).Elements();

        /// <summary>
        /// Uses the group key's Equals, so every matching group is kept, not just the first.
        /// </summary>
        public static IEnumerable<IGrouping<TKey, TElement>> WhereKey<TKey, TElement>(this IEnumerable<IGrouping<TKey, TElement>> sources, TKey key)
            => sources.Where(_source => _source.Key.Equals(key));
    }
}
