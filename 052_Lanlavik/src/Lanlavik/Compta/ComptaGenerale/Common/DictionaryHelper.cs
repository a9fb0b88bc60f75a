using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Class helper pour les dictionnaires
    /// </summary>
    public static class DictionaryHelper
    {
        /// <summary>
        /// Retourner la valeur d'un Identifiant pour un dictionnaire (gestion des clés vides et non existentes)
        /// </summary>
        /// <param name="dictionnaire">Le dictionnaire</param>
        /// <param name="cle">La clé</param>
        /// <returns>Un Id correspondant à l'associativité Clé / Id</returns>
        public static Guid RecupererIdDepuisDictionnaire(Dictionary<string, Guid> dictionnaire, string cle)
        {
            Guid guid;

            // A null or empty key gives Guid.Empty without touching the dictionary, so a null key
            // never reaches ContainsKey.
            if (string.IsNullOrEmpty(cle))
            {
                guid = Guid.Empty;
            }
            else
            {
                if (dictionnaire.ContainsKey(cle))
                {
                    guid = dictionnaire[cle];
                }
                else
                {
                    guid = Guid.Empty;
                }
            }

            return guid;
        }

        /// <summary>
        /// Gère le RecupérerValeurDico pour tout les types simple
        /// </summary>
        /// <typeparam name="TKey">Le type du dictionnaire</typeparam>
        /// <typeparam name="TValue">Le type de la valeur doit être une classe</typeparam>
        /// <param name="dico">Le Dictionnaire</param>
        /// <param name="key">La clé de recherche dans le dictionnaire</param>
        /// <returns>La liste ou nouvelle liste</returns>
        public static List<TValue> GetValue<TKey, TValue>(IDictionary<TKey, List<TValue>> dico, TKey key)
        {
            List<TValue> result;

            // A missing key is added with a new empty list, so the dictionary grows on every read
            // of a new key; the same rule applies to the two overloads below.
            if (!dico.TryGetValue(key, out result))
            {
                result = new List<TValue>();
                dico.Add(key, result);
            }

            return result;
        }

        /// <summary>
        /// Retourne la valeur associé à la cle dans le dictionnaire de base. Si la clé n'existe pas, crée une nouvelle entrée en ajoutant la liste (virgule) à l'objet à fournir.
        /// </summary>
        /// <typeparam name="TKey">Le type du dictionnaire</typeparam>
        /// <typeparam name="TValue">Le type de la valeur doit être une classe</typeparam>
        /// <param name="dico">Le Dictionnaire</param>
        /// <param name="key">Le clé de recherche dans le dictionnaire</param>
        /// <returns>La liste ou nouvelle liste</returns>
        public static HashSet<TValue> GetValue<TKey, TValue>(IDictionary<TKey, HashSet<TValue>> dico, TKey key)
        {
            HashSet<TValue> result;

            if (!dico.TryGetValue(key, out result))
            {
                result = new HashSet<TValue>();
                dico.Add(key, result);
            }

            return result;
        }

        /// <summary>
        /// Retourne la valeur associé à la cle dans le dictionnaire de base. Si la clé n'existe pas, crée une nouvelle entrée en ajoutant la liste (virgule) à l'objet à fournir.
        /// </summary>
        /// <typeparam name="TKey">Le type du dictionnaire</typeparam>
        /// <typeparam name="TValueKey">Le type de la clé de la valeur</typeparam>
        /// <typeparam name="TValueValue">Le type de la valeur valeur de la valeur</typeparam>
        /// <param name="dico">Le Dictionnaire</param>
        /// <param name="key">Le clé de recherche dans le dictionnaire</param>
        /// <returns>La liste ou nouvelle liste</returns>
        public static Dictionary<TValueKey, TValueValue> GetValue<TKey, TValueKey, TValueValue>(IDictionary<TKey, Dictionary<TValueKey, TValueValue>> dico, TKey key)
        {
            Dictionary<TValueKey, TValueValue> result;

            if (!dico.TryGetValue(key, out result))
            {
                result = new Dictionary<TValueKey, TValueValue>();
                dico.Add(key, result);
            }

            return result;
        }
    }
}
