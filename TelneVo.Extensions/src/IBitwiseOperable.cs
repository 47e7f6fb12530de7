// A bit field whose value can be shown and converted bit by bit: how long it is, where it sits in
// its register and whether its top bit is a sign. Bits, registers and the bit cells of the views
// have it; the value conversions below (hex, binary, signed, display strings, value ranges and
// the text a user types) work from it.
using System;
using System.Globalization;
using System.Linq;
using TelneVo.Library;

namespace TelneVo.Data
{
    public interface IBitwiseOperable
    {
        bool HasSignBit { get; }

        int BitShift { get; }

        int BitLength { get; }

        string BitName { get; }
    }

    public static class BitwiseOperableExtension
    {
        #region Values of the field

        /// <summary>
        /// The lowest value the field holds: the signed minimum with a sign bit, else 0.
        /// </summary>
        public static int MinBitValueDescriptable<T>(this T source) where T : IBitwiseOperable
        {
            return source.HasSignBit ? BitTool.SignedMinValueOf(source.BitLength) : 0;
        }

        /// <summary>
        /// The highest value the field holds: the signed maximum with a sign bit, else all ones.
        /// </summary>
        public static int MaxBitValueDescriptable<T>(this T source) where T : IBitwiseOperable
        {
            return source.HasSignBit ? BitTool.SignedMaxValueOf(source.BitLength) : (int)BitTool.UIntMaskOf(source.BitLength);
        }

        public static string GetBitValueHexString<T>(this T source, int value) where T : IBitwiseOperable
        {
            return "0x" + value.HexString(source.BitLength);
        }

        /// <summary>
        /// The meaning of <paramref name="value"/> by the value description, else its hex form.
        /// </summary>
        public static string GetBitValueDisplayString<T>(this T source, int value, bool withUnit) where T : IBitwiseOperable, IValueDescriptable
        {
            if (source.ValueDescriptionAvailable())
            {
                int number = source.HasSignBit ? value.ForceToSigned(source.BitLength) : value;
                string text = source.ValueDescriptor.BitValueToHumanValueString(number, withUnit);
                if (text.IsMeaningful()) return text;
            }
            return source.GetBitValueHexString(value);
        }

        #endregion

        #region Forms of the buffered value

        public static string GetBitValueHexString<T>(this T source) where T : IBitwiseOperable, IBufferrable
        {
            return source.GetBitValueHexString(source.IntValue);
        }

        public static string GetBitValueBinString<T>(this T source) where T : IBitwiseOperable, IBufferrable
        {
            return SyntaxTool.BinStringPrefixed0b(source.IntValue, source.BitLength);
        }

        /// <summary>
        /// The value read as a signed number of BitLength bits, e.g. 0xFF of 8 bits gives -1.
        /// </summary>
        public static int SignedIntValue<T>(this T source) where T : IBitwiseOperable, IBufferrable
        {
            return source.IntValue.ForceToSigned(source.BitLength);
        }

        /// <summary>
        /// The value's BitLength bits read as an unsigned number.
        /// </summary>
        public static uint UnsignedIntValue<T>(this T source) where T : IBitwiseOperable, IBufferrable
        {
            return (uint)source.IntValue & BitTool.UIntMaskOf(source.BitLength);
        }

        #endregion

        #region Human values (value formula)

        public static double MinBitValueToHumanValue<T>(this T source) where T : IBitwiseOperable, IValueDescriptable
        {
            return source.ValueDescriptor.HumanValue(source.MinBitValueDescriptable()).Value;
        }

        public static double MaxBitValueToHumanValue<T>(this T source) where T : IBitwiseOperable, IValueDescriptable
        {
            return source.ValueDescriptor.HumanValue(source.MaxBitValueDescriptable()).Value;
        }

        /// <summary>
        /// The human values of the lowest and highest field values, lowest first; null without a
        /// value formula.
        /// </summary>
        public static double[] FindHumanValueLimits<T>(this T source) where T : IBitwiseOperable, IValueDescriptable
        {
            if (!source.ValueFormulaAvailable()) return null;
            double a = source.MinBitValueToHumanValue();
            double b = source.MaxBitValueToHumanValue();
            return new[] { Math.Min(a, b), Math.Max(a, b) };
        }

        /// <summary>
        /// The field value a user typed: a number (0x.., 0b.. or decimal) within the field's range,
        /// or "=" and a human value, taken as the field value whose formula value is nearest.
        /// False when the text is neither.
        /// </summary>
        public static bool TryStringToBitValue<T>(this T source, string text, out int value) where T : IBitwiseOperable, IValueDescriptable
        {
            value = 0;
            if (text.IsNotMeaningful()) return false;
            text = text.Trim();
            int min = source.MinBitValueDescriptable();
            int max = source.MaxBitValueDescriptable();
            if (text.StartsWith("="))
            {
                double human;
                if (!source.ValueFormulaAvailable() ||
                    !double.TryParse(text.Substring(1).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out human))
                    return false;
                value = Enumerable.Range(min, max - min + 1)
                    .OrderBy(_value => Math.Abs(source.ValueDescriptor.HumanValue(_value).Value - human))
                    .First();
                return true;
            }
            return text.TryConvertSigned(out value) && value >= min && value <= max;
        }

        #endregion
    }
}
