/*
 * Null-tolerant counting and emptiness checks, null-element tests, joining, resizing, order-free
 * comparison and index-based access over sequences, all as extension methods. Helpers that reach
 * the sequence through SafeCount, directly or via NotEmpty and NullOrEmpty, accept a null source;
 * the others call LINQ on it directly. Many members call Count or ElementAt repeatedly, so a
 * sequence may be walked several times and should yield the same items each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public static class EnumerableExtension
    {
        /// <summary>
        /// Null counts as zero; otherwise Count enumerates the sequence, so every emptiness check
        /// built on this walks it fully.
        /// </summary>
        public static int SafeCount<T>(this IEnumerable<T> sources)
            => sources == null ? 0 : sources.Count();

        public static bool NotEmpty<T>(this IEnumerable<T> sources)
            => SafeCount(sources) > 0;

        public static bool NullOrEmpty<T>(this IEnumerable<T> sources)
            => !NotEmpty(sources);

        public static bool MoreThan<T>(this IEnumerable<T> sources, int count)
            => SafeCount(sources) > count;

        public static bool MoreThanOne<T>(this IEnumerable<T> sources)
            => MoreThan(sources, 1);

        /// <summary>
        /// OfType&lt;T&gt; drops null elements, so [a, null, b] becomes [a, b].
        /// </summary>
        public static IEnumerable<T> NotNull<T>(this IEnumerable<T> sources) where T : class
            => sources.OfType<T>();

        public static bool AnyIsNull<T>(this IEnumerable<T> sources) where T : class
            => sources.Any(_e => _e == null);

        public static bool AnyIsNotNull<T>(this IEnumerable<T> sources) where T : class
            => sources.Any(_e => _e != null);

        /// <summary>
        /// All is true on an empty sequence, so this returns true for [].
        /// </summary>
        public static bool AllIsNull<T>(this IEnumerable<T> sources) where T : class
            => sources.All(_e => _e == null);
        /// <summary>
        /// Like AllIsNull, an empty sequence gives true here as well.
        /// </summary>
        public static bool AllIsNotNull<T>(this IEnumerable<T> sources) where T : class
            => sources.All(_e => _e != null);

        public static void ForEach<T>(this IEnumerable<T> sources, Action<T> action)
        {
            // Returns without calling action for a null or empty source.
            if (sources.NullOrEmpty())
                return;

            foreach (var _s in sources)
                action(_s);
        }

        public static string Join<T>(this IEnumerable<T> sources)
            => string.Join("", sources);

        public static string JoinWithNewLine<T>(this IEnumerable<T> sources)
            => string.Join(Environment.NewLine, sources);

        public static string JoinWithSpace<T>(this IEnumerable<T> sources)
            => string.Join(" ", sources);

        public static string JoinWithComma<T>(this IEnumerable<T> sources)
            => string.Join(",", sources);

        public static bool NotContain<T>(this IEnumerable<T> sources, T value)
            => !sources.Contains(value);

        /// <summary>
        /// True when the two share at least one element; an empty second gives false.
        /// </summary>
        public static bool Contains<T>(this IEnumerable<T> sources, IEnumerable<T> second)
            => sources.Intersect(second).NotEmpty();

        public static IEnumerable<T> Append<T>(this IEnumerable<T> sources, params T[] adding)
            => sources.Concat(adding);

        /// <summary>
        /// Pads with fillVal or truncates to exactly newSize items: [a, b] with newSize 4 gives [a,
        /// b, fill, fill], with 1 gives [a]; a null source gives newSize copies of fillVal.
        /// </summary>
        public static IEnumerable<T> Resize<T>(this IEnumerable<T> sources, int newSize, T fillVal = default)
        {
            if (newSize <= 0)
                return Enumerable.Empty<T>();

            if (sources.NullOrEmpty())
                return Enumerable.Repeat(fillVal, newSize);

            var _size = sources.Count();
            if (_size > newSize)
                return sources.Take(newSize);
            else if (_size < newSize)
                return sources.Concat(Enumerable.Repeat(fillVal, newSize - _size));
            else
                return sources;
        }

        /// <summary>
        /// Drops every occurrence of each listed value and keeps the rest in order: [1, 2, 1, 3]
        /// with 1 removed gives [2, 3].
        /// </summary>
        public static IEnumerable<T> Except<T>(this IEnumerable<T> sources, params T[] removing)
            => sources.Where(_source => NotContain(removing, _source));

        /// <summary>
        /// Order and repeat counts are ignored, since each side is only checked for elements absent
        /// from the other, so [1, 1, 2] equals [2, 1]; null equals only null.
        /// </summary>
        public static bool IsEqualTo<T>(this IEnumerable<T> sources, IEnumerable<T> second)
        {
            if (sources == null)
                return second == null;

            // Reached only with sources non-null, so this returns false.
            if (second == null)
                return sources == null;

            if (sources.Except(second).Count() > 0)
                return false;
            if (second.Except(sources).Count() > 0)
                return false;

            return true;
        }

        /// <summary>
        /// Returns def for a null or empty source and for any index outside 0..Count-1 instead of
        /// throwing.
        /// </summary>
        public static T ElementAtOrDefault<T>(this IEnumerable<T> sources, int index, T def)
            => sources.NullOrEmpty() || index < 0 || index >= sources.Count() ? def : sources.ElementAt(index);

        /// <summary>
        /// Yields items at 1, 3, 5 and so on, and the even variant 0, 2, 4; both are lazy and
        /// re-count and re-walk the source on every step.
        /// </summary>
        public static IEnumerable<T> ElementsAtOddIndices<T>(this IEnumerable<T> sources)
        {
            for (int i = 1; i < sources.Count(); i = i + 2)
                yield return sources.ElementAt(i);
        }
        public static IEnumerable<T> ElementsAtEvenIndices<T>(this IEnumerable<T> sources)
        {
            for (int i = 0; i < sources.Count(); i = i + 2)
                yield return sources.ElementAt(i);
        }

        /// <summary>
        /// Wraps the index around the length, and negative indices count back from the end through
        /// the reversed sequence: with 3 items, 4 gives element 1, -1 the last and -4 also the
        /// last. A null or empty source throws IndexOutOfRangeException.
        /// </summary>
        public static T ElementAtCircularly<T>(this IEnumerable<T> sources, int index)
            => sources.NullOrEmpty() ? throw Exceptions.New<IndexOutOfRangeException>() : index >= 0
            ? sources.ElementAt(index % sources.Count())
            : sources.Reverse().ElementAt((-index - 1) % sources.Count());

        /// <summary>
        /// Concatenates inner sequences in order through Aggregate; a null or empty outer sequence
        /// yields empty.
        /// </summary>
        public static IEnumerable<T> Flatten<T>(this IEnumerable<IEnumerable<T>> sources)
            => sources.NullOrEmpty() ? Enumerable.Empty<T>() : sources.Aggregate((_acc, _next) => _acc.Concat(_next));

        /// <summary>
        /// Skipping at least the element count gives an empty sequence; a null source counts as
        /// zero.
        /// </summary>
        public static IEnumerable<T> SafeSkip<T>(this IEnumerable<T> sources, int count)
            => count < sources.SafeCount() ? sources.Skip(count) : Enumerable.Empty<T>();

        public static IEnumerable<T> SafeTake<T>(this IEnumerable<T> sources, int count)
        {
            // Clamps count to the length; a zero or negative result gives an empty sequence.
            count = count.LimitMax((int)sources.SafeCount());
            return count <= 0 ? Enumerable.Empty<T>() : sources.Take(count);
        }

        public static IEnumerable<T> SafeTakeWhile<T>(this IEnumerable<T> sources, Func<T, bool> predicate, int count)
        {
            // Stops at the first item failing predicate or after count items, whichever comes
            // first; a null source yields nothing.
            count = count.LimitMax(sources.SafeCount());
            for (int i = 0; i < count && predicate(sources.ElementAt(i)); i++)
                yield return sources.ElementAt(i);
        }

        /// <summary>
        /// Returns the position of the first match or -1, which is also the result for a null
        /// source.
        /// </summary>
        public static int IndexOf<T>(this IEnumerable<T> sources, Func<T, bool> predicate)
        {
            for (int i = 0; i < sources.SafeCount(); i++)
                if (predicate(sources.ElementAt(i)))
                    return i;
            return -1;
        }


    }
}
