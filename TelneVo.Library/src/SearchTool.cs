using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public static class SearchTool
    {
        /// <summary>
        /// Pick an index in the source sequence where its associated distance becomes the nearest from the target element value
        /// </summary>
        /// <param name="distanceCalculator">Sequence Element, Target Element -> Distance</param>
        /// <returns>The nearest index, Origin 0</returns>
        public static int LookUpIndexOfNearest<TElement, TDistance>(TElement target, IEnumerable<TElement> sources, Func<TElement, TElement, TDistance> distanceCalculator, Func<TDistance, bool> earlyTermination = null) where TDistance : IComparable<TDistance>
        {
            // A nearestIndex of -1 means nothing has been seen yet, so the default distance is
            // never compared. An empty sequence returns -1.
            var nearestDist = default(TDistance);
            var nearestIndex = -1;

            using (var enumer = sources.GetEnumerator())
            {
                int index = 0;
                while (enumer.MoveNext())
                {
                    var dist = distanceCalculator(enumer.Current, target);
                    // Strictly greater keeps the first of equal distances: distances 3, 1, 1 give
                    // index 1.
                    if (nearestIndex == -1 || nearestDist.CompareTo(dist) > 0)
                    {
                        nearestDist = dist; nearestIndex = index;
                    }
                    // Checked after every element against the best distance so far, for example to
                    // stop as soon as it reaches zero.
                    if (earlyTermination != null && earlyTermination(nearestDist)) break;
                    index += 1;
                }
            }

            return nearestIndex;
        }

        /// <summary>
        /// Pick an index in the source sequence where its numerical distance becomes the nearest from the target element value
        /// </summary>
        /// <returns>The nearest index, Origin 0</returns>
        public static int LookUpIndexOfNearest(int target, IEnumerable<int> sources)
            { return LookUpIndexOfNearest(target, sources, (_target, _source) => Math.Abs(_target - _source)); }

        /// <summary>
        /// Numerical search (integer)
        /// </summary>
        public static int? LookUpNearest(double target, IEnumerable<int> sources, Func<int, double?> toTarget)
        {
            // Stays null when sources is empty or every coordinate is null.
            int? result = default;
            // Starting at MaxValue means a distance of MaxValue or infinity never wins.
            double nearestValue = double.MaxValue;

            foreach (var value in sources)
            {
                var coordinate = toTarget(value);
                if (!coordinate.HasValue) continue;

                double distance;
                try { distance = Math.Abs(target - coordinate.Value); } catch (OverflowException) { distance = double.MaxValue; }
                // Strict less-than keeps the first of equal distances.
                if (distance < nearestValue) { result = value; nearestValue = distance; }
            }

            return result;
        }

        /// <summary>
        /// Both bounds are inclusive: 2 to 5 searches 2, 3, 4 and 5. When srcMax is srcMin - 1 the
        /// range is empty and the result is null; anything lower makes Enumerable.Range throw.
        /// </summary>
        public static int? LookUpNearest(double target, int srcMin, int srcMax, Func<int, double?> toTarget)
            { return SearchTool.LookUpNearest(target, Enumerable.Range(srcMin, srcMax - srcMin + 1), toTarget); }
    }
}
