using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Data
{
    /// <summary>
    /// Tests de vacuité des séquences (chaînes comprises).
    /// </summary>
    public static class EnumerableHelper
    {
        /// <summary>
        /// Vrai si la séquence est null ou ne contient aucun élément.
        /// </summary>
        public static bool IsNullOrEmpty(this IEnumerable source)
        {
            return source == null || IsEmpty(source);
        }

        /// <summary>
        /// Vrai si la séquence est null ou ne contient aucun élément.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        /// <summary>
        /// Vrai si la séquence n'est pas null et contient au moins un élément.
        /// </summary>
        public static bool IsNotNullOrEmpty(this IEnumerable source)
        {
            return !IsNullOrEmpty(source);
        }

        /// <summary>
        /// Vrai si la séquence n'est pas null et contient au moins un élément.
        /// </summary>
        public static bool IsNotNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return !IsNullOrEmpty(source);
        }

        /// <summary>
        /// Vrai si la séquence, non null, ne contient aucun élément.
        /// </summary>
        public static bool IsEmpty(this IEnumerable source)
        {
            ICollection collection = source as ICollection;
            if (collection != null)
            {
                return collection.Count == 0;
            }

            IEnumerator enumerator = source.GetEnumerator();
            try
            {
                return !enumerator.MoveNext();
            }
            finally
            {
                (enumerator as System.IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Vrai si la séquence, non null, ne contient aucun élément.
        /// </summary>
        public static bool IsEmpty<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }

        /// <summary>
        /// Vrai si la séquence, non null, contient au moins un élément.
        /// </summary>
        public static bool IsNotEmpty<T>(this IEnumerable<T> source)
        {
            return !IsEmpty(source);
        }

        /// <summary>
        /// Vrai si la séquence n'est pas null et contient au moins un élément.
        /// </summary>
        public static bool IsNotNullAndHasElement<T>(this IEnumerable<T> source)
        {
            return source != null && source.Any();
        }
    }
}
