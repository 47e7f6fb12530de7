/*
 * Element-wise work on int sequences: position-wise bit merging, truncation to bytes, ascending
 * sort and folding with bitwise OR or AND.
 */
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public static class IntegerArrayExntesion
    {
        public static int[] UpdateBits(this IEnumerable<int> sources, IEnumerable<int> mask, IEnumerable<int> y)
            => updateBits(sources, mask, y).ToArray();
        /// <summary>
        /// Result length follows sources; mask and y are read at the same index, so each needs at
        /// least as many items.
        /// </summary>
        private static IEnumerable<int> updateBits(IEnumerable<int> sources, IEnumerable<int> mask, IEnumerable<int> y)
        {
            for (int i = 0; i < sources.SafeCount(); i++)
                yield return sources.ElementAt(i).UpdateBits(mask.ElementAt(i), y.ElementAt(i));
        }

        /// <summary>
        /// Keeps only the low 8 bits: 0x1FF and -1 both become 0xFF.
        /// </summary>
        public static byte[] CastToBytes(this IEnumerable<int> sources)
            => sources.Select(_val => (byte)(_val & 0xFF)).ToArray();

        public static IEnumerable<int> OrderBy(this IEnumerable<int> sources)
            => sources.OrderBy(_source => _source);

        /// <summary>
        /// Aggregate without a seed throws on an empty sequence, and a single item is returned
        /// unchanged.
        /// </summary>
        public static int ArithmeticOR(this IEnumerable<int> sources)
            => sources.Aggregate((_acc, _next) => _acc | _next);
        public static int ArithmeticAND(this IEnumerable<int> sources)
            => sources.Aggregate((_acc, _next) => _acc & _next);
    }
}
