using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    /// <summary>
    /// The functions should not be members of StringIndexedDictionaryType<>. 
    /// Since this is to support heterogenous Dictionary<> types. 
    /// It is not possible to set a value in a Dictionary<string, string> using
    /// StringIndexDictionaryType<UnitRecord>.SetValue! "UnitRecord" is not a string! 
    /// </summary>

    public static class DictionaryExtension
    {
        public static void Add<TSourceKey, TSourceValue, TAddendKey, TAddendValue>(this IDictionary<TSourceKey, TSourceValue> source,
            IEnumerable<KeyValuePair<TAddendKey, TAddendValue>> appends)
                where TAddendKey : TSourceKey
                where TAddendValue : TSourceValue
        {
            foreach (KeyValuePair<TAddendKey, TAddendValue> append in appends)
            {
                // Add throws on a key already present, and on a duplicate key within the appends.
                source.Add(append.Key, append.Value); // Key and value will be implicitly converted. 
            }
        }

        public static void Merge<TSourceKey, TSourceValue, TAddendKey, TAddendValue>(this IDictionary<TSourceKey, TSourceValue> source,
            IEnumerable<KeyValuePair<TAddendKey, TAddendValue>> appends, bool overwrite = true)
                where TAddendKey : TSourceKey where TAddendValue : TSourceValue
        {
            // Without overwrite, keys already in the source are filtered out before writing; a key
            // repeated in the appends still ends with its last value.
            foreach (KeyValuePair<TAddendKey, TAddendValue> append in overwrite ? appends :
                appends.Where(_append => !source.ContainsKey(_append.Key)))
            {
                source[append.Key] = append.Value;
            }
        }
    }
}
