using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    /// <summary>
    /// Keeps only the low byte of each char, so characters above 255 wrap: U+0141 becomes 0x41.
    /// </summary>
    public static class CharArrayExtension
    {
        /// <summary>
        /// 转换到 ASCII 字节数组
        /// <br/>
        /// 0~127 ASCII
        /// <br/>
        /// 128~255 Code Page 437 扩展 ASCII
        /// </summary>
        /// <param name="sources"> 源字符值 </param>
        /// <returns> 目标字节值 </returns>
        public static byte[] ToASCIIBytes(this IEnumerable<char> sources)
            => sources.Select(_source => (byte)(_source & 0x00ff)).ToArray();
    }
}
