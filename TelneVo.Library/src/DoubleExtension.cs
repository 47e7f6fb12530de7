/*
 * Clamps doubles; Limit returns min whenever min exceeds max, because the Max is applied last.
 */
using System;
using System.Linq;

namespace TelneVo.Library
{
    public static class DoubleExtension
    {
        public static double LimitMax(this double x, double max)
        {
            return Math.Min(x, max);
        }

        public static double LimitMin(this double x, double min)
        {
            return Math.Max(x, min);
        }

        public static double Limit(this double x, double min, double max)
        {
            return Math.Max(min, Math.Min(max, x));
        }
    }
}
