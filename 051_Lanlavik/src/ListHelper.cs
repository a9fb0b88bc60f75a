/*
 * Extension that checks whether two lists hold the same elements in any order, treating null and
 * empty lists as equal.
 */
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik
{
    public static class ListHelper
    {
        /// <summary>
        /// Compare if the list contain the same ids inside.
        /// </summary>
        public static bool Compare<TValue>(this IList<TValue> list, IList<TValue> listComparer)
        {
            if (listComparer == null || !listComparer.Any())
                return list == null || !list.Any();
            if (list == null)
                return false;

            var count = list.Count;

            if (count != listComparer.Count)
                return false;

            // The set drops duplicates in listComparer, and each removal consumes one entry, so
            // [a, a] and [a, b] compare false whichever list comes first.
            var comparerSet = new HashSet<TValue>(listComparer);

            for (var i = 0; i < count; i++)
            {
                if (!comparerSet.Remove(list[i]))
                    return false;
            }

            return true;
        }
    }
}
