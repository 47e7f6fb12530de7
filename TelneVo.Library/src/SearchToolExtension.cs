// SearchTool's integer nearest-index look-up in the form its callers write it: on the table,
// with the target as the argument.
using System.Collections.Generic;

namespace TelneVo.Library
{
    public static class SearchToolExtension
    {
        /// <summary>
        /// The index of the source value nearest to the target, Origin 0
        /// </summary>
        public static int LookUpIndexOfNearest(this IEnumerable<int> sources, int target)
            { return SearchTool.LookUpIndexOfNearest(target, sources); }
    }
}
