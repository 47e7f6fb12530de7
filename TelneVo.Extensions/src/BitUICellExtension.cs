/*
 * Sets the index and display widths of a set of BitUICell items, either to a fixed width or to the
 * widest visible entry plus a margin, and casts each cell's Source to a requested type.
 */
namespace TelneVo.Extensions
{
    using TelneVo.Data;
    using TelneVo.Library;
    using System.Collections.Generic;
    using System.Linq;

    public static class BitUICellExtension
    {
        private const int DisplayWidthMargin = 0x15;
        private const int IndexWidthMargin = 3;
        private const int NameWidthMargin = 0x15;

        public static void DistributeDisplayColumns(this IEnumerable<BitUICell> sources, int width)
        {
            sources.ForEach(delegate (BitUICell _source) {
                _source.DisplayWidth = width;
            });
        }

        public static void DistributeIndexColumns(this IEnumerable<BitUICell> sources, int width)
        {
            sources.ForEach(delegate (BitUICell _source) {
                _source.IndexWidth = width;
            });
        }

        /// <summary>
        /// Finds the widest display among visible cells and adds 21, then applies the result to
        /// every cell, hidden ones included. For widths 40 (visible), 60 (hidden) and 30 (visible),
        /// every cell gets 61. Max throws on an empty sequence.
        /// </summary>
        public static void EvenlyDistributeDisplayColumns(this IEnumerable<BitUICell> sources)
        {
            int num = sources.Max(delegate (BitUICell _source) {
                return _source.DisplayVisible ? _source.DisplayWidth : 0;
            }) + 0x15;
            sources.DistributeDisplayColumns(num);
        }

        public static void EvenlyDistributeIndexColumns(this IEnumerable<BitUICell> sources)
        {
            // Works the same way for index columns, with a margin of 3. Visible widths of 20 and
            // 26 give every cell 29.
            int width = sources.Max(delegate (BitUICell _source) {
                return _source.IndexVisible ? _source.IndexWidth : 0;
            }) + 3;
            sources.DistributeIndexColumns(width);
        }

        /// <summary>
        /// Cast runs lazily and throws InvalidCastException, during enumeration, for a Source that
        /// is not a TSource.
        /// </summary>
        public static IEnumerable<TSource> Sources<TSource>(this IEnumerable<BitUICell> sources) where TSource: IBitwiseOperable, IValueDescriptable
        {
            return sources.Select<BitUICell, object>(delegate (BitUICell _source) {
                return _source.Source;
            }).Cast<TSource>();
        }
    }
}
