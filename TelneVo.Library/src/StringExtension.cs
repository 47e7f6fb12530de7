/*
 * Gathers stateless string helpers written as extension methods: regex wrappers, culture-invariant
 * comparisons, newline and whitespace tidying, hashing, escape conversion, a quote- and
 * bracket-aware splitter, and number parsing. Every regex call ends in Regex.Matches, Regex.Match
 * or Regex.Replace with CultureInvariant OR'd into the caller's options. The splitter runs
 * NakedSplit into nakedIndicesOf once per distinct separator length. nakedIndicesOf walks
 * characters while tracking quote and bracket depth, and records separators found only at depth
 * zero. Number parsing first tries prefixed forms (0x, 0b, width'h, width'b) through
 * matchFormattedNumberDigits and tryConvertFormattedTo, which extend the value by its digit width,
 * and only then falls back to invariant-culture TryParse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace TelneVo.Library
{
    /// <summary>
    /// Static and field-free, so each method depends only on its arguments and on the few external
    /// extensions it calls.
    /// </summary>
    public static class StringExtension
    {
        #region Regex 操作

        /// <summary>
        /// 返回一个字符串所有匹配的值 (严格单次序 索引升序)
        /// </summary>
        /// <param name="str"> 被匹配的字符串 </param>
        /// <param name="pattern"> 正则表达式 </param>
        /// <param name="options">
        /// 基于位值的修饰符列表。如果未指定 None，则可通过指定位 OR 组合运算来选择列表
        /// </param>
        /// <returns> 字符串匹配结果 </returns>
        public static IEnumerable<Match> RegexMatches(this string str, string pattern, RegexOptions options)
            => Regex.Matches(str, pattern, options | RegexOptions.CultureInvariant).Cast<Match>();
        /// <summary>
        /// Turns ignoreCase into IgnoreCase or None and forwards the call, so CultureInvariant is
        /// still added downstream; the other bool overloads below follow the same pattern.
        /// </summary>
        public static IEnumerable<Match> RegexMatches(this string str, string pattern, bool ignoreCase = false)
            => RegexMatches(str, pattern, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);

        /// <summary>
        /// 返回字符串所有匹配的值
        /// </summary>
        /// <param name="str"> 被匹配的字符串 </param>
        /// <param name="pattern"> 正则表达式 </param>
        /// <param name="options">
        /// 基于位值的修饰符列表。如果未指定 None，则可通过指定位 OR 组合运算来选择列表
        /// </param>
        /// <returns> 字符串匹配结果 的数量 </returns>
        public static int RegexMatchCount(this string str, string pattern, RegexOptions options)
            => RegexMatches(str, pattern, options).Count();
        /// <summary>
        /// Count() enumerates every match, so the whole input is scanned on each call.
        /// </summary>
        public static int RegexMatchCount(this string str, string pattern, bool ignoreCase = false)
            => RegexMatches(str, pattern, ignoreCase).Count();

        /// <summary>
        /// 检查字符串是否与正则表达式相匹配，并返回一个匹配对象
        /// </summary>
        /// <param name="str"> 被匹配的字符串 </param>
        /// <param name="pattern"> 正则表达式 </param>
        /// <param name="options">
        /// 基于位值的修饰符列表。如果未指定 None，则可通过指定位 OR 组合运算来选择列表
        /// </param>
        /// <returns> 字符串匹配结果 </returns>
        public static Match RegexMatch(this string str, string pattern, RegexOptions options)
            => Regex.Match(str, pattern, options | RegexOptions.CultureInvariant);
        /// <summary>
        /// Returns the first match only; callers must check Success before reading Groups.
        /// </summary>
        public static Match RegexMatch(this string str, string pattern, bool ignoreCase = false)
            => RegexMatch(str, pattern, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);

        /// <summary>
        /// 检查字符串是否与正则表达式相匹配，且返回成功与否
        /// </summary>
        /// <param name="str"> 被匹配的字符串 </param>
        /// <param name="pattern"> 正则表达式 </param>
        /// <param name="options">
        /// 基于位值的修饰符列表。如果未指定 None，则可通过指定位 OR 组合运算来选择列表
        /// </param>
        /// <returns> 字符串匹配结果 </returns>
        public static bool RegexMatchSuccess(this string str, string pattern, RegexOptions options)
            => !str.IsNotMeaningful() && str.RegexMatch(pattern, options).Success;
        /// <summary>
        /// A null, empty or whitespace-only input returns false without running the regex, even for
        /// a pattern such as "^$" that would match it.
        /// </summary>
        public static bool RegexMatchSuccess(this string str, string pattern, bool ignoreCase = false)
            => !str.IsNotMeaningful() && str.RegexMatch(pattern, ignoreCase).Success;

        /// <summary>
        /// 替换与正则表达式匹配的字符串
        /// </summary>
        /// <param name="str"> 要替换的字符串 </param>
        /// <param name="pattern"> 正则表达式 </param>
        /// <param name="replacement"> 要替换这些匹配项的字符串 </param>
        /// <param name="options">
        /// 基于位值的修饰符列表。如果未指定 None，则可通过指定位 OR 组合运算来选择列表
        /// </param>
        /// <returns> 替换后的 string </returns>
        public static string RegexReplace(this string str, string pattern, string replacement, RegexOptions options)
            => Regex.Replace(str, pattern, replacement, options | RegexOptions.CultureInvariant);
        /// <summary>
        /// Empty pattern matches are replaced too, so a pattern that can match empty text inserts
        /// the replacement at each such position.
        /// </summary>
        public static string RegexReplace(this string str, string pattern, string replacement, bool ignoreCase = false)
            => RegexReplace(str, pattern, replacement, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);

        /// <summary>
        /// 删除某些字符
        /// </summary>
        /// <param name="str"> 做删除处理的字符串 </param>
        /// <param name="pattern"> 正则表达式 </param>
        /// <param name="options">
        /// 基于位值的修饰符列表。如果未指定 None，则可通过指定位 OR 组合运算来选择列表
        /// </param>
        /// <returns> 删除后的字符串 </returns>
        public static string RegexRemove(this string str, string pattern, RegexOptions options)
            => RegexReplace(str, pattern, string.Empty, options);
        /// <summary>
        /// Implemented as a replacement with string.Empty, so it shares the option handling of
        /// RegexReplace.
        /// </summary>
        public static string RegexRemove(this string str, string pattern, bool ignoreCase = false)
            => RegexRemove(str, pattern, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);

        /// <summary>
        /// 验证字符串中是否有对应模式的包含值
        /// </summary>
        /// <param name="str"> 做验证的字符串 </param>
        /// <param name="wordPattern"> 模式 </param>
        /// <param name="options">
        /// 基于位值的修饰符列表。如果未指定 None，则可通过指定位 OR 组合运算来选择列表
        /// </param>
        /// <returns></returns>
        public static Match RegexWordMatch(this string str, string wordPattern, RegexOptions options)
            => str.RegexMatch(SyntaxTool.GetPatternWordMatching(wordPattern, true), options);
        /// <summary>
        /// The pattern is rebuilt by SyntaxTool.GetPatternWordMatching(wordPattern, true) before
        /// matching, so wordPattern is not used as given.
        /// </summary>
        public static Match RegexWordMatch(this string str, string wordPattern, bool ignoreCase = false)
            => str.RegexWordMatch(wordPattern, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);

        /// <summary>
        /// 验证字符串中是否有对应模式的包含值
        /// </summary>
        /// <param name="str"> 做验证的字符串 </param>
        /// <param name="wordPattern"> 模式 </param>
        /// <param name="options">
        /// 基于位值的修饰符列表。如果未指定 None，则可通过指定位 OR 组合运算来选择列表
        /// </param>
        /// <returns></returns>
        public static bool RegexWordMatchSuccess(this string str, string wordPattern, RegexOptions options)
            => str.RegexWordMatch(wordPattern, options).Success;
        /// <summary>
        /// Success of the word-wrapped match; unlike RegexMatchSuccess there is no early false for
        /// blank input.
        /// </summary>
        public static bool RegexWordMatchSuccess(this string str, string wordPattern, bool ignoreCase = false)
            => str.RegexWordMatchSuccess(wordPattern, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);

        #endregion Regex 操作

        #region 普通操作

        /// <summary>
        /// 验证字符串不为 null, empty 或者全 空白符
        /// </summary>
        public static bool IsMeaningful(this string str)
            => !string.IsNullOrWhiteSpace(str);

        /// <summary>
        /// 验证字符串是为 null, empty 或者全 空白符
        /// </summary>
        public static bool IsNotMeaningful(this string str)
            => string.IsNullOrWhiteSpace(str);

        /// <summary>
        /// 计算字符串的模 232 和
        /// </summary>
        /// <remarks> 不支持多字节编码下的多字节字符 </remarks>
        public static int CalcModularSum32(this string str, Encoding encoding)
            => encoding.GetBytes(str).CalcModularSum32();

        /// <summary>
        /// 计算字符串的 MD5 哈希值
        /// </summary>
        public static byte[] CalcMD5Hash(this string str, Encoding encoding)
        {
            // The MD5 instance is disposed as soon as the hash of the encoded bytes is returned;
            // the result depends on the encoding chosen.
            using (var _md5 = MD5.Create())
                return _md5.ComputeHash(encoding.GetBytes(str));
        }

        /// <summary>
        /// 计算字符串的 SHA256 哈希值
        /// </summary>
        public static byte[] CalcSHA256Hash(this string str, Encoding encoding)
        {
            // Same pattern as the MD5 helper: encode with the given encoding, hash, then dispose
            // the algorithm object.
            using (var sha256 = SHA256.Create())
                return sha256.ComputeHash(encoding.GetBytes(str));
        }

        /// <summary>
        /// 将 逐字字面量的 C 风格字符串 转化为 其他字面量的 C 风格字符串
        /// </summary>
        public static string VerbatimToRegular(this string str)
        {
            // Builds the output in one forward pass; inConvert records that the previous character
            // was a backslash.
            var result = new StringBuilder();
            bool inConvert = false;
            // The index is advanced inside the body because the octal and hex branches consume
            // extra characters.
            for (int i = 0; i < str.Length; )
            {
                // Reads and consumes the current character; after this, i points at the next
                // unread character, which the digit branches rely on.
                char c = str[i++];
                // Outside an escape, every character except a backslash is copied as is. A
                // trailing lone backslash leaves inConvert set at the end and adds nothing.
                if (!inConvert)
                {
                    // The backslash itself is not copied; the next character decides what is
                    // emitted.
                    if (c == '\\')
                        inConvert = true;
                    else
                        result.Append(c);
                }
                else
                {
                    // Simple escapes become their control characters; for example, the text a\tb
                    // becomes a, a real tab, then b.
                    if (c == 'a')
                        result.Append('\a');
                    else if (c == 'b')
                        result.Append('\b');
                    else if (c == 'f')
                        result.Append('\f');
                    else if (c == 'n')
                        result.Append('\n');
                    else if (c == 'r')
                        result.Append('\r');
                    else if (c == 't')
                        result.Append('\t');
                    else if (c == 'v')
                        result.Append('\v');
                    else if (c == '\\')
                        result.Append('\\');
                    else if (c == '?')
                        result.Append('?');

                    else if (c.IsOctalDigit())
                    {
                        // Collects the further octal digits that SafeTakeWhile yields, called with
                        // a limit of 2, starting at the unread position i.
                        char[] octalDigits = str.Skip(i).SafeTakeWhile(_c => _c.IsOctalDigit(), 2).ToArray();
                        // With extra digits, the whole escape is re-emitted as text with its
                        // backslash. For example, \101 gives c = '1' and digits "01", so i moves
                        // by 2 and \101 is appended unchanged.
                        if (octalDigits.NotEmpty())
                        {
                            // Skips the digits already copied so they are not emitted again as
                            // plain characters.
                            i += octalDigits.Length;
                            result.Append("\\" + c + new string(octalDigits));
                        }
                        else
                            result.Append("\\" + c);
                    }
                    else if (c == 'x')
                    {
                        // Hex digits after x are collected the same way, with a limit of 4, and
                        // re-emitted after a literal \x.
                        char[] hexDigits = str.Skip(i).SafeTakeWhile(_c => _c.IsHexDigit(), 4).ToArray();
                        // Advances past the copied digits; with no digits, i is unchanged and only
                        // \x is appended.
                        i += hexDigits.Length;
                        result.Append("\\x" + new string(hexDigits));
                    }

                    else
                        result.Append(c);
                    // Any character after a backslash ends the escape, including unknown ones,
                    // which are appended without their backslash.
                    inConvert = false;
                }
            }
            // The StringBuilder holds the converted text once every input character has been read.
            return result.ToString();
        }

        /// <summary>
        /// 首字符变大写
        /// </summary>
        public static string FirstCharToUpper(this string str)
            => str.Length == 0 ? str : str.First().ToString().ToUpperInvariant() + str.Substring(1);

        /// <summary>
        /// 每个单词的首字符变大写
        /// </summary>
        /// <remarks> 以空格分隔的单词 </remarks>
        public static string WordFirstCharToUpper(this string str)
            => str.Split(' ').Select(_str => _str.FirstCharToUpper()).JoinWithSpace();

        /// <summary>
        /// 每行的首字符变大写
        /// </summary>
        public static string LineFirstCharToUpper(this string str)
            => str.SplitByNewLine().Select(_str => _str.FirstCharToUpper()).JoinWithNewLine();

        /// <summary>
        /// 验证字符串的前缀 (不区分字母大小写)
        /// </summary>
        public static bool InsensitivelyPrefixed(this string str, string prefix)
            => str.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// 验证字符串不具有该前缀 (不区分字母大小写)
        /// </summary>
        public static bool InsensitivelyNotPrefixed(this string str, string prefix)
            => !str.InsensitivelyPrefixed(prefix);

        /// <summary>
        /// 验证字符串的后缀 (不区分字母大小写)
        /// </summary>
        public static bool InsensitivelyPostfixed(this string str, string postfix)
            => str.EndsWith(postfix, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// 字符串开头以及结尾
        /// </summary>
        public static bool BetweenStartAndEnd(this string str, string start, string end)
        {
            // Null, empty or whitespace-only text never counts as enclosed, whatever start and end
            // are.
            if (str.IsNotMeaningful())
                return false;
            // Both checks are culture-invariant and case-sensitive, and start and end may overlap:
            // "(" alone passes for "(" and "(".
            return str.StartsWith(start, StringComparison.InvariantCulture) && str.EndsWith(end, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// 验证字符串是否全等
        /// </summary>
        public static bool SensitivelyEquals(this string str, string value)
        {
            // Null handling: two nulls are equal, and exactly one null is unequal, without calling
            // Equals on null.
            if (str == null || value == null)
                return str == null && value == null;
            // Case-sensitive comparison under the invariant culture.
            return str.Equals(value, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// 验证字符串不全等
        /// </summary>
        public static bool SensitivelyNotEquals(this string str, string value)
            => !str.SensitivelyEquals(value);

        /// <summary>
        /// 验证字符串是否全等传唤为小写 (不区分字母大小写)
        /// </summary>
        public static bool InsensitivelyEquals(this string str, string value)
        {
            // Same null rules as SensitivelyEquals; only the comparison ignores case.
            if (str == null || value == null)
                return str == null && value == null;
            // Invariant-culture comparison ignoring case, so "ABC" equals "abc".
            return str.Equals(value, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// 验证字符串不全等传唤为小写 (不区分字母大小写)
        /// </summary>
        public static bool InsensitivelyNotEquals(this string str, string value)
            => !str.InsensitivelyEquals(value);

        /// <summary>
        /// 验证包含关系 (不区分字母大小写)
        /// </summary>
        public static bool InsensitivelyContains(this string str, string value)
        {
            // A blank source contains nothing, even when value is blank too.
            if (str.IsNotMeaningful())
                return false;
            // Otherwise a blank value counts as contained in any source.
            if (value.IsNotMeaningful())
                return true;
            // IndexOf returns -1 when the value is absent, so any index 0 or above means found.
            return str.IndexOf(value, StringComparison.InvariantCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// 附加系列数据 字符串优先级比数字高
        /// </summary>
        public static string AppendRange(this string str, IEnumerable<object> values)
        {
            // With zero or one value, a plain string concatenation is used, and a null single
            // value adds nothing. Count() enumerates values once here, and the loop below
            // enumerates them again.
            if (values.Count() < 2)
                return str + (values.ElementAtOrDefault(0) ?? string.Empty);
            // Two or more values are appended in order with StringBuilder.Append(object), for
            // example "a".Append(1, 2) gives "a12".
            var strBuilder = new StringBuilder(str);
            foreach (var value in values)
                strBuilder.Append(value);
            return strBuilder.ToString();
        }

        /// <summary>
        /// Formats the arguments into the string as <see cref="String.Format(string, object[])"/> does.
        /// </summary>
        public static string FormatBy(this string format, params object[] args)
            => String.Format(format, args);

        /// <summary>
        /// 附加系列数据 字符串优先级比数字高
        /// </summary>
        public static string Append(this string str, params object[] values)
            => str.AppendRange(values);

        /// <summary>
        /// 指定负载包围字符串
        /// </summary>
        public static string Enclose(this string str, string start, string end)
            => new StringBuilder(start).Append(str).Append(end).ToString();

        /// <summary>
        /// 已某个字符串为比较对象比较字符串的数字意义
        /// </summary>
        public static int NumericCompareTo(this string str, string other)
        {
            // Both sides go through ConvertBigInteger, which throws ArgumentException for text it
            // cannot parse. "0x10" versus "15" compares 16 with 15 and returns a positive value.
            BigInteger thisValue = str.ConvertBigInteger();
            BigInteger otherValue = other.ConvertBigInteger();
            return thisValue.CompareTo(otherValue);
        }

        /// <summary>
        /// 分隔字符串 分隔出来元素为空的会被移除 等长后优先以靠前分隔符进行分割
        /// </summary>
        /// <param name="str"> 带分割表达式</param>
        /// <param name="separators"> 分隔字符数组 </param>
        public static string[] EmptyRemovedSplit(this string str, params char[] separators)
        {
            // Blank input gives an empty array instead of one blank element.
            if (str.IsNotMeaningful())
                return new string[0];
            // Only zero-length pieces are removed: "a,,b" gives ["a","b"], but "a, ,b" keeps " ".
            return str.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 分隔字符串 分隔出来元素为空的会被移除 等长后优先以靠前分隔符进行分割
        /// </summary>
        /// <param name="str"> 带分割表达式 </param>
        /// <param name="separators"> 分隔的字符 </param>
        public static string[] EmptyRemovedSplit(this string str, string separators)
            => str.EmptyRemovedSplit(separators.ToCharArray());

        /// <summary>
        /// Scans str once and returns the start index of each separator found at nesting depth
        /// zero. An escaped character is skipped entirely, quotes toggle between 0 and 1, and {}
        /// and () depths are counted up and down. With DetectOdd set, any depth left nonzero at the
        /// end raises FormatException.
        /// </summary>
        private static int[] nakedIndicesOf
        (
            string            str,
            string[]          values,
            NakedSplitOptions options
        )
        {
            // Indices come out in ascending order because they are added during a single
            // left-to-right pass.
            List<int> indices = new List<int>();
            // Each flag turns on tracking for one kind of enclosure; an enclosure whose flag is
            // off is treated as plain text where separators can match.
            bool notInQutoes           = options.HasFlag(NakedSplitOptions.NotInQutoes);
            bool notInDoubleQutoes     = options.HasFlag(NakedSplitOptions.NotInDoubleQutoes);
            bool notInParenthesises    = options.HasFlag(NakedSplitOptions.NotInParenthesises);
            bool notInBraces           = options.HasFlag(NakedSplitOptions.NotInBraces);
            bool detectOdd             = options.HasFlag(NakedSplitOptions.DetectOdd);
            bool onEscaping            = false;
            int  qutoeStack            = 0; // '\'' ++ --
            int  doubleQutoeStack      = 0; // '"' ++ --
            int  parenthesisesStack    = 0; // '{' '}' ++ --
            int  bracesStack           = 0; // '(' ')' ++ --

            // Works on a char array so that multi-character separators can be compared by
            // position.
            char[]   chars   = str.ToCharArray();
            // Duplicate separators are dropped. Among the rest, the first in the given order that
            // matches at a position wins.
            char[][] markers = values.Distinct().Select(_separator => _separator.ToCharArray()).ToArray();
            // The loop index is also moved forward inside the body so that a matched separator is
            // not searched again in its own characters.
            for (int i = 0; i < chars.Length; i++)
            {
                // Every branch below depends on this single character, and most also depend on the
                // current depths.
                char c = chars[i];

                // The character after a backslash is skipped completely, so an escaped quote,
                // bracket or separator changes nothing.
                if (onEscaping)
                {
                    onEscaping = false;
                    continue;
                }

                // A backslash is never part of a separator match, because this branch comes before
                // the marker check.
                if (c == '\\')
                    onEscaping = true;

                else if (notInQutoes && doubleQutoeStack == 0 && c == '\'')
                    qutoeStack = qutoeStack == 0 ? 1 : 0;
                else if (notInDoubleQutoes && qutoeStack == 0 && c == '\"')
                    doubleQutoeStack = doubleQutoeStack == 0 ? 1 : 0;

                else if (notInParenthesises && qutoeStack == 0 && doubleQutoeStack == 0 && c == '{')
                    parenthesisesStack++;
                else if (notInParenthesises && qutoeStack == 0 && doubleQutoeStack == 0 && c == '}')
                    parenthesisesStack--;
                else if (notInBraces && qutoeStack == 0 && doubleQutoeStack == 0 && parenthesisesStack == 0 && c == '(')
                    bracesStack++;
                else if (notInBraces && qutoeStack == 0 && doubleQutoeStack == 0 && parenthesisesStack == 0 && c == ')')
                    bracesStack--;

                else if (qutoeStack == 0 && doubleQutoeStack == 0 && parenthesisesStack == 0 && bracesStack == 0)
                {
                    // 检验标记
                    char[] marker = null;
                    // At depth zero, each separator is tried at position i, in the order given.
                    foreach (char[] _marker in markers)
                    {
                        // A separator that would run past the end of the text cannot match here.
                        if (i + _marker.Length > chars.Length)
                            continue;
                        // Compares the characters starting at i with the separator, character by
                        // character.
                        if (chars.Skip(i).Take(_marker.Length).SequenceEqual(_marker))
                        {
                            // Keeps the first separator that matches and stops trying the rest.
                            marker = _marker;
                            break;
                        }
                    }
                    // 产生标记
                    if (marker.NotEmpty())
                    {
                        // Records where the separator starts. For "f(a,b),c" with ",", the comma
                        // inside the parentheses is at depth 1 and ignored, so only index 6 is
                        // recorded.
                        indices.Add(i);
                        // Together with the loop's i++, this lands just after the separator, so
                        // matches never overlap: ",," with ",," gives one index, not two.
                        i += marker.Length - 1;
                    }
                }
            }

            // Depths are checked only after the whole scan, so all indices are gathered before an
            // imbalance is reported.
            if (detectOdd)
            {
                // Each message says "less" when the depth is positive, meaning more openings than
                // closings, and "more" otherwise.
                if (qutoeStack != 0)
                    throw Exceptions.New<FormatException>("Closing qutoes ' {0} than opening", qutoeStack > 0 ? "less" : "more");
                if (doubleQutoeStack != 0)
                    throw Exceptions.New<FormatException>("Closing double-qutoes \" {0} than opening", doubleQutoeStack > 0 ? "less" : "more");
                if (parenthesisesStack != 0)
                    throw Exceptions.New<FormatException>("Closing braces }} {0} than opening", parenthesisesStack > 0 ? "less" : "more");
                if (bracesStack != 0)
                    throw Exceptions.New<FormatException>("Closing parentesises ) {0} than opening", bracesStack > 0 ? "less" : "more");
            }

            // Without any separator match the result is an empty array.
            return indices.ToArray();
        }

        /// <summary>
        /// 获取横向分隔字符串任意一个的单个字符全部位置
        /// </summary>
        public static int[] NakedIndicesOf
        (
            this string       str,
            string[]          values,
            NakedSplitOptions options = NakedSplitOptions.All
        )
        {
            // Blank text or a null or empty separator list gives an empty array before any
            // scanning.
            if (str.IsNotMeaningful() || values.NullOrEmpty())
                return new int[0];
            // 不含任何分隔字符时直接返回
            if (!str.Contains(values.SelectMany(_value => _value.ToCharArray())))
                return new int[0];
            // With the default options, which include DetectOdd, unbalanced quotes or brackets
            // throw FormatException instead of returning indices.
            return nakedIndicesOf(str, values, options);
        }
        /// <summary>
        /// A convenience overload that wraps the single value in an array.
        /// </summary>
        public static int[] NakedIndicesOf
        (
            this string       str,
            string            value,
            NakedSplitOptions options = NakedSplitOptions.All
        )
            => str.NakedIndicesOf(new[] { value }, options);

        /// <summary>
        /// 获取横向分隔字符串
        /// </summary>
        public static string[] NakedSplit
        (
            this string       str,
            string[]          separators,
            NakedSplitOptions options = NakedSplitOptions.All
        )
        {
            // Unlike NakedIndicesOf, the early exits return a one-element array holding the
            // original text, which is not trimmed.
            if (str.IsNotMeaningful() || separators.NullOrEmpty())
                return new[] { str };
            // 不含任何分隔字符时直接返回
            if (!str.Contains(separators.SelectMany(_value => _value.ToCharArray())))
                return new[] { str };
            // DetectOdd is always added, so any options passed in still make unbalanced input
            // throw.
            options |= NakedSplitOptions.DetectOdd;// 括号,引号不匹配就报错

            // Starts from the whole text as a single token and replaces tokens with their pieces
            // in place.
            var tokens = new List<string>(new[] { str });
            // Separators are handled one length group at a time, in order of first appearance.
            // Pieces made by an earlier length are split again by later ones.
            foreach (int sepLength in separators.Select(_sep => _sep?.Length ?? 0).Distinct())
            {
                // 如果分割字符串是空就跳过
                if (sepLength < 1)
                    continue;
                // Every separator of the current length is searched for in the same scan, so
                // pieces are split at whichever of them occurs first.
                string[] matchedSeparators = separators.Where(_sep => _sep.Length == sepLength).ToArray();
                // tokens grows inside the loop; i is moved below so the new pieces are not split
                // again in this pass.
                for (int i = 0; i < tokens.Count; ++i)
                {
                    // The search runs on each token separately, so nesting is counted from zero
                    // within every piece.
                    int[] indices = nakedIndicesOf(tokens[i], matchedSeparators, options);
                    if (indices.NotEmpty())
                    {
                        // n separator positions give n + 1 pieces, including empty ones at the
                        // edges or between neighbouring separators.
                        string[] result = new string[indices.Length + 1];
                        // For "a, (b,c) ,d" split by ",", the indices are [1, 9]. That gives "a",
                        // then Substring(2, 7) = " (b,c) ", then Substring(10) = "d".
                        result[0] = tokens[i].Substring(0, indices[0]);
                        for (int j = 0; j < indices.Length; j++)
                            if (j == indices.Length - 1)
                                result[j + 1] = tokens[i].Substring(indices[j] + sepLength);
                            else
                                result[j + 1] = tokens[i].Substring(indices[j] + sepLength, indices[j + 1] - indices[j] - sepLength);
                        // The token is replaced by its pieces, each trimmed, so the example yields
                        // ["a", "(b,c)", "d"].
                        tokens.RemoveAt(i);
                        tokens.InsertRange(i, result.Select(_token => _token.Trim()));
                        // Together with the loop's ++i, this moves to the first token after the
                        // inserted pieces.
                        i += result.Length - 1;
                    }
                }
            }
            // Tokens that contained no separator stay exactly as they were, untrimmed.
            return tokens.ToArray();
        }
        /// <summary>
        /// A convenience overload that wraps the single separator in an array.
        /// </summary>
        public static string[] NakedSplit
        (
            this string       str,
            string            separator,
            NakedSplitOptions options = NakedSplitOptions.All
        )
            => str.NakedSplit(new[] { separator }, options);
        /// <summary>
        /// Converts the char to a one-character string separator.
        /// </summary>
        public static string[] NakedSplit
        (
            this string       str,
            char              separator,
            NakedSplitOptions options = NakedSplitOptions.All
        )
            => str.NakedSplit(new[] { separator.ToString() }, options);

        /// <summary>
        /// 移除字符串开头以及结尾
        /// </summary>
        /// <param name="str"> 处理的字符串 </param>
        /// <param name="start"> 个字符串 </param>
        /// <param name="end"> 末尾字符串 </param>
        public static string TrimStartAndEnd(this string str, string start, string end)
        {
            // Text is returned unchanged unless it both starts and ends with the given strings.
            if (!str.BetweenStartAndEnd(start, end))
                return str;
            // Drops end.Length characters from the back, then start.Length from the front. "(x)"
            // becomes "x", and a lone "\"" trimmed of quotes becomes "".
            return new string(str.Take(str.Length - end.Length).Skip(start.Length).ToArray());
        }

        /// <summary>
        /// 移除某个字符串
        /// </summary>
        /// <param name="str"> 处理的字符串 </param>
        public static string ReplaceWithEmpty(this string str, string replacee)
            => str.Replace(replacee, string.Empty);

        /// <summary>
        /// 移除多行字符串开头和结尾的空白
        /// </summary>
        public static string TrimMultiline(this string str)
            => str.RegexRemove("^\\s+", RegexOptions.Multiline).RegexRemove("\\s+$", RegexOptions.Multiline);

        /// <summary>
        /// 移除字符串前缀
        /// </summary>
        public static string RemoveHead(this string str, int count)
            => str.Substring(count);

        /// <summary>
        /// 移除字符串后缀
        /// </summary>
        public static string RemoveTail(this string str, int count)
            => str.Remove(str.Length - count);

        /// <summary>
        /// 将多行字符串分割为一行一行的字符串列表
        /// </summary>
        public static string[] SplitByNewLine(this string str)
        {
            // Null gives an empty array, while "" gives one empty line.
            if (str == null)
                return new string[0];
            // "\r\n" comes first so CRLF counts as a single break. A lone "\r" does not split.
            return str.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
        }

        /// <summary>
        /// 将回车移除, 将换行转化为指定字符
        /// </summary>
        public static string ReplaceNewLine(this string str, string replacer)
            => str.ReplaceWithEmpty("\r").Replace("\n", replacer);
        /// <summary>
        /// Passes the char on as a one-character string replacement.
        /// </summary>
        public static string ReplaceNewLine(this string str, char replacer)
            => ReplaceNewLine(str, replacer.ToString());
        /// <summary>
        /// With no argument, each line feed becomes a space after carriage returns are removed, so
        /// "a\r\nb" becomes "a b".
        /// </summary>
        public static string ReplaceNewLine(this string str)
            => str.ReplaceNewLine(' ');
        /// <summary>
        /// 将回车和换行都移除;
        /// </summary>
        public static string RemoveNewLine(this string str)
            => ReplaceNewLine(str, string.Empty);

        /// <summary>
        /// 被双引号包围
        /// </summary>
        public static string EncloseDoubleQutoes(this string str)
            => str.Enclose("\"", "\"");

        /// <summary>
        /// 移除头尾的双引号
        /// </summary>
        public static string TrimDoubleQutoes(this string str)
            => str.TrimStartAndEnd("\"", "\"");

        /// <summary>
        /// 被小括号包围
        /// </summary>
        public static bool BetweenParenthesises(this string str)
            => str.BetweenStartAndEnd("(", ")");
        /// <summary>
        /// True only for non-blank text that starts with "{" and ends with "}".
        /// </summary>
        public static bool BetweenBraces(this string str)
            => str.BetweenStartAndEnd("{", "}");

        /// <summary>
        /// 被小括号包围
        /// </summary>
        public static string EncloseWithParenthesises(this string str)
            => str.Enclose("(", ")");
        /// <summary>
        /// Adds braces whether or not the text is already enclosed.
        /// </summary>
        public static string EncloseWithBraces(this string str)
            => str.Enclose("{", "}");

        /// <summary>
        /// 移除头尾的小括号
        /// </summary>
        public static string TrimParenthesises(this string str)
            => str.TrimStartAndEnd("(", ")");
        /// <summary>
        /// Removes one leading "{" and one trailing "}" only when both are present.
        /// </summary>
        public static string TrimBraces(this string str)
            => str.TrimStartAndEnd("{", "}");

        /// <summary>
        /// 分割出逗号分割的每项表达式
        /// </summary>
        /// <param name="str"> 用逗号分割的字符 </param>
        /// <param name="trimDoubleQutoes"> 是否移除头尾的双引号 </param>
        public static string[] SplitByComma(this string str, bool trimDoubleQutoes = false)
        {
            // Blank input gives an empty array rather than one empty item.
            if (str.IsNotMeaningful())
                return new string[0];
            // A plain split on every comma, ignoring quotes and brackets. Each item may lose
            // enclosing double quotes and is then trimmed of whitespace.
            return str.Split(',').Select(_str => (trimDoubleQutoes ? _str.TrimDoubleQutoes() : _str).Trim()).ToArray();
        }

        /// <summary>
        /// 分割出逗号分割的每项表达式
        /// </summary>
        public static string[] NakedSplitByComma(this string str, NakedSplitOptions options = NakedSplitOptions.All)
            => str.NakedSplit(',', options);

        /// <summary>
        /// Accepts only 0, 1 and underscore across the whole string and returns the digits with
        /// underscores removed. An all-underscore input gives "", which callers treat as failure.
        /// </summary>
        private static string matchBinDigits(string str)
        {
            Match match = str.RegexMatch("^(?<VALUE>[_01]+)$", true);
            if (!match.Success)
                return null;
            return match.Groups["VALUE"].Value.ReplaceWithEmpty("_");
        }

        /// <summary>
        /// Accepts only hex digits across the whole string, in either case because ignoreCase is
        /// true; otherwise it returns null.
        /// </summary>
        private static string matchHexDigits(string str)
        {
            Match match = str.RegexMatch("^(?<VALUE>[0-9a-f]+)$", true);
            if (!match.Success)
                return null;
            return match.Groups["VALUE"].Value;
        }

        /// <summary>
        /// The number base found by the prefix matchers. Unk means no prefixed form was recognised.
        /// </summary>
        private enum Radix
        {
            Unk, Dec, Hex, Oct, Bin,
        }

        /// <summary>
        /// Recognises 0x/0X and 0b/0B prefixes followed by at least one digit. Length 3 is the
        /// minimum, so "0x" alone is not a match.
        /// </summary>
        private static bool matchCStyleNumberDigits(string str, out Radix radix, out string value)
        {
            if (str.Length > 2)
            {
                // On a failed digit match, radix is already set but false is returned; the caller
                // then tries the width-prefixed forms, which overwrite both outputs.
                if (str.InsensitivelyPrefixed("0x"))
                {
                    radix = Radix.Hex;
                    value = matchHexDigits(str.Substring(2));
                    return value.IsMeaningful();
                }
                if (str.InsensitivelyPrefixed("0b"))
                {
                    radix = Radix.Bin;
                    value = matchBinDigits(str.Substring(2));
                    return value.IsMeaningful();
                }
            }
            radix = Radix.Unk; value = null;
            return false;
        }

        /// <summary>
        /// Recognises an optional single-digit bit width, then 'h or 'b, then digits, and fits the
        /// digits to that width.
        /// </summary>
        private static bool matchVerilogStyleNumberDigits(string str, out Radix radix, out string value)
        {
            if (str.Length > 3)
            {
                // The width group matches zero or one digit, so the width is 0 to 9 bits, or 16
                // when absent. The match is case-insensitive.
                Match match = str.RegexMatch("^(?<WIDTH>\\d?)'h", true);
                if (match.Success)
                {
                    // The width is counted in bits here.
                    int width = match.Groups["WIDTH"].Value.IsMeaningful() ? Convert.ToInt16(match.Groups["WIDTH"].Value) : 16;
                    // The digits are everything after the matched prefix; any other character
                    // makes the hex match fail.
                    string hexValue = matchHexDigits(str.Substring(match.Length));
                    if (hexValue.IsMeaningful())
                    {
                        // Converted with DivRoundUp(4) so the width can be compared with the count
                        // of hex digits.
                        width = width.DivRoundUp(4);
                        // Extra high digits are cut and short values are left-padded with zeros.
                        // For example, "8'h1FF" has a width of 2 digits, so "1FF" becomes "FF".
                        radix = Radix.Hex;
                        if (hexValue.Length > width)
                            value = hexValue.Substring(hexValue.Length - width);
                        else if (hexValue.Length < width)
                            value = hexValue.PadLeft(width, '0');
                        else
                            value = hexValue;
                        return true;
                    }
                }
                else
                {
                    // Only tried when 'h did not match. Binary widths stay in bits, so each digit
                    // counts as one bit.
                    match = str.RegexMatch("^(?<WIDTH>\\d?)'b", true);
                    if (match.Success)
                    {
                        // Without a width, binary values are padded to 16 digits: "'b101" becomes
                        // thirteen zeros followed by 101.
                        int width = match.Groups["WIDTH"].Value.IsMeaningful() ? Convert.ToInt16(match.Groups["WIDTH"].Value) : 16;
                        string binValue = matchBinDigits(str.Substring(match.Length));
                        if (binValue.IsMeaningful())
                        {
                            // Keeps the lowest width bits: "4'b110011" becomes "0011".
                            radix = Radix.Bin;
                            if (binValue.Length > width)
                                value = binValue.Substring(binValue.Length - width);
                            else if (binValue.Length < width)
                                value = binValue.PadLeft(width, '0');
                            else
                                value = binValue;
                            return true;
                        }
                    }
                }
            }
            // Every failure path ends here with both outputs cleared.
            radix = Radix.Unk; value = null;
            return false;
        }

        /// <summary>
        /// The C-style prefixes are tried first. The width-prefixed form is tried only when they
        /// fail, and its outputs are the ones kept.
        /// </summary>
        private static bool matchFormattedNumberDigits(string str, out Radix radix, out string value)
            => matchCStyleNumberDigits(str, out radix, out value) ||
               matchVerilogStyleNumberDigits(str, out radix, out value);

        /// <summary>
        /// A convenience form for callers that need only the yes or no answer.
        /// </summary>
        private static bool matchFormattedNumberDigits(string str)
            => matchFormattedNumberDigits(str, out Radix _, out string _);

        /// <summary>
        /// Parses a prefixed number into 32 bits, then narrows and re-extends it by the digit
        /// width. cast maps the resulting uint to the requested type.
        /// </summary>
        private static bool tryConvertFormattedTo<TResult>(string str, Func<uint, TResult> cast, out TResult result)
        {
            if (matchFormattedNumberDigits(str, out Radix radix, out string value))
            {
                // length is the value's width in bits, taken from its digit count, not from its
                // magnitude.
                int  length;
                uint converted;
                switch (radix)
                {
                case Radix.Hex:
                    // Each hex digit is four bits, so "FF" has length 8.
                    length    = value.Length * 4;
                    // Convert.ToUInt32 would throw OverflowException for more than 8 hex digits, so
                    // longer values skip it and fail the length checks below.
                    converted = length <= 32 ? Convert.ToUInt32(value, 16) : 0; // 无符号补码大数操作, 结果符号反映在转换类型中
                    break;
                case Radix.Bin:
                    // Each binary digit is one bit.
                    length    = value.Length;
                    converted = length <= 32 ? Convert.ToUInt32(value, 2) : 0;
                    break;
                default:
                    result = default;
                    return false;
                }
                // Sign extension is used only when the requested type is int; any other type gets
                // zero extension.
                bool isSigned = typeof(TResult) == typeof(int);
                // Up to 8 bits, the low byte is sign- or zero-extended. "0x80" gives -128 as
                // signed and 128 as unsigned; "0xFF" gives -1 or 255.
                if (length <= 8)
                {
                    result = isSigned ? cast(unchecked((uint)(sbyte)(converted & 0xff))) : cast(unchecked((uint)(byte)(converted & 0xff)));
                    return true;
                }
                // From 9 to 16 bits, the low 16 bits are extended the same way. "0xFFFF" gives -1
                // as signed and 65535 as unsigned.
                if (length <= 16)
                {
                    result = isSigned ? cast(unchecked((uint)(short)(converted & 0xffff))) : cast(unchecked((uint)(ushort)(converted & 0xffff)));
                    return true;
                }
                // From 17 to 32 bits, the raw value is passed through, so its sign comes only from
                // the cast.
                if (length <= 32)
                {
                    result = cast(converted);
                    return true;
                }
            }
            // Reached when no prefixed form matched or the width exceeds 32 bits.
            result = default;
            return false;
        }

        private static int castConvertedSByte(uint converted)
            => (sbyte)converted;

        private static uint castConvertedByte(uint converted)
            => (byte)converted;

        private static int castConvertedShort(uint converted)
            => (short)converted;

        private static uint castConvertedUShort(uint converted)
            => (ushort)converted;

        /// <summary>
        /// 尝试转换到无符号整数 仅基数, 位宽格式化转换
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <param name="result"> 转换结果 </param>
        /// <returns> 是否能转换 </returns>
        public static bool TryConvertFormattedUnsigned(this string str, out uint result)
            => tryConvertFormattedTo(str, _converted => _converted, out result);

        /// <summary>
        /// 尝试转换到有符号整数数 仅基数, 位宽格式化转换
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <param name="result"> 转换结果 </param>
        /// <returns> 是否能转换 </returns>
        public static bool TryConvertFormattedSigned(this string str, out int result)
            => tryConvertFormattedTo(str, _converted => unchecked((int)_converted), out result);

        /// <summary>
        /// 尝试转换到有符号整数数
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <param name="result"> 转换结果 </param>
        /// <returns> 是否能转换 </returns>
        public static bool TryConvertSigned(this string str, out int result)
        {
            // Prefixed forms are tried first; plain decimal text falls through to int.TryParse.
            if (str.TryConvertFormattedSigned(out result))
                return true;
            // NumberStyles.Integer allows a leading sign and surrounding whitespace, but not
            // thousands separators or a decimal point.
            return int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// 转换到有符号整数数
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <returns> 转换结果 </returns>
        public static int ConvertSigned(this string str)
        {
            // The throwing form of TryConvertSigned.
            if (str.TryConvertSigned(out int result))
                return result;
            // The message includes the offending text.
            throw Exceptions.New<ArgumentException>("\"{0}\" cannot be converted to Signed.", str);
        }

        /// <summary>
        /// 尝试转换到无符号整数数
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <param name="result"> 转换结果 </param>
        /// <returns> 是否能转换 </returns>
        public static bool TryConvertUnsigned(this string str, out uint result)
        {
            // Same order as the signed version: prefixed forms first, then uint.TryParse, which
            // rejects negative decimals such as "-1".
            if (str.TryConvertFormattedUnsigned(out result))
                return true;
            // Uses the same invariant NumberStyles.Integer rules as the signed path.
            return uint.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// 转换到无符号整数数
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <returns> 转换结果 </returns>
        public static uint ConvertUnsigned(this string str)
        {
            // The throwing form of TryConvertUnsigned.
            if (str.TryConvertUnsigned(out uint result))
                return result;
            throw Exceptions.New<ArgumentException>("\"{0}\" cannot be converted to Unsigned.", str);
        }

        /// <summary>
        /// 尝试转换到浮点数
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <param name="result"> 转换结果 </param>
        /// <returns> 是否能转换 </returns>
        public static bool TryConvertDouble(this string str, out double result)
            => double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out result);

        /// <summary>
        /// 转换到浮点数
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <returns> 转换结果 </returns>
        public static double ConvertDouble(this string str)
        {
            // Uses NumberStyles.Float under the invariant culture, so "1.5e3" parses and "1,5"
            // does not.
            if (str.TryConvertDouble(out double result))
                return result;
            throw Exceptions.New<ArgumentException>("\"{0}\" cannot be converted to Double.", str);
        }

        /// <summary>
        /// 尝试转换到浮点数或有符号整数
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <param name="result"> 转换结果 </param>
        /// <returns> 是否能转换 </returns>
        public static bool TryConvertSignedOrDouble(this string str, out double result)
        {
            // Prefixed forms are read as signed integers, so "0xFF" gives -1.0, not 255.0.
            if (str.TryConvertFormattedSigned(out int intResult))
            {
                // An int always converts to double exactly.
                result = Convert.ToDouble(intResult);
                return true;
            }
            // Everything else, including plain integers such as "12", goes through double parsing.
            return str.TryConvertDouble(out result);
        }

        /// <summary>
        /// 转换到浮点数或有符号整数
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <returns> 转换结果 </returns>
        public static double ConvertSignedOrDouble(this string str)
        {
            // 转换到浮点数或有符号整数
            if (str.TryConvertSignedOrDouble(out double result))
                return result;
            // Thrown only when neither the prefixed path nor double parsing accepts the text.
            throw Exceptions.New<ArgumentException>("\"{0}\" cannot be converted to Signed or Double.", str);
        }

        /// <summary>
        /// 尝试转换到大整数
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <param name="result"> 转换结果 </param>
        /// <returns> 是否能转换 </returns>
        public static bool TryConvertBigInteger(this string str, out BigInteger result)
        {
            // Prefixed forms are limited to 32 bits and read as signed, so "0xFF" becomes -1 here
            // too.
            if (str.TryConvertFormattedSigned(out int intResult))
            {
                // Wraps the signed 32-bit result.
                result = new BigInteger(intResult);
                return true;
            }
            // NumberStyles.Float also admits exponent notation, so "1e3" gives 1000.
            return BigInteger.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// 转换到大整数
        /// </summary>
        /// <param name="str"> 数字字符串 </param>
        /// <returns> 转换结果 </returns>
        public static BigInteger ConvertBigInteger(this string str)
        {
            // NumericCompareTo relies on this throwing for unparseable text.
            if (str.TryConvertBigInteger(out BigInteger result))
                return result;
            throw Exceptions.New<ArgumentException>("\"{0}\" cannot be converted to BigInteger.", str);
        }

        #endregion 普通操作

        /// <summary>
        /// Bit flags that can be combined with |. nakedIndicesOf tests each one with HasFlag.
        /// </summary>
        [Flags]
        public enum NakedSplitOptions
        {
            /// <summary>
            /// 没有设置标记,用在组合前
            /// </summary>
            None = 0,
            /// <summary>
            /// 不认为单引号中间的部分值
            /// </summary>
            NotInQutoes = 0x1,
            /// <summary>
            /// 不认为双引号中间的部分值
            /// </summary>
            NotInDoubleQutoes = 0x2,
            /// <summary>
            /// 不认为大括号中间的部分值
            /// </summary>
            NotInParenthesises = 0x4,
            /// <summary>
            /// 不认为小括号中间的部分值
            /// </summary>
            NotInBraces = 0x8,
            /// <summary>
            /// When set, nakedIndicesOf throws FormatException if any tracked quote or bracket
            /// depth is nonzero after the scan.
            /// </summary>
            DetectOdd   = 0x10,
            /// <summary>
            /// Sets every bit up to 0xFFFF, so it includes DetectOdd and every enclosure flag.
            /// </summary>
            All         = ushort.MaxValue,
            /// <summary>
            /// Another name for All, so the two are interchangeable.
            /// </summary>
            Default     = All,
        }

    }
}
