// Tests of the base library's number and bit rules (TelneVo.Library) that register values,
// bit fields and the script and data parsers rest on.
using System;
using TelneVo.Library;
using Xunit;

namespace TelneVo.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// "0x80FF" has four hex digits, so it is 16 bits wide with the sign bit set: 0x80FF -
        /// 0x10000 = -32513; "0b1000_0000" is 8 bits and gives -128; "8'h123" keeps the low 8 bits,
        /// 0x23.
        /// </summary>
        [Theory]
        [InlineData("0xff", -1)]           // C-style hex: width from the digits, sign-extended
        [InlineData("0x80FF", -32513)]
        [InlineData("0b1000_0000", -128)]  // binary with separators
        [InlineData("8'h123", 0x23)]        // sized literal keeps the low digits
        [InlineData("-42", -42)]           // plain decimal
        public void ConvertSigned_ReadsEveryForm(string text, int expected)
            => Assert.Equal(expected, text.ConvertSigned());

        /// <summary>
        /// "4'b110011" keeps the low 4 bits, 0011 = 3; "0xFFFFFFFF" is read without sign as
        /// uint.MaxValue.
        /// </summary>
        [Theory]
        [InlineData("0xff", 255u)]
        [InlineData("4'b110011", 3u)]
        [InlineData("0xFFFFFFFF", uint.MaxValue)]
        public void ConvertUnsigned_ZeroExtends(string text, uint expected)
            => Assert.Equal(expected, text.ConvertUnsigned());

        [Theory]
        [InlineData("0x")]
        [InlineData("0xfg")]
        [InlineData("twelve")]
        public void ConvertSigned_RejectsBadText(string text)
        {
            // TryConvertSigned returns false for the same text on which ConvertSigned throws an
            // ArgumentException whose message contains the text.
            Assert.False(text.TryConvertSigned(out _));
            var e = Assert.Throws<ArgumentException>(() => text.ConvertSigned());
            Assert.Contains(text, e.Message);
        }

        [Fact]
        public void ConvertUnsigned_RejectsNegative()
            => Assert.Throws<ArgumentException>(() => "-1".ConvertUnsigned());

        [Fact]
        public void ConvertSignedOrDouble_AndBigInteger()
        {
            // Hex text still follows the signed rule when a double is allowed, so "0xff" gives
            // -1.0; a thousands separator such as "1,000" is rejected.
            Assert.Equal(-1.0, "0xff".ConvertSignedOrDouble());
            Assert.Equal(1.5e3, "1.5e3".ConvertSignedOrDouble());
            Assert.Equal(new System.Numerics.BigInteger(1000), "1e3".ConvertBigInteger());
            Assert.Throws<ArgumentException>(() => "1,000".ConvertDouble());
        }

        [Fact]
        public void NakedIndicesOf_DetectsUnclosedGroups()
        {
            // In "f(a,b),c" only the comma at index 6 lies outside parentheses; the one at index 3
            // is inside, and a group left open throws FormatException.
            Assert.Equal(new[] { 6 }, "f(a,b),c".NakedIndicesOf(","));
            Assert.Throws<FormatException>(() => "f(a,b".NakedIndicesOf(","));
        }

        /// <summary>
        /// The field's top bit decides the sign: 0xF in 4 bits gives 15 - 16 = -1, and 0x1FF in 8
        /// bits first drops to 0xFF, which gives -1.
        /// </summary>
        [Theory]
        [InlineData(0xF, 4, -1)]
        [InlineData(0x7, 4, 7)]
        [InlineData(0x80, 8, -128)]
        [InlineData(0x1FF, 8, -1)]     // bits above the field are dropped
        public void ForceToSigned_UsesTheFieldsMsb(int x, int bits, int expected)
            => Assert.Equal(expected, x.ForceToSigned(bits));

        [Fact]
        public void BitHelpers()
        {
            // MSBOf(n) gives the value of bit n - 1: 8 gives 128, and 32 gives bit 31,
            // int.MinValue.
            Assert.Equal(128, 8.MSBOf());
            Assert.Equal(int.MinValue, 32.MSBOf());
            Assert.Equal("0101", 5.BinaryString(4));
            Assert.Equal("101", 5.BinaryString());
            Assert.Equal(0, 5.GetMasked(0));
            Assert.Throws<InvalidOperationException>(() => 5.GetMasked(33));
            Assert.Equal(2, 12.FindFirstSetBit());
            Assert.Equal(31, int.MinValue.FindLastSetBit());
            Assert.Throws<ArgumentException>(() => 0.FindLastSetBit());
            Assert.Equal(3, 5.MinimumBitsToRepresent());
            Assert.Equal(32, (-1).CountSetBit());
            // Bits outside the mask 0xF0 are kept and bits inside it come from 0x50: 0x0F with
            // 0x50 gives 0x5F.
            Assert.Equal(0x5F, 0x0F.UpdateBits(0xF0, 0x50));
            Assert.Equal(-128, BitTool.SignedMinValueOf(8));
            Assert.Equal(127, BitTool.SignedMaxValueOf(8));
            Assert.Equal(0xFFFu, BitTool.UnsignedMaxValueOf(12));
            // The 12-bit mask is laid out low byte first, 0xFF then 0x0F; HexString(12) pads to
            // three digits, "0FF".
            Assert.Equal(new byte[] { 0xFF, 0x0F }, BitTool.ByteArrayedMaskOf(12));
            Assert.Equal("0FF", 0xFF.HexString(12));
        }

        [Fact]
        public void ByteAndIntegerConversions()
        {
            // true gives little-endian order (low byte first), false big-endian.
            Assert.Equal(new byte[] { 0x34, 0x12 }, ((ushort)0x1234).ToBytes(true));
            Assert.Equal(new byte[] { 0x12, 0x34 }, ((ushort)0x1234).ToBytes(false));
            // -128 fits one signed byte; 200 as a signed int needs two bytes, while 200u fits in
            // one.
            Assert.Equal(new byte[] { 0x80 }, (-128).ToShortestBytes(true));
            Assert.Equal(2, 200.ToShortestBytes(true).Length);
            Assert.Single(200u.ToShortestBytes(true));
            Assert.Equal(0x1234, new byte[] { 0x34, 0x12 }.ToUInt16(true));
            Assert.Equal(0x123456u, new byte[] { 0x12, 0x34, 0x56 }.ToUInt32(false));
            Assert.Equal(0x78563412u, new byte[] { 0x12, 0x34, 0x56, 0x78 }.ToUInt32(true));
            Assert.Equal(new ushort[] { 0x0201, 0x0403 }, new byte[] { 1, 2, 3, 4 }.ToUInt16Array(true));
            // Three bytes cannot form whole UInt16 values; ToArray enumerates the result inside
            // the lambda so the throw happens there.
            Assert.Throws<ArgumentException>(() => System.Linq.Enumerable.ToArray(new byte[] { 1, 2, 3 }.ToUInt16Array(true)));
        }

        [Fact]
        public void RemoveComment_DropsLineAndBlockComments()
        {
            // "#" and ";" start a comment that runs to the end of the line; a block comment is cut
            // out and leaves the spaces on both sides, hence "a =  1".
            Assert.Equal("", SyntaxTool.RemoveComment("# note"));
            Assert.Equal("a = 1", SyntaxTool.RemoveComment("a = 1 ; note"));
            Assert.Equal("a =  1", SyntaxTool.RemoveComment("a = /* one */ 1"));
        }

        [Fact]
        public void DictionaryConversions_FallBackForANullValue()
        {
            // A key whose value is null makes each conversion return the fallback passed in.
            var values = new PublicStringIndexedDictionaryType<string>();
            values.SetValue("KEY", null);
            Assert.Equal("none", values.ValueToString("KEY", "none"));
            Assert.True(values.ValueToBool("KEY", true));
            Assert.Equal(7, values.ValueToInt32("KEY", 7));
        }
    }
}
