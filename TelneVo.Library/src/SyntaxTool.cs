using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace TelneVo.Library
{
    /// <summary>
    /// Static helpers that parse and format a small textual syntax: identifiers, wildcard and
    /// anchored regex patterns, TRUE/FALSE booleans, prefixed hex and binary numbers, byte and
    /// integer lists, brace-enclosed arrays, bit ranges, function calls, definitions, special
    /// doubles, size and frequency units, timestamps and comments. Parsers that can fail come as
    /// TryParse methods that return false with defaulted out values, and ParseBitIndex throws when
    /// its Try form fails. Much of the work goes to string extension helpers such as NakedSplit,
    /// ConvertSigned and HexString, whose rules decide the exact results.
    /// </summary>
    public static class SyntaxTool
    {
        public static string GetPurifiedName(string name)
        {
            // Deletes every character other than '$', ASCII letters, digits and '_'; for example
            // "a.b-c[1]" becomes "abc1".
            return name.RegexRemove("[^\\$0-9a-zA-Z_]");
        }

        public static string EvaluatePurifiedWords(string input, Func<string, string> evaluate, bool ignoreCase = false)
        {
            const RegexOptions cultureInvariant = RegexOptions.CultureInvariant;

            var regexOptions = cultureInvariant | (ignoreCase ? RegexOptions.IgnoreCase : default);

            // A word starts with '$', a letter or '_' and needs at least one more letter, digit or
            // '_', so in "x + $y1" only "$y1" is passed to evaluate and "x" stays as is.
            return Regex.Replace(input, "[\\$a-zA-Z_][0-9a-zA-Z_]+", _match => evaluate(_match.Value), regexOptions);
        }

        public static bool WildcardMatch(string str, string pattern, bool wholeWord, bool ignoreCase)
        {
            // Only '*' and '?' are translated, to ".*" and ".?"; every other character keeps its
            // regex meaning, so "a.b*" becomes "a.b.*".
            var patternString = pattern.Replace("*", ".*").Replace("?", ".?");

            return wholeWord ? str.RegexWordMatchSuccess(patternString, ignoreCase) : str.RegexMatchSuccess(patternString, ignoreCase);
        }

        public static string GetPatternLineMatching(string str, bool isInputPattern = true)
        {
            // Anchors the pattern to the whole input: "ab" becomes "^ab$".
            return isInputPattern ? "^" + str + "$" : throw Exceptions.TBD;
        }
        public static string GetPatternWordMatching(string str, bool isInputPattern = true)
        {
            // Requires the start or a non-word character on each side, so "ab" matches inside "x
            // ab," but not inside "xab".
            return isInputPattern ? "(^|\\W)" + str + "($|\\W)" : throw Exceptions.TBD;
        }

        public static string BoolToString(this bool x)
        {
            return x ? "TRUE" : "FALSE";
        }
        public static bool StringToBool(this string str, bool returnValueIfStringIsNotMeaningful = false)
        {
            // Only "TRUE" in any letter case yields true; other meaningful text such as "yes" or
            // "1" yields false, and text that fails IsMeaningful yields the given default.
            return str.IsNotMeaningful()
                ? returnValueIfStringIsNotMeaningful
                : str.InsensitivelyEquals("TRUE");
        }

        public static string BinStringPrefixed0b(this int x, int bitLength = 0)
        {
            return "0b" + x.BinaryString(bitLength);
        }

        public static string BinStringPrefixed0b(ushort x)
        {
            // Routes to the int overload with a bit length of 16; the byte overload below uses 8.
            return BinStringPrefixed0b(x, 16);
        }

        public static string BinStringPrefixed0b(byte x)
        {
            return BinStringPrefixed0b(x, 8);
        }

        public static string HexStringPrefixed0x(this int x, int bitLength = 0)
        {
            return "0x" + x.HexString(bitLength);
        }

        public static string HexStringPrefixed0x(this ushort x)
        {
            return HexStringPrefixed0x(x, 16);
        }

        public static string HexStringPrefixed0x(this byte x)
        {
            return HexStringPrefixed0x(x, 8);
        }

        public static string ByteArrayToString(this IEnumerable<byte> elements)
        {
            if (elements.NullOrEmpty())
            {
                return "";
            }

            // Each byte goes through the byte overload of HexStringPrefixed0x and so gets an 8-bit
            // width; the pieces are joined by JoinWithSpace.
            return elements.Select(_x => HexStringPrefixed0x(_x)).JoinWithSpace();
        }

        public static string ByteArrayToString(IEnumerable<byte> elements, int count, bool suspensionSymbol = true)
        {
            if (elements.NullOrEmpty())
            {
                return "";
            }

            // When count covers every byte, all of them are rendered; otherwise only the first
            // count are, followed by " ..." if suspensionSymbol is set, so 10 bytes with count 4
            // show four values plus " ...".
            if (count >= elements.Count())
            {
                return ByteArrayToString(elements);
            }

            return suspensionSymbol ? ByteArrayToString(elements.Take(count)) + " ..." : ByteArrayToString(elements.Take(count));
        }

        public static IEnumerable<string> ByteArrayToStrings(this IEnumerable<byte> elements, int bytePerLine)
        {
            // Each line skips ahead and renders up to bytePerLine bytes without the ellipsis, so
            // 10 bytes at 4 per line give lines of 4, 4 and 2. bytePerLine must be positive,
            // because zero never advances bytePos.
            for (var bytePos = 0; bytePos < elements.Count(); bytePos += bytePerLine)
            {
                yield return SyntaxTool.ByteArrayToString(elements.Skip(bytePos), bytePerLine, false);
            }
        }

        public static string UInt16ArrayToString(IEnumerable<ushort> elements)
        {
            return elements.Select(_x => "0x" + _x.HexString()).JoinWithSpace();
        }

        private static T[] signedStringToArray<T>(string str, Func<int, IEnumerable<T>> convert)
        {
            // Splits on space, comma, CR and LF, converts each token to int with ConvertSigned and
            // flattens whatever convert returns for each value into one array.
            return str.EmptyRemovedSplit(" ,\r\n").SelectMany(_token => convert(_token.ConvertSigned())).ToArray();
        }

        public static byte[] SignedStringToByteArray(string str)
        {
            // Keeps the low 8 bits, so -1 becomes 255 and 300 becomes 44.
            return signedStringToArray(str, _x => new[] { (byte)(_x & byte.MaxValue) });
        }

        public static int[] SignedStringToInt32Array(this string str)
        {
            return signedStringToArray(str, _x => new[] { _x });
        }

        public static ushort[] SignedStringToUInt16Array(string str)
        {
            // Keeps the low 16 bits, so -1 becomes 65535.
            return signedStringToArray(str, _x => new[] { (ushort)(_x & ushort.MaxValue) });
        }

        public static byte[] SignedStringToShortestByteArray(string str, bool littleEndian)
        {
            // Each value adds however many bytes ToShortestBytes returns, so the array length can
            // differ from the token count.
            return signedStringToArray(str, _x => _x.ToShortestBytes(littleEndian));
        }

        public static byte[] SignedStringToShortestByteArray(this string str)
        {
            return SignedStringToShortestByteArray(str, BitConverter.IsLittleEndian);
        }

        public static bool BetweenArraySymbols(string str)
        {
            // Array literals in this syntax are brace-enclosed, so this and the next two helpers
            // forward to the brace helpers.
            return str.BetweenBraces();
        }

        public static string TrimArraySymbols(this string str)
        {
            return str.TrimBraces();
        }

        public static string EncloseWithArraySymbols(this string str)
        {
            return str.EncloseWithBraces();
        }

        public static string RemoveBitIndex(string str)
        {
            // Cuts from the first '[' through the last ']', inclusive, so "R[7:0]" becomes "R";
            // text with no '[', or with no ']' after it, comes back unchanged.
            var bitIndexStart = str.IndexOf('[');
            var bitIndexEnd = str.LastIndexOf(']');
            if (bitIndexStart < 0 || bitIndexStart >= bitIndexEnd)
            {
                return str;
            }

            return str.Remove(bitIndexStart, bitIndexEnd - bitIndexStart + 1);
        }

        public static bool TryParseDouble(string str, out double result)
        {
            // Recognises the tokens that DoubleToString writes before trying numeric parsing; both
            // "∞" and "+∞" give positive infinity.
            if (str.InsensitivelyEquals("NaN"))
            {
                result = double.NaN;
                return true;
            }

            if (str.InsensitivelyEquals("∞"))
            {
                result = double.PositiveInfinity;
                return true;
            }

            if (str.InsensitivelyEquals("+∞"))
            {
                result = double.PositiveInfinity;
                return true;
            }

            if (str.InsensitivelyEquals("-∞"))
            {
                result = double.NegativeInfinity;
                return true;
            }

            return str.TryConvertSignedOrDouble(out result);
        }

        public static string DoubleToString(this double number, string format = null)
        {
            // Special values are written as "NaN", "+∞" and "-∞" so that TryParseDouble can read
            // them back; finite numbers use the invariant culture, so the decimal separator is
            // '.'.
            if (double.IsNaN(number))
            {
                return "NaN";
            }

            if (double.IsPositiveInfinity(number))
            {
                return "+∞";
            }

            if (double.IsNegativeInfinity(number))
            {
                return "-∞";
            }

            if (format.IsNotMeaningful())
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }

            return number.ToString(format, CultureInfo.InvariantCulture);
        }

        public static bool TryParseFunction(string expr, out string funcName, out string[] funcArgs)
        {
            // Splits at the first '('. Everything from there on, trimmed, must be one
            // parenthesised group, and its trimmed inside is split by NakedSplitByComma; for
            // "max(a, b)" the name is "max" and the arguments come from "a, b".
            var parenthesisStart = expr.IndexOf('(');

            if (parenthesisStart < 0)
            {
                funcName = null;
                funcArgs = null;
                return false;
            }

            var funcCallPart = new string(expr.Skip(parenthesisStart).ToArray()).Trim();

            if (! funcCallPart.BetweenParenthesises())
            {
                funcName = null;
                funcArgs = null;
                return false;
            }

            funcArgs = funcCallPart.TrimParenthesises().Trim().NakedSplitByComma().ToArray();
            funcName = new string(expr.Take(parenthesisStart).ToArray()).Trim();

            return true;
        }

        public static bool TryParseFunction(string expr, out string funcName, out object[] funcArgs)
        {
            string[] _funcArgsStr;
            if (! TryParseFunction(expr, out funcName, out _funcArgsStr))
            {
                funcName = null;
                funcArgs = null;
                return false;
            }

            // Wraps the parsed string arguments as objects without converting them.
            funcArgs = _funcArgsStr.Cast<object>().ToArray();

            return true;
        }

        public static string[] ParseFunctionArguments(string expr)
        {
            return expr.NakedSplitByComma().ToArray();
        }

        public static bool TryParseBitIndex(string expr, out int position, out int length)
        {
            // Accepts an optional "BIT" prefix, then "N" or "A:B" in decimal digits, where POS2 is
            // the number before the colon. The range is normalised: "BIT 7:4" gives position 4 and
            // length 4, and "3" gives position 3 and length 1. Failure sets both outputs to -1.
            var bitIndexRegexPattern = @"^(BIT\s*)?((?<POS2>\d+):)?(?<POS1>\d+)$";
            var bitIndexMatch = expr.RegexMatch(bitIndexRegexPattern, true);
            if (! bitIndexMatch.Success)
            {
                position = -1;
                length = -1;
                return false;
            }

            var pos1 = bitIndexMatch.Groups["POS1"].Value.ConvertSigned();
            var pos2 = bitIndexMatch.Groups["POS2"].Success ? bitIndexMatch.Groups["POS2"].Value.ConvertSigned() : pos1;

            position = Math.Min(pos1, pos2);
            length = Math.Max(pos1, pos2) - position + 1;

            return true;
        }
        public static void ParseBitIndex(string expr, out int position, out int length)
        {
            if (! TryParseBitIndex(expr, out position, out length))
            {
                throw Exceptions.New<ArgumentException>();
            }
        }

        public static bool TryParseDefinition(string expr, out string left, out string right)
        {
            // Succeeds only when NakedSplit on ',' gives exactly one part and that part splits on
            // '=' into at least two. "a=1" gives "a" and "1", and any parts after a second '=' are
            // dropped. On failure left is null and right is the whole input.
            var splitComma = expr.NakedSplit(',');

            if (splitComma.Length != 1)
            {
                left = null;
                right = expr;
                return false;
            }

            var splitEquals = splitComma[0].NakedSplit('=');

            if (splitEquals.Length < 2)
            {
                left = null;
                right = expr;
                return false;
            }

            left = splitEquals[0];
            right = splitEquals[1];
            return true;
        }

        public static string ByteSizeFriendlyString(this long size, string format = null, int? align = null)
        {
            // Divides by the largest binary unit the size reaches, stepping by 1024, so 1536 gives
            // 1.5 with "kB". The number is formatted in the current culture, unlike
            // DoubleToString. A given align becomes the alignment part of the placeholder, so 8
            // gives "{0,8}".
            double num;
            string str;
            // 1024 * 1024 * 1024 still fits in an int, and the trailing 1024L makes the last
            // product a long, so the terabyte bound does not overflow.
            if (size >= 1024 * 1024 * 1024 * 1024L)
            {
                num = size / 1099511627776.0;
                str = "TB";
            }
            else if (size >= 1024 * 1024 * 1024)
            {
                num = size / 1073741824.0;
                str = "GB";
            }
            else if (size >= 1024 * 1024)
            {
                num = size / 1048576.0;
                str = "MB";
            }
            else if (size >= 1024)
            {
                num = size / 1024.0;
                str = "kB";
            }
            else
            {
                num = size;
                str = "B";
            }

            return MyString.Format("{0"+(align==null?"":","+align)+"}", num.ToString(format) + str);
        }
        public static string FrequencyFriendlyString(this double hz, string format = null, int? align = null)
        {
            double freq;
            string str;

            // Steps by 1000, so 2500000 gives 2.5 with "MHz" and 999 stays in "Hz"; formatting and
            // alignment work as in ByteSizeFriendlyString.
            if (hz >= 1000000)
            {
                freq = hz / 1000000.0;
                str = "MHz";
            }
            else if (hz >= 1000)
            {
                freq = hz / 1000.0;
                str = "kHz";
            }
            else
            {
                freq = hz;
                str = "Hz";
            }

            return MyString.Format("{0"+(align==null?"":","+align)+"}", freq.ToString(format) + str);
        }

        public static string FilenameTimeStamp(DateTime dateTime)
        {
            // Uses '-' and '_' instead of '/', ':', '.' and spaces, so the text can be part of a
            // file name; ff is hundredths of a second.
            return dateTime.ToString("yyyy-MM-dd_HH-mm-ss-ff", CultureInfo.InvariantCulture);
        }
        public static string LogTimeStamp(DateTime dateTime)
        {
            return dateTime.ToString("yyyy/MM/dd_HH:mm:ss.ff", CultureInfo.InvariantCulture);
        }
        public static string DateTimeStamp(this DateTime dateTime)
        {
            return dateTime.ToString("yyyy/MM/dd HH:mm:ss.ff", CultureInfo.InvariantCulture);
        }
        public static string TimeStamp(DateTime dateTime)
        {
            return dateTime.ToString("HH:mm:ss.ff", CultureInfo.InvariantCulture);
        }

        // Removes comments in each line.
        // Supports comment string: '#', ';', '//'
        // Supports ANSI C style comment string: /*  */
        public static string RemoveComment(string text)
        {
            if (text.StartsWith("#") || text.StartsWith(";") || text.StartsWith("//"))
            {
                return "";
            }

            // The text before the first top-level marker is kept, and its block comments are
            // removed below.
            var result = text.NakedSplit(new[] { "#", ";", "//" }).FirstOrDefault();

            // FirstOrDefault is null only when NakedSplit yields no parts, and text then keeps its
            // value.
            if (result != null)
            {
                text = result;
            }

            var ansiCCommentStarts = text.NakedIndicesOf("/*");

            if (ansiCCommentStarts.NotEmpty())
            {
                var ansiCCommentEnds = text.NakedIndicesOf("*/");

                if (ansiCCommentStarts.Length != ansiCCommentEnds.Length)
                {
                    throw Exceptions.New<FormatException>("Odd ANSI C style comments");
                }

                var forwardTextPointer = 0;
                var resultBuilder = new StringBuilder();
                for (var pairCount = 0; pairCount < ansiCCommentStarts.Length; ++pairCount)
                {
                    // Each opener must lie at or after the end of the previous comment and at
                    // least three characters before its own closer.
                    if (ansiCCommentStarts[pairCount] < forwardTextPointer || 
                        ansiCCommentStarts[pairCount] >= ansiCCommentEnds[pairCount] - 2)
                    {
                        throw Exceptions.New<FormatException>("Odd ANSI C style comments");
                    }

                    resultBuilder.Append(text.Substring(forwardTextPointer, ansiCCommentStarts[pairCount] - forwardTextPointer));
                    forwardTextPointer = ansiCCommentEnds[pairCount] + 2;
                }

                resultBuilder.Append(text.Substring(forwardTextPointer));

                return resultBuilder.ToString();
            }

            return text;
        }

        // Removes comments in each line.
        // Supports comment string: '#', ';', '//'
        public static string[] RemoveComment(this string[] lines)
        {
            // Lines that fail IsMeaningful after stripping, whole-line comments included, are
            // dropped, so the result can be shorter than lines; a malformed block comment still
            // throws FormatException.
            return lines.Select(RemoveComment).Where(_line => _line.IsMeaningful()).ToArray();
        }

    }
}
