using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    /// <summary>
    /// A named, string-indexed collection of values (attributes, variables), keys case-insensitive.
    /// </summary>
    public class StringKeyValuePairCollection<TValue> : PublicStringIndexedDictionaryType<TValue>, INameable
    {
        public string Name { get; private set; }

        public StringKeyValuePairCollection(string name, TValue defVal = default, IEnumerable<KeyValuePair<string, TValue>> initials = null)
            : base(true, defVal, initials)
        {
            Name = name;
        }

        /// <summary>
        /// Sets the named values; unnamed ones are skipped.
        /// </summary>
        public void ParseNameableValues<T>(IEnumerable<T> nameableValues, bool overwrite = true) where T : NameableValue
        {
            foreach (var nameableValue in nameableValues.Where(_value => _value.HasName))
                SetValue(nameableValue.Name, (TValue)(object)nameableValue.Value, overwrite);
        }

        /// <summary>
        /// The value of <paramref name="key"/> read as comma-separated (NAME=)VALUE items; empty when
        /// the key is missing.
        /// </summary>
        public IEnumerable<NameableValue> GetNameableValues(string key)
        {
            if (!ContainsKey(key)) return new NameableValue[0];
            return NameableValue.ParseCommaed(Convert.ToString(this[key]));
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
