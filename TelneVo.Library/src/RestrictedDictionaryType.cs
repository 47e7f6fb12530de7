using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public abstract partial class RestrictedDictionaryType<TKey, TValue> : IDictionary<TKey, TValue>
    {
        /// <summary>
        /// Exposes the live key collection of the inner dictionary.
        /// </summary>
        ICollection<TKey> IDictionary<TKey, TValue>.Keys => m_Items.Keys;
        ICollection<TValue> IDictionary<TKey, TValue>.Values => m_Items.Values;

        TValue IDictionary<TKey, TValue>.this[TKey key]
        {
            // A missing key returns the constructor's default value instead of throwing
            // KeyNotFoundException.
            get => m_Items.ContainsKey(key) ? m_Items[key] : m_DefValue;

            set
            {
                // Adds or replaces, so this setter never throws for a missing key.
                if (m_Items.ContainsKey(key)) m_Items[key] = value;
                else m_Items.Add(key, value);
            }
        }
        public bool IsReadOnly { get => false; }
        public int Count { get => m_Items.Count; }
        /// <summary>
        /// Typed as IEnumerable so callers cannot modify the dictionary through it.
        /// </summary>
        public IEnumerable<TKey> Keys { get => (this as IDictionary<TKey, TValue>).Keys; }
        public IEnumerable<TValue> Values { get => (this as IDictionary<TKey, TValue>).Values; }
        public IEnumerable<KeyValuePair<TKey, TValue>> Items { get => m_Items; }

        /// <summary>
        /// Gets and sets actual indexer for interface sake
        /// This is to prevent overriden members from setting values out of conventional way by way of the editor tool
        /// </summary>
        public virtual TValue this[TKey key] { get => (this as IDictionary<TKey, TValue>)[key]; protected set => (this as IDictionary<TKey, TValue>)[key] = value; }

        /// <summary>
        /// Returns a default value if the index is out of range
        /// </summary>
        public virtual TValue this[int index]
        {
            // Position follows Dictionary enumeration order, which is not guaranteed to stay
            // insertion order after removals.
            get => m_Items.Values.ElementAtOrDefault(index, m_DefValue);
            // The setter needs an existing position; ElementAt throws when index is out of range.
            protected set => m_Items[m_Items.Keys.ElementAt(index)] = value;
        }
    }

    /// <summary>
    /// Constructor and Enumerator
    /// </summary>
    public abstract partial class RestrictedDictionaryType<TKey, TValue>
    {
        protected RestrictedDictionaryType(TValue defVal, IEqualityComparer<TKey> comparer)
        {
            m_DefValue = defVal;
            // The comparer decides key equality for every lookup. A null comparer falls back to
            // the default equality comparer.
            m_Items = new Dictionary<TKey, TValue>(comparer);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() // To keep non-interface base enumerator accessible (In the case of: IndentPolicy => dic.GetEnumerator())
            { return m_Items.GetEnumerator(); }
    }

    /// <summary>
    /// General Accessor Methods
    /// </summary>
    public abstract partial class RestrictedDictionaryType<TKey, TValue>
    {
        private TValue m_DefValue;
        private Dictionary<TKey, TValue> m_Items;

        public bool ContainsKey(TKey key) => m_Items.ContainsKey(key);
        public bool Contains(KeyValuePair<TKey, TValue> item) => m_Items.Contains(item);

        /// <summary>
        /// Clears out the hold dictionary object
        /// </summary>
        protected void _clear()
            { (this as ICollection<KeyValuePair<TKey, TValue>>).Clear(); }

        /// <summary>
        /// Adds a new pair of key and value only when the key instance does not exist
        /// </summary>
        /// <param name="key">The key instance to be verified whether it is new</param>
        /// <param name="value">An associated value to the key that is to be bound</param>
        protected void _add(TKey key, TValue value) { m_Items.Add(key, value); }

        /// <summary>
        /// Adds a series of new key and value pairs where only unique keys are bound exclusively
        /// </summary>
        protected void _add(IEnumerable<KeyValuePair<TKey, TValue>> addends) { m_Items.Add(addends); }

        /// <summary>
        /// 상속 목적으로 합병 처리 메소드 추가
        /// </summary>
        protected void _merge(IEnumerable<KeyValuePair<TKey, TValue>> addends, bool overwrite = true) { m_Items.Merge(addends, overwrite); }

        /// <summary>
        /// Adds or updates a value to the target key
        /// </summary>
        /// <returns>True if the dictionary is modified; false if not</returns>
        protected virtual bool _setvalue(TKey key, TValue value, bool overwrite = true)
        {
            // A missing key is always added, even when the value equals the default value.
            if (!ContainsKey(key)) { m_Items[key] = value; return true; }
            // An existing key changes only if the value differs and overwrite is set. A false
            // return means nothing was written.
            if (!EqualityComparer<TValue>.Default.Equals(m_Items[key], value) && overwrite) { m_Items[key] = value; return true; }
            return false;
        }

        /// <summary>
        /// Adds or updates a set of values to each key respectively
        /// </summary>
        protected void _setvalue(IEnumerable<KeyValuePair<TKey, TValue>> addends)
        {
            // Every pair uses overwrite, so a later pair with the same key wins.
            foreach (var addend in addends) _setvalue(addend.Key, addend.Value);
        }

        /// <summary>
        /// Removes a key-value pair for the target key
        /// </summary>
        protected void _remove(TKey key)
            { (this as IDictionary<TKey, TValue>).Remove(key); }
    }

    /// <summary>
    /// Explicit Interface Implementations
    /// </summary>
    public abstract partial class RestrictedDictionaryType<TKey, TValue>
    {
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        void IDictionary<TKey, TValue>.Add(TKey key, TValue value) => m_Items.Add(key, value);
        bool IDictionary<TKey, TValue>.Remove(TKey key) => m_Items.Remove(key);
        bool IDictionary<TKey, TValue>.TryGetValue(TKey key, out TValue value) => m_Items.TryGetValue(key, out value);

        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item) { (this as IDictionary<TKey, TValue>).Add(item.Key, item.Value); }
        void ICollection<KeyValuePair<TKey, TValue>>.Clear() => m_Items.Clear();
        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            // Copying stops at the end of the array instead of throwing. Each ElementAt walks from
            // the start, so n items cost about n²/2 steps.
            for (int i = 0; (arrayIndex + i < array.Length) && (i < m_Items.Count); i++)
                array[arrayIndex + i] = m_Items.ElementAt(i);
        }
        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            // Removes only when both the key and the value match.
            if (!Contains(item)) return false;
            return m_Items.Remove(item.Key);
        }
    }

    /// <summary>
    /// General Static Methods
    /// </summary>
    public abstract partial class RestrictedDictionaryType<TKey, TValue>
    {
        /// <summary>
        /// The constraints let source keys and values pass as destination types without casts. The
        /// overwrite flag goes straight to Merge.
        /// </summary>
        protected static void _copy<TSrcKey, TSrcValue, TDstKey, TDstValue>(RestrictedDictionaryType<TSrcKey, TSrcValue> src, RestrictedDictionaryType<TDstKey, TDstValue> dst, bool overwrite = true) where TSrcKey : TDstKey where TSrcValue : TDstValue
            { dst.m_Items.Merge(src.m_Items, overwrite); } // 형 변환을 이용한 복제

        /// <summary>
        /// This is to avoid a compiler error when static custructor is called prior o instance, e.g.) MyBool.True or MyBool.False
        /// </summary>
        protected static bool _strtobool(string value)
            { return SyntaxTool.StringToBool(value, false); }
        protected static string _booltostr(bool value)
            { return SyntaxTool.BoolToString(value); }
    }
}
