using System;
using System.Collections.Generic;

using TelneVo.Library;

namespace TelneVo.Data
{
    public class AttrCollection : StringKeyValuePairCollection<string>
    {
        public AttrCollection(string name, IEnumerable<KeyValuePair<string, string>> initials = null)
            : base(name, "", initials)
        {
        }

        /// <summary>
        /// Returns true if attribute <paramref name="key"/> is associated and its value equals <paramref name="value"/> insensitively.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool ValueEquals(string key, string value)
        {
            // A missing key returns false instead of throwing.
            if (!ContainsKey(key)) return false;
            return this[key].InsensitivelyEquals(value);
        }

        /// <summary>
        /// Returns true if the value of attribute <paramref name="key"/> contains <paramref name="value"/> insensitively.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Contains(string key, string value)
        {
            // Unlike the other checks, there is no key check here, so a missing key behaves as the
            // indexer does.
            return this[key].InsensitivelyContains(value);
        }

        /// <summary>
        /// Attribute VALUE must match regex <paramref name="pattern"/>.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public bool MatchValuePattern(string key, string pattern)
        {
            // A missing key returns false before any pattern is tried.
            if (!ContainsKey(key)) return false;
            return this[key].RegexMatchSuccess(pattern, true);
        }
    }
}
