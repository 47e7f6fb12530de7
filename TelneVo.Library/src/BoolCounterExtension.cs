using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public static class BoolCounterExtension
    {
        /// <summary>
        /// Get a DisposableFlag instance from a BoolCounter instance
        /// </summary>
        /// <returns>Disposing the returned instance implicitly resets the input BoolCounter instance</returns>
        public static DisposableFlag GetOneTimeFlag(this BoolCounter source, EventHandler onDisposed = null)
        {
            // Raises the counter now. The matching decrement runs when the returned flag is
            // disposed, so each call must be paired with exactly one dispose.
            source.BoolValue = true;
            var retVal = new DisposableFlag(source, onDisposed);
            retVal.Disposed += onSingleOneTimeFlagDisposed;
            return retVal;
        }

        /// <summary>
        /// The owner of a single flag is the BoolCounter that created it.
        /// </summary>
        static void onSingleOneTimeFlagDisposed(object sender, EventArgs e)
            { ((BoolCounter)((DisposableFlag)sender).Owner).BoolValue = false; }

        /// <summary>
        /// Get a DisposableFlag instance 
        /// </summary>
        /// <returns>Disposing the returned instance implicitly resets the input BoolCounter instance</returns>
        public static DisposableFlag GetOneTimeFlag(this IEnumerable<BoolCounter> sources, EventHandler onDisposed = null)
        {
            // Nothing is raised, and DisposableFlag.Empty is returned.
            if (sources.NullOrEmpty()) return DisposableFlag.Empty;

            // ToArray raises every counter immediately rather than on later enumeration. The array
            // of inner flags becomes the owner.
            var retVal = new DisposableFlag(sources.Select(_source => _source.GetOneTimeFlag()).ToArray(), onDisposed);
            retVal.Disposed += onMultiOneTimeFlagDisposed;
            return retVal;
        }
        /// <summary>
        /// Disposing the combined flag disposes each inner flag, which lowers each counter once.
        /// </summary>
        static void onMultiOneTimeFlagDisposed(object sender, EventArgs e)
            { ((DisposableFlag[])((DisposableFlag)sender).Owner).Dispose(); }
    }
}
