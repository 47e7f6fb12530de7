/*
 * Extension methods over string sequences that filter, compare, trim, convert, sort and join them,
 * mostly as thin LINQ wrappers that hand per-string work to single-string helpers such as
 * RegexMatchSuccess, InsensitivelyPrefixed and ConvertSigned. Most return deferred queries, so the
 * source is read only when the result is enumerated, while the Contains tests and Join read it at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace TelneVo.Library
{
    public static class StringArrayExtension
    {
        public static IEnumerable<string> RegexMatched(this IEnumerable<string> strs, string pattern, RegexOptions options)
        {
            return strs.Where(_str => _str.RegexMatchSuccess(pattern, options));
        }

        public static IEnumerable<string> RegexMatched(this IEnumerable<string> strs, string pattern, bool ignoreCase = false)
        {
            // Maps the flag to RegexOptions.IgnoreCase or None and defers to the options overload.
            return strs.RegexMatched(pattern, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        public static IEnumerable<string> InsensitivelyIntersect(this IEnumerable<string> strs, IEnumerable<string> second)
        {
            // LINQ Intersect with an invariant case-insensitive comparer returns distinct values
            // from the first sequence, so {"A","a","b"} with {"A"} yields only "A".
            return strs.Intersect(second, StringComparer.InvariantCultureIgnoreCase);
        }

        public static IEnumerable<string> InsensitivelyPrefixed(this IEnumerable<string> strs, string prefix)
        {
            return strs.Where(_str => _str.InsensitivelyPrefixed(prefix));
        }

        public static bool InsensitivelyContains(this IEnumerable<string> strs, string value)
        {
            return strs.Contains(value, StringComparer.InvariantCultureIgnoreCase);
        }
        public static bool InsensitivelyNotContains(this IEnumerable<string> strs, string value)
        {
            return ! strs.InsensitivelyContains(value);
        }

        public static bool SensitivelyContains(this IEnumerable<string> strs, string value)
        {
            return strs.Contains(value, StringComparer.InvariantCulture);
        }

        public static IEnumerable<string> InsensitivelyExcept(this IEnumerable<string> sources, params string[] removing)
        {
            // Unlike Except, this keeps the order and duplicates of sources and drops only
            // elements equal to some removing entry, ignoring case.
            return sources.Where(_source => removing.InsensitivelyNotContains(_source));
        }

        public static IEnumerable<string> TrimEach(this IEnumerable<string> strs)
        {
            return strs.Select(_str => _str.Trim());
        }

        public static IEnumerable<string> TrimEndEach(this IEnumerable<string> strs)
        {
            return strs.Select(_str => _str.TrimEnd());
        }

        public static IEnumerable<int> AllConvertInt32(this IEnumerable<string> strs)
        {
            return strs.Select(_str => _str.ConvertSigned());
        }

        public static IEnumerable<string> OrderByAscending(this IEnumerable<string> strs)
        {
            // Uses the default string comparer, which is culture-sensitive.
            return strs.OrderBy(_str => _str);
        }

        public static string Join(this IEnumerable<string> strs, string seperator)
        {
            return string.Join(seperator, strs);
        }

        /// <summary>
        /// Drops the run of trailing entries that fail IsMeaningful; for five entries whose last
        /// two fail, drop is 2 and Take(3) is returned. The source is enumerated again by Reverse,
        /// Count and Take, so it must yield the same items each time.
        /// </summary>
        public static IEnumerable<string> RemoveBlankTails(this IEnumerable<string> strs)
        {
            if (strs.NullOrEmpty())
            {
                return strs;
            }

            var drop = 0;
            foreach (var line in strs.Reverse())
            {
                if (line.IsMeaningful())
                {
                    break;
                }

                ++drop;
            }

            if (drop <= 0)
            {
                return strs;
            }

            return strs.Take(strs.Count() - drop);
        }
    }
}
