/*
 * Hex-number text box whose width in bits is BitLength, held in an Observable so every change
 * re-runs UpdateDisplayFormat. Numbers are shown through SyntaxTool.HexStringPrefixed0x at that
 * width, and typed text is accepted only if it parses as a signed integer, after which it is
 * passed through GetMasked with BitLength.
 */
using System.ComponentModel;

namespace TelneVo.Library.GUI
{
    /**
     * @class ByteTextBox
     * 
     * @inherit @link(NumberTextBox<int>)
     * 
     * @date   Feb 4 2017
     * 
     * @brief Interactive text box of hex string input
     */
    public class ByteTextBox : NumberTextBox<int>
    {
        //------------------------------- FIELDS -------------------------------//

        private Observable<int> m_BitLength = new Observable<int>(8, null);

        //------------------------------- PROPERTIES -------------------------------//

        [ReadOnly(true)]
        public new string DisplayFormat
        {
            get { return base.DisplayFormat; }
            private set { base.DisplayFormat = value; }
        }

        [ReadOnly(true)]
        public int ByteLength { get { return (BitLength + 7) >> 3; } }

        [DefaultValue(8)]
        public virtual int BitLength
        {
            get { return m_BitLength.Value; }
            set { m_BitLength.Value = value; }
        }

        //------------------------------- METHODS -------------------------------//
        
        public ByteTextBox() : base()
        {
            m_BitLength.ValueChanged += (_sender, _e) => UpdateDisplayFormat();
            // The field gets its initial 8 before the handler is attached, so the first format has
            // to be set here by hand.
            UpdateDisplayFormat();
        }

        protected override string ConvertNumberToString(int number)
        {
            return SyntaxTool.HexStringPrefixed0x(number, BitLength);
        }

        protected override bool TryConvertTextToNumber(string text, out int number)
        {
            if (!text.TryConvertSigned(out number)) { return false; }

            number = number.GetMasked(BitLength);
            return true;
        }

        private void UpdateDisplayFormat()
        {
            // One hex digit per four bits, rounded up: 8 bits gives X2, and 10 bits gives (10 + 3)
            // >> 2 = 3, so X3.
            DisplayFormat = MyString.Format("X{0}", (BitLength + 3) >> 2);
        }
    }
}
