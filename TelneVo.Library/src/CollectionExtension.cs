using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public static class CollectionExtension
    {
        /// <summary>
        /// Remove multiple instances from a collection
        /// </summary>
        /// <param name="items">Only the items found in the collection will be removed</param>
        public static void Remove<T>(this ICollection<T> sources, T[] items)
        {
            // A null or empty items array leaves the collection unchanged. Each item removes at
            // most one matching entry.
            if (items.NullOrEmpty()) return;

            foreach (var item in items) sources.Remove(item);
        }
    }
}
