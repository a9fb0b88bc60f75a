using System.Linq;

namespace System.Collections.Generic
{
    /// <summary>
    /// Méthodes d'extension des dictionnaires.
    /// </summary>
    public static class IDictionaryExtensions
    {
        /// <summary>
        /// Valeurs du dictionnaire, dans une nouvelle liste.
        /// </summary>
        public static List<TValue> GetValues<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
        {
            if (dictionary == null)
            {
                throw new ArgumentNullException("dictionary");
            }
            return dictionary.Values.ToList();
        }
    }
}
