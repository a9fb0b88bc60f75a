using System;

namespace Lanlavik
{
    /// <summary>
    /// Mathematics functions for use internal in IWorks.
    /// </summary>
    public static class Math
    {
        /// <summary>
        /// The maximum value of a list of numbers.
        /// </summary>
        /// <param name="numbers">The list of numbers.</param>
        /// <returns>The maximal number.</returns>
        public static int Max(params int[] numbers)
        {
            return Max<int>(numbers);
        }

        /// <summary>
        /// The maximum value of a list of numbers.
        /// </summary>
        /// <param name="numbers">The list of numbers.</param>
        /// <returns>The maximal number.</returns>
        public static float Max(params float[] numbers)
        {
            return Max<float>(numbers);
        }

        /// <summary>
        /// The maximum value of a list of numbers.
        /// </summary>
        /// <param name="numbers">The list of numbers.</param>
        /// <returns>The maximal number.</returns>
        public static double Max(params double[] numbers)
        {
            return Max<double>(numbers);
        }

        /// <summary>
        /// The maximum value of a list of numbers.
        /// </summary>
        /// <param name="numbers">The list of numbers.</param>
        /// <returns>The maximal number.</returns>
        public static long Max(params long[] numbers)
        {
            return Max<long>(numbers);
        }

        /// <summary>
        /// The maximum value of a list of numbers.
        /// </summary>
        /// <param name="numbers">The list of numbers.</param>
        /// <returns>The maximal number.</returns>
        public static decimal Max(params decimal[] numbers)
        {
            return Max<decimal>(numbers);
        }

        /// <summary>
        /// Throws IndexOutOfRangeException when called with no numbers, since numbers[0] is read
        /// unchecked; a null array throws NullReferenceException. For float and double, CompareTo
        /// ranks NaN below every number, so Max skips NaN unless all values are NaN.
        /// </summary>
        private static T Max<T>(params T[] numbers)
            where T : IComparable
        {
            var max = numbers[0];
            for (var i = 1; i < numbers.Length; i++)
            {
                if (numbers[i].CompareTo(max) > 0)
                {
                    max = numbers[i];
                }
            }
            return max;
        }


        /// <summary>
        /// The minimum value of a list of numbers.
        /// </summary>
        /// <param name="numbers">The list of numbers.</param>
        /// <returns>The minimal number.</returns>
        public static int Min(params int[] numbers)
        {
            return Min<int>(numbers);
        }

        /// <summary>
        /// The minimum value of a list of numbers.
        /// </summary>
        /// <param name="numbers">The list of numbers.</param>
        /// <returns>The minimal number.</returns>
        public static float Min(params float[] numbers)
        {
            return Min<float>(numbers);
        }

        /// <summary>
        /// The minimum value of a list of numbers.
        /// </summary>
        /// <param name="numbers">The list of numbers.</param>
        /// <returns>The minimal number.</returns>
        public static double Min(params double[] numbers)
        {
            return Min<double>(numbers);
        }

        /// <summary>
        /// The minimum value of a list of numbers.
        /// </summary>
        /// <param name="numbers">The list of numbers.</param>
        /// <returns>The minimal number.</returns>
        public static long Min(params long[] numbers)
        {
            return Min<long>(numbers);
        }

        /// <summary>
        /// The minimum value of a list of numbers.
        /// </summary>
        /// <param name="numbers">The list of numbers.</param>
        /// <returns>The minimal number.</returns>
        public static decimal Min(params decimal[] numbers)
        {
            return Min<decimal>(numbers);
        }

        /// <summary>
        /// Same empty and null behaviour as Max&lt;T&gt;; a NaN anywhere ends up as the minimum.
        /// </summary>
        private static T Min<T>(params T[] numbers)
            where T : IComparable
        {
            var min = numbers[0];
            for (var i = 1; i < numbers.Length; i++)
            {
                if (numbers[i].CompareTo(min) < 0)
                {
                    min = numbers[i];
                }
            }
            return min;
        }

        /// <summary>
        /// Rounds kind.  
        /// </summary>
        public enum RoundKind : int
        {
            /// <summary>
            /// Kind on classic rounding.
            /// </summary>
            RoundOff = 0,
            /// <summary>
            /// Always round up.
            /// </summary>
            RoundUp = 1,
            /// <summary>
            /// Always round down.
            /// </summary>
            RoundDown = 2,
        }

        /// <summary>
        /// Rounds a double-precision floating-point value to a specified number of fractional digits, and rounds midpoint values as specified.
        /// </summary>
        /// <param name="kind">Which kind of rounding.</param>
        /// <param name="numericData">Data to round.</param>
        /// <param name="decimals">Decimals digit to conserve.</param>
        public static double Round(RoundKind kind, double numericData, int decimals)
        {
            double result;
            try
            {
                double tmp;
                // decimals of zero or below scale by 1, so the value is rounded to a whole number;
                // negative decimals do not round to tens.
                if (decimals > 0)
                    tmp = System.Math.Pow(10, decimals);
                else
                    tmp = 1;
                result = numericData * tmp;
                if (kind == RoundKind.RoundOff)
                {
                    // Halves go away from zero: 2.5 gives 3, and -2.5 gives Ceiling(-3.0) = -3.
                    if (result < 0)
                        result = System.Math.Ceiling(result - 0.5);
                    else
                        result = System.Math.Floor(result + 0.5);
                }
                else
                {
                    // The scaled value is first rounded to 2 decimals, so a value within 0.005 of
                    // an integer counts as that integer. Example: 1.1 × 100 is 110.00000000000001,
                    // which snaps to 110 before Ceiling instead of becoming 111.
                    if (decimals > 0)
                        result = Round(RoundKind.RoundOff, result, 2);
                    if (kind == RoundKind.RoundUp)
                        result = System.Math.Ceiling(result);
                    else
                        result = System.Math.Floor(result);
                }
                result /= tmp;
            }
            catch (Exception)
            {
                // Any exception leaves the input unchanged.
                result = numericData;
            }

            return result;
        }

        /// <summary>
        /// Rounds a decimal value to a specified number of fractional digits, and rounds midpoint values as specified.
        /// </summary>
        /// <param name="kind">Which kind of rounding.</param>
        /// <param name="numericData">Data to round.</param>
        /// <param name="decimals">Decimals digit to conserve.</param>
        public static decimal Round(RoundKind kind, decimal numericData, int decimals)
        {
            decimal result;
            try
            {
                decimal tmp;
                if (decimals > 0)
                {
                    tmp = 10.0m;
                    // tmp is 10^decimals built by repeated multiplication; decimals = 3 gives
                    // 1000.
                    for (var i = 1; i < decimals; i++) tmp *= 10.0m;
                }
                else
                    tmp = 1.0m;
                // Large values can overflow here; the OverflowException is caught below and the
                // input returned unchanged.
                result = numericData * tmp;
                if (kind == RoundKind.RoundOff)
                {
                    if (result < 0) result = (decimal)System.Math.Ceiling(result - 0.5m);
                    else result = (decimal)System.Math.Floor(result + 0.5m);
                }
                else if (kind == RoundKind.RoundUp)
                    result = (decimal)System.Math.Ceiling(result);
                else
                    result = (decimal)System.Math.Floor(result);
                result /= tmp;
            }
            catch (Exception)
            {
                result = numericData;
            }
            return result;
        }

        internal static float FLT_EPSILON = 1.192092896e-07F; //smallest such that 1.0+FLT_EPSILON != 1.0
        internal static double DBL_EPSILON = 2.2204460492503131e-016; /* smallest such that 1.0+DBL_EPSILON != 1.0 */

        /// <summary>
        /// Check if 2 numbers are close using FLT_EPSILON as threshold
        /// </summary>
        /// <param name="value1">First number to check</param>
        /// <param name="value2">Second number to check</param>
        /// <returns>If value1 and value2 can be consider equal</returns>
        public static bool AreClose(float value1, float value2)
        {
            return AreClose(value1, value2, FLT_EPSILON);
        }

        /// <summary>
        /// Check if 2 numbers are close using a threshold
        /// </summary>
        /// <param name="value1">First number to check</param>
        /// <param name="value2">Second number to check</param>
        /// <param name="tolerance">The threshold to use to check the numbers</param>
        /// <returns>If value1 and value2 can be consider equal</returns>
        public static bool AreClose(float value1, float value2, float tolerance)
        {
            // Exact equality is tested first so that equal infinities match; their difference
            // would be NaN and fail the range test.
            if (value1 == value2) return true;

            // The margin grows with magnitude, and the added 10 keeps an absolute margin of about
            // 10 × tolerance near zero. Example: 1.0 vs 1.0000001 with FLT_EPSILON gives a margin
            // of (2 + 10) × 1.19e-7 ≈ 1.43e-6 against a difference of about 1.2e-7, so they are
            // close.
            var length = ((float)System.Math.Abs(value1) + (float)System.Math.Abs(value2) + 10f) * tolerance;
            var num2 = value1 - value2;

            // NaN fails both comparisons, so NaN is never close to anything.
            return (-length < num2) && (length > num2);
        }

        /// <summary>
        /// Check if 2 numbers are close using DBL_EPSILON as threshold
        /// </summary>
        /// <param name="value1">First number to check</param>
        /// <param name="value2">Second number to check</param>
        /// <returns>If value1 and value2 can be consider equal</returns>
        public static bool AreClose(double value1, double value2)
        {
            return AreClose(value1, value2, DBL_EPSILON);
        }

        /// <summary>
        /// Check if 2 numbers are close using a threshold
        /// </summary>
        /// <param name="value1">First number to check</param>
        /// <param name="value2">Second number to check</param>
        /// <param name="tolerance">The threshold to use to check the numbers</param>
        /// <returns>If value1 and value2 can be consider equal</returns>
        public static bool AreClose(double value1, double value2, double tolerance)
        {
            if (value1 == value2) return true;

            // Same rule as the float overload, evaluated in double.
            var length = (System.Math.Abs(value1) + System.Math.Abs(value2) + 10f) * tolerance;
            var num2 = value1 - value2;

            return (-length < num2) && (length > num2);
        }
    }
}
