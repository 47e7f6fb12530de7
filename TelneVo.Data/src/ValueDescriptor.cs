// The meaning of a bit field's values, from a value description such as
// "0=Off, 1=On, DEFAULT=Reserved" or "FORMULA=$x*1.25+2.5, UNIT=mV, FORMAT=0.00".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using TelneVo.Library;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Data
{
    /// <summary>
    /// Items, comma separated: VALUE=TEXT (VALUE a number, e.g. 0x3) names a value; DEFAULT=TEXT
    /// (or *=TEXT) names every other value; FORMULA=EXPR gives a human value ($x is the field's
    /// value, $NAME a substituted variable) with UNIT and FORMAT (a .NET number format); IF=EXPR
    /// makes the description apply only while the condition holds (see InlineIf); MONO=TRUE asks
    /// for a monospace font.
    /// </summary>
    public class ValueDescriptor
    {
        public IEnumerable<int> Keys { get { return m_Items.Select(_item => _item.Key); } }
        public int KeyAt(int index) { return m_Items[index].Key; }
        public string ValueAt(int index) { return m_Items[index].Value; }

        public string Default { get; private set; }
        public string Formula { get; private set; }
        public string Unit { get; private set; }
        public string Format { get; private set; }
        public string IfExpr { get; private set; }
        public bool MonoFontRequired { get; private set; }

        public bool IsFormula { get { return Formula.IsMeaningful(); } }
        public bool IsAvailable { get { return m_Items.Count > 0 || Default.IsMeaningful() || IsFormula; } }

        /// <summary>
        /// A descriptor from the item <paramref name="name"/>=<paramref name="expr"/>, or null when
        /// <paramref name="name"/> is not <paramref name="descName"/> (e.g. "DESC").
        /// </summary>
        public static ValueDescriptor Create(string name, string expr, string descName)
        {
            if (!name.InsensitivelyEquals(descName)) return null;
            return new ValueDescriptor(expr);
        }

        public ValueDescriptor(string expr)
        {
            if (expr.IsNotMeaningful()) return;
            foreach (string item in expr.TrimDoubleQutoes().NakedSplitByComma())
            {
                int eq = item.IndexOf('=');
                if (eq < 0) continue;
                string key = item.Substring(0, eq).Trim();
                string value = item.Substring(eq + 1).Trim().TrimDoubleQutoes();
                int number;
                if (key.InsensitivelyEquals("DEFAULT") || key == "*") Default = value;
                else if (key.InsensitivelyEquals("FORMULA")) Formula = value;
                else if (key.InsensitivelyEquals("UNIT")) Unit = value;
                else if (key.InsensitivelyEquals("FORMAT")) Format = value;
                else if (key.InsensitivelyEquals("IF")) IfExpr = value;
                else if (key.InsensitivelyEquals("MONO")) MonoFontRequired = value.StringToBool();
                else if (key.TryConvertSigned(out number)) m_Items.Add(new KeyValuePair<int, string>(number, value));
                else throw Exceptions.New<FormatException>("\"{0}\" is not a value description item.", item);
            }
        }

        /// <summary>
        /// Variables for the formula, e.g. a slave's EnvVars; later ones replace earlier ones.
        /// </summary>
        public void AddSubstitutions<T>(IEnumerable<KeyValuePair<string, T>> substitutions)
        {
            foreach (var pair in substitutions) m_Substitutions[pair.Key] = pair.Value;
        }

        /// <summary>
        /// The formula's value for <paramref name="bitValue"/>, or null without a formula.
        /// </summary>
        public double? HumanValue(int bitValue)
        {
            if (!IsFormula) return null;
            string expr = Formula;
            InlineFunction.Substitute(ref expr, new[] { new KeyValuePair<string, object>("x", bitValue) }.Concat(m_Substitutions));
            return Convert.ToDouble(InlineFunction.Translate(expr), CultureInfo.InvariantCulture);
        }

        public string BitValueToHumanValueString(int bitValue)
        {
            return BitValueToHumanValueString(bitValue, true);
        }

        /// <summary>
        /// The text for <paramref name="bitValue"/>: its named text, else the formula's value, else the default.
        /// </summary>
        public string BitValueToHumanValueString(int bitValue, bool withUnit)
        {
            foreach (var item in m_Items) if (item.Key == bitValue) return item.Value;
            if (IsFormula)
            {
                string text = HumanValue(bitValue).Value.DoubleToString(Format);
                return withUnit && Unit.IsMeaningful() ? text + " " + Unit : text;
            }
            return Default;
        }

        /// <summary>
        /// The bits the IF condition reads.
        /// </summary>
        internal IEnumerable<Bit> IfBits(Slave slave) { return InlineIf.SelectIfBits(IfExpr, slave); }

        internal bool IfTrue(Slave slave) { return IfExpr.IsNotMeaningful() || InlineIf.TestIf(IfExpr, slave, null); }

        List<KeyValuePair<int, string>> m_Items = new List<KeyValuePair<int, string>>();
        Dictionary<string, object> m_Substitutions = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);
    }

    public static class ValueDescriptorExtension
    {
        /// <summary>
        /// The bits all the descriptors' conditions read.
        /// </summary>
        public static IEnumerable<Bit> IfBits(this IEnumerable<ValueDescriptor> descriptors, Slave slave)
        {
            return descriptors.NotNull().SelectMany(_descriptor => _descriptor.IfBits(slave)).Distinct();
        }

        /// <summary>
        /// The first descriptor whose condition holds (one without a condition always does), or null.
        /// </summary>
        public static ValueDescriptor SelectIfTrue(this IEnumerable<ValueDescriptor> descriptors)
        {
            return descriptors.NotNull().FirstOrDefault(_descriptor => _descriptor.IfTrue(null));
        }
    }
}
