/*
 * Lazily maps each IUpdateTap in a sequence to its UpdateTap value, keeping the source order.
 */
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public static class UpdateTapExtension
    {
        public static IEnumerable<Tap> UpdateTap(this IEnumerable<IUpdateTap> sources)
        {
            return sources.Select(_source => _source.UpdateTap);
        }
    }
}
