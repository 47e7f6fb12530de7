/*
 * A combo box that shows and parses integers as hexadecimal values of a settable bit width.
 * BitLength drives both the display format and the masking of parsed text, so numbers round-trip
 * at that width. Text that fails to parse is rejected, and anything that parses is masked to
 * BitLength.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public class ByteComboBox : NumberComboBox<int>
    {
        int m_BitLength = 8;

        [DefaultValue(8)]
        public int BitLength
        {
            get { return m_BitLength; }
            set
            {
                // DisplayFormat is rewritten only when the length actually changes.
                if (m_BitLength == value)
                {
                    return;
                }

                m_BitLength = value;
                // The hex digit count passed to the "X" format comes from BitLength through
                // DivRoundUp(4).
                base.DisplayFormat = MyString.Format("X{0}", m_BitLength.DivRoundUp(4));
            }
        }
        [ReadOnly(true)]
        public override string DisplayFormat { get { return base.DisplayFormat; } set { } }
        [ReadOnly(true)]
        public int Mask { get { return (int)BitTool.UIntMaskOf(BitLength); } }

        public ByteComboBox() { }

        protected override string ConvertNumberToString(int number)
        {
            return MyString.New
            (
                "0x",
                number.GetMasked(BitLength).HexString(BitLength)
            );
        }

        protected override bool TryConvertTextToNumber(string text, out int number)
        {
            if (!text.TryConvertSigned(out number))
            {
                return false;
            }
            // Bits above BitLength are stripped here, so typed values wider than the set width
            // still succeed but come back masked.
            number = number.GetMasked(BitLength);
            return true;
        }
    }
}
