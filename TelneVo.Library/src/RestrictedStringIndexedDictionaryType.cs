/*
 * Specializes the dictionary base to string keys, using an invariant-culture comparer that ignores
 * case unless told otherwise, and adds regex lookups over its keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public abstract class RestrictedStringIndexedDictionaryType<TValue> : RestrictedDictionaryType<string, TValue>
    {
        protected RestrictedStringIndexedDictionaryType(bool caseInsensitiveKey = true, TValue defVal = default, IEnumerable<KeyValuePair<string, TValue>> initials = null) : base(defVal, caseInsensitiveKey ? StringComparer.InvariantCultureIgnoreCase : StringComparer.InvariantCulture)
        {
            if (initials.NotEmpty()) _add(initials);
        }

        /// <summary>
        /// Key matching here always ignores case, even when the dictionary's own keys are
        /// case-sensitive.
        /// </summary>
        protected IEnumerable<string> _searchkeys(string keyPattern)
            { return Keys.Where(_key => _key.RegexMatchSuccess(keyPattern, true)); }

        /// <summary>
        /// Each matching key is read back through the public indexer.
        /// </summary>
        protected IEnumerable<TValue> _filter(string keyPattern)
            { return _searchkeys(keyPattern).Select(_key => this[_key]); }
    }
}
