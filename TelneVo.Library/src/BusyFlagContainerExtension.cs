using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public static class BusyFlagContainerExtension
    {
        /// <returns>If at least one has the property of Busy = false, it returns false; True if there exists nothing to verify.</returns>
        public static bool AllBusy(this IEnumerable<IBusyFlagContainer> sources)
            { return sources.All(_source => _source.Busy); }

        /// <returns>If none of target elements has Busy = true, it returns false.</returns>
        public static bool AnyBusy(this IEnumerable<IBusyFlagContainer> sources)
            { return sources.Any(_source => _source.Busy); }

        /// <summary>
        /// Every element receives the same value in a single pass.
        /// </summary>
        public static void SetBusy(this IEnumerable<IBusyFlagContainer> sources, bool busy)
            { sources.ForEach(_source => _source.Busy = busy); }
    }
}
