/*
 * A string-keyed dictionary that exposes the base class's protected clear, remove, set, search,
 * filter and copy operations as public members. It adds typed readers that all read through
 * ValueToString and convert the text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    /// <summary>
    /// A string-indexed dictionary type. 
    /// </summary>

    public class PublicStringIndexedDictionaryType<TValue> : RestrictedStringIndexedDictionaryType<TValue>
    {
        public PublicStringIndexedDictionaryType(bool caseInsensitiveKey = true, TValue defVal = default,
            IEnumerable<KeyValuePair<string, TValue>> initials = null)
            : base(caseInsensitiveKey, defVal, initials) { }

        public virtual void Clear()
        {
            _clear();
        }
        public virtual void RemoveKey(string key)
        {
            _remove(key);
        }
        public virtual bool SetValue(string key, TValue value, bool overwrite = true)
        {
            return _setvalue(key, value, overwrite);
        }
        public virtual bool SetValues<T>(IEnumerable<KeyValuePair<string, T>> values, bool overwrite = true) where T : TValue
        {
            // Count walks every pair rather than stopping early, so every value is attempted; the
            // result is true when at least one SetValue reported true.
            return values.Count(_value => SetValue(_value.Key, _value.Value, overwrite)) > 0;
        }
        public IEnumerable<string> SearchKeys(string keyPattern)
        {
            return _searchkeys(keyPattern);
        }
        public IEnumerable<TValue> Filter(string keyPattern)
        {
            return _filter(keyPattern);
        }
        public void CopyTo<T>(T dst, bool overwrite) where T : PublicStringIndexedDictionaryType<TValue>
        {
            _copy(this, (RestrictedDictionaryType<string, TValue>)dst, overwrite);
        }


        public string ValueToString(string key, string returnValueIfKeyNotFound = default)
        {
            // A missing key, or a key whose value is null, returns the fallback unchanged.
            if (!ContainsKey(key) || this[key] == null)
                return returnValueIfKeyNotFound;
            return this[key].ToString();
        }
        public bool ValueToBool(string key, bool returnValueIfKeyNotFound = false)
        {
            // The key is read with a null fallback, so a missing key hands null to StringToBool,
            // which then decides on the bool fallback.
            return SyntaxTool.StringToBool(ValueToString(key), returnValueIfKeyNotFound);
        }
        public int ValueToInt32(string key, int returnValueIfKeyNotFound = 0)
        {
            // The fallback goes through text too: with 5, a missing key gives "5", which
            // ConvertSigned parses back, so both paths share one conversion.
            return ValueToString(key, returnValueIfKeyNotFound.ToString()).ConvertSigned();
        }
        public double ValueToDouble(string key, double returnValueIfKeyNotFound = double.NaN)
        {
            return ValueToString(key, returnValueIfKeyNotFound.ToString()).ConvertSignedOrDouble();
        }
    }
}
