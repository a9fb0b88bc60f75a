// Stand-in for IW.WPFToolkit (old WPF Toolkit and Ribbon), which no package registry serves: the
// toolkit's comparison of layout sizes, which treats values closer than a relative epsilon as equal.
using System;

namespace MS.Internal
{
    public static class DoubleUtil
    {
        /// <summary>Smallest relative difference told apart (a few ulps of a layout value).</summary>
        internal const double DBL_EPSILON = 2.2204460492503131e-016;

        public static bool AreClose(double value1, double value2)
        {
            if (value1 == value2)
                return true;
            double eps = (System.Math.Abs(value1) + System.Math.Abs(value2) + 10.0) * DBL_EPSILON;
            double delta = value1 - value2;
            return -eps < delta && eps > delta;
        }

        public static bool GreaterThan(double value1, double value2)
        {
            return value1 > value2 && !AreClose(value1, value2);
        }

        public static bool LessThan(double value1, double value2)
        {
            return value1 < value2 && !AreClose(value1, value2);
        }
    }
}
