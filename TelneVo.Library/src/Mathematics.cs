/*
 * Plane-geometry and integer-factoring helpers: point-to-line distance, three-point collinearity
 * and factor search.
 */
using System;
using System.Collections.Generic;

namespace TelneVo.Library
{
    public static class Mathematics
    {
        public static Double DistancePointAndLine(Double x, Double y,
            Double a, Double b, Double c)
        {
            // Standard distance from (x, y) to the line ax + by + c = 0. When a and b are both
            // zero it divides by zero.
            return Math.Abs(a * x + b * y + c) / Math.Sqrt(a * a + b * b);
        }

        public static Double DistancePointAndLine(double x, double y,
            double slope, double intercept)
        {
            // The line y = slope·x + intercept is rewritten as -slope·x + y - intercept = 0. For
            // example, the point (0, 0) and the line y = x + 2 give 2 / √2 ≈ 1.414.
            return DistancePointAndLine(x, y, -slope, 1, -intercept);
        }

        public static Boolean Colinear(Int32 x1, Int32 y1, Int32 x2, Int32 y2, Int32 x3, Int32 y3)
        {
            // Compares slopes by cross-multiplying, so vertical lines need no division.
            return (y1 - y2) * (x1 - x3) == (y1 - y3) * (x1 - x2);
        }

        public static Boolean Colinear(Double x1, Double y1, Double x2, Double y2, Double x3, Double y3)
        {
            // Same test, with an absolute tolerance of 1e-8 to absorb rounding.
            return Math.Abs(((y1 - y2) * (x1 - x3)) - ((y1 - y3) * (x1 - x2))) <= 0.00000001;
        }

        public static int MinFactor(int x, int lower = 2)
        {
            x = Math.Abs(x);
            // Returns the first divisor found from the starting bound up to |x| - 1. If none
            // divides, it returns |x| itself, so a prime gives itself.
            for (int i = Math.Abs(lower).LimitMin(2); i < x; i++)
            {
                if (x % i != 0) { continue; }
                return i;
            }
            return x;
        }

        public static IEnumerable<int> PrimeFactors(int x)
        {
            x = Math.Abs(x);
            for (int i = 2; x > 1; i++)
            {
                if (x % i != 0) { continue; }
                // Each prime is divided out completely before moving on, so it is yielded only
                // once: 360 yields 2, 3 and 5. The inputs 0, 1 and -1 yield nothing.
                do { x /= i; } while (x % i == 0);
                yield return i;
            }
        }
    }
}
