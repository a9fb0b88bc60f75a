using System;

namespace Lanlavik
{
    /// <summary>
    /// Extension methods for verifications on predicates.
    /// </summary>
    public static class PredicateExtensions
    {
        /// <summary>
        /// Merge a second predicate (and condition).
        /// </summary>
        /// <param name="p1">The first predicate.</param>
        /// <param name="p2">The second predicate.</param>
        /// <returns>A new predicate containing the first and the second one.</returns>
        public static Predicate<T> And<T>(this Predicate<T> p1, Predicate<T> p2)
        {
            // Checked when combining, not when the combined predicate is called.
            Requires.NotNull(p1, "p1");
            Requires.NotNull(p2, "p2");

            // && short-circuits: p2 runs only when p1 returns true.
            return x => p1(x) && p2(x);
        }
    }
}
