/*
 * Character tests for ASCII digit ranges: octal accepts '0' to '7', hex accepts 0-9, a-f and A-F.
 */
namespace TelneVo.Library
{
    public static class CharExtension
    {
        public static bool IsOctalDigit(this char c)
            { return ('0' <= c) && (c <= '7'); }

        public static bool IsHexDigit(this char c)
            { return (('0' <= c) && (c <= '9')) || (('a' <= c) && (c <= 'f')) || (('A' <= c) && (c <= 'F')); }
    }
}
