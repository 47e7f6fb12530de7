// Inline expressions of the data file: $variables, bit references and arithmetic or logic.
//
// An expression may hold $NAME variables (substituted first), bit references written
// SLAVE.REGISTER.BIT or REGISTER.BIT (replaced by the bit's buffered value), numbers (decimal,
// 0x hex, 0b binary), + - * / %, comparisons (== != < <= > >=), && || ! and parentheses.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using TelneVo.Library;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Data
{
    public static class InlineFunction
    {
        const string BitReferencePattern = @"(?<![\w$.])[A-Za-z_]\w*(\.[A-Za-z_]\w*)+";

        /// <summary>
        /// Replaces the header's values written $KEY (e.g. $PRODUCT) in <paramref name="expr"/>.
        /// </summary>
        public static void SubstituteGEnvs(ref string expr)
        {
            Substitute(ref expr, ProgramData.Current.Header.Values);
        }

        /// <summary>
        /// Replaces each $NAME in <paramref name="expr"/> whose NAME is a key of <paramref name="vars"/>
        /// (case-insensitive) by its value; other words stay.
        /// </summary>
        public static void Substitute<T>(ref string expr, IEnumerable<KeyValuePair<string, T>> vars)
        {
            if (expr.IsNotMeaningful() || vars == null) return;
            var dic = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (var pair in vars) dic[pair.Key] = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
            expr = Regex.Replace(expr, @"\$(\w+)", _match => dic.ContainsKey(_match.Groups[1].Value) ? dic[_match.Groups[1].Value] : _match.Value);
        }

        /// <summary>
        /// The value of <paramref name="expr"/> when it is an expression; otherwise the text itself.
        /// </summary>
        public static object Translate(string expr)
        {
            return Translate(expr, null);
        }

        internal static object Translate(string expr, Slave slave)
        {
            if (expr.IsNotMeaningful()) return expr;
            string computable = ResolveBits(expr, slave);
            computable = Regex.Replace(computable, @"\b0[xX]([0-9A-Fa-f]+)\b", _match => Convert.ToInt64(_match.Groups[1].Value, 16).ToString(CultureInfo.InvariantCulture));
            computable = Regex.Replace(computable, @"\b0[bB]([01]+)\b", _match => Convert.ToInt64(_match.Groups[1].Value, 2).ToString(CultureInfo.InvariantCulture));
            computable = computable.Replace("==", "=").Replace("!=", "<>").Replace("&&", " AND ").Replace("||", " OR ");
            computable = Regex.Replace(computable, @"!(?!=)", " NOT ");
            try
            {
                using (var table = new DataTable { Locale = CultureInfo.InvariantCulture })
                    return table.Compute(computable, null);
            }
            catch (Exception x) when (x is EvaluateException || x is SyntaxErrorException)
            {
                return expr;
            }
        }

        /// <summary>
        /// The bits <paramref name="expr"/> refers to.
        /// </summary>
        internal static IEnumerable<Bit> ReferredBits(string expr, Slave slave)
        {
            if (expr.IsNotMeaningful()) return new Bit[0];
            return Regex.Matches(expr, BitReferencePattern).Cast<Match>()
                .Select(_match => ProgramData.TryParseBitExpression(_match.Value, slave)).NotNull().Distinct().ToArray();
        }

        static string ResolveBits(string expr, Slave slave)
        {
            return Regex.Replace(expr, BitReferencePattern, _match =>
            {
                Bit bit = ProgramData.TryParseBitExpression(_match.Value, slave);
                return bit == null ? _match.Value : bit.IntValue.ToString(CultureInfo.InvariantCulture);
            });
        }
    }

    public static class InlineIf
    {
        /// <summary>
        /// The bits the condition <paramref name="expr"/> reads.
        /// </summary>
        public static IEnumerable<Bit> SelectIfBits(this string expr, Slave slave = null)
        {
            return InlineFunction.ReferredBits(expr, slave);
        }

        /// <summary>
        /// True when the condition holds on the buffered bit values; an empty condition holds.
        /// </summary>
        public static bool TestIf<T>(string expr, Slave slave, IEnumerable<KeyValuePair<string, T>> vars)
        {
            if (expr.IsNotMeaningful()) return true;
            InlineFunction.Substitute(ref expr, vars);
            object result = InlineFunction.Translate(expr, slave);
            if (result is bool) return (bool)result;
            if (result is string) throw Exceptions.New<FormatException>("\"{0}\" is not a condition.", expr);
            return Convert.ToDouble(result, CultureInfo.InvariantCulture) != 0;
        }

        public static bool TestIf(string expr, Slave slave, object vars)
        {
            return TestIf(expr, slave, vars as IEnumerable<KeyValuePair<string, object>>);
        }
    }

    public static class InlineDevObj
    {
        public static class Function
        {
            /// <summary>
            /// The bit, else the register, that <paramref name="expr"/> names (within
            /// <paramref name="slave"/>, or any slave when null); null when there is none.
            /// </summary>
            public static object Do(Slave slave, object context, string expr)
            {
                return (object)ProgramData.TryParseBitExpression(expr, slave) ?? ProgramData.TryParseRegisterExpression(expr, slave);
            }
        }
    }
}
