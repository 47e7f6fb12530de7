using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public static class ExceptionExtension
    {
        /// <summary>
        /// FIFO (First-in First-out)
        /// Parse all internal exceptions into the first-in first-out queue manner exception instance
        /// </summary>
        /// <param name="sources">Exception instances</param>
        public static void ThrowIfNotEmpty<T>(this IEnumerable<T> sources) where T : Exception
        {
            if (sources.NullOrEmpty()) return;

            // A single exception is rethrown unwrapped, so callers still see its own type. Two or
            // more are wrapped together. Count() enumerates the sequence on each call.
            if (sources.Count() == 1) throw sources.First();
            else if (sources.Count() > 1) throw new Exceptions.FIFOedException(sources);
        }
    }
}
