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

        /// <summary>
        /// Valeurs des clés données présentes dans le dictionnaire, dans l'ordre des clés.
        /// </summary>
        public static IEnumerable<TValue> GetValues<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEnumerable<TKey> keys)
        {
            if (dictionary == null)
            {
                throw new ArgumentNullException("dictionary");
            }
            List<TValue> values = new List<TValue>();
            if (keys != null)
            {
                foreach (TKey key in keys)
                {
                    TValue value;
                    if (dictionary.TryGetValue(key, out value))
                    {
                        values.Add(value);
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Valeur de la clé ; une valeur neuve est créée et ajoutée si la clé est absente.
        /// </summary>
        public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) where TValue : new()
        {
            if (dictionary == null)
            {
                throw new ArgumentNullException("dictionary");
            }
            TValue value;
            if (!dictionary.TryGetValue(key, out value))
            {
                value = new TValue();
                dictionary.Add(key, value);
            }
            return value;
        }

        /// <summary>
        /// Ajoute la valeur si la clé est absente ; une clé présente garde sa valeur.
        /// </summary>
        /// <returns>Vrai si la valeur a été ajoutée.</returns>
        public static bool AddDistinct<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary == null)
            {
                throw new ArgumentNullException("dictionary");
            }
            if (dictionary.ContainsKey(key))
            {
                return false;
            }
            dictionary.Add(key, value);
            return true;
        }

        /// <summary>
        /// Ajoute les entrées de <paramref name="other"/> dont la clé est absente.
        /// </summary>
        public static void AddRangeDistinct<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IDictionary<TKey, TValue> other)
        {
            if (dictionary == null)
            {
                throw new ArgumentNullException("dictionary");
            }
            if (other == null)
            {
                return;
            }
            foreach (KeyValuePair<TKey, TValue> entry in other)
            {
                dictionary.AddDistinct(entry.Key, entry.Value);
            }
        }
    }
}
