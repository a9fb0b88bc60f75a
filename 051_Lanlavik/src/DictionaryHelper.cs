using System;
using System.Collections.Generic;

namespace Lanlavik
{
    /// <summary>
    /// Extensions des dictionnaires.
    /// </summary>
    public static class DictionaryHelper
    {
        /// <summary>
        /// Ajoute au dictionnaire les entrées de <paramref name="source"/> : les éléments d'une clé déjà présente
        /// rejoignent son ensemble, une nouvelle clé reçoit une copie de l'ensemble.
        /// </summary>
        public static void Merge<TKey, TValue>(this Dictionary<TKey, HashSet<TValue>> target, Dictionary<TKey, HashSet<TValue>> source)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }
            if (source == null)
            {
                return;
            }
            foreach (KeyValuePair<TKey, HashSet<TValue>> pair in source)
            {
                HashSet<TValue> values;
                if (target.TryGetValue(pair.Key, out values) && values != null)
                {
                    if (pair.Value != null)
                    {
                        values.UnionWith(pair.Value);
                    }
                }
                else
                {
                    target[pair.Key] = pair.Value == null ? new HashSet<TValue>() : new HashSet<TValue>(pair.Value, pair.Value.Comparer);
                }
            }
        }
    }
}
