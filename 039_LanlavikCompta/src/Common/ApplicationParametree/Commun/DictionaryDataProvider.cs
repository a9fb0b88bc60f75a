using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Fournisseur de données dont les éléments sont chargés et mis en cache par clé de dictionnaire (version, assembly...) :
    /// chaque clé donne une liste d'éléments, rangés par leur clé propre ; la clé de dictionnaire nulle a son propre cache.
    /// </summary>
    /// <typeparam name="T">Type des éléments</typeparam>
    /// <typeparam name="TKey">Type de la clé d'un élément</typeparam>
    /// <typeparam name="TDicoKey">Type de la clé du dictionnaire</typeparam>
    public abstract class DictionaryDataProvider<T, TKey, TDicoKey> : BusinessDataProviderBase where T : class
    {
        #region Attributs

        private readonly Cache<TDicoKey, Dictionary<TKey, T>> _dictionaryCache = new Cache<TDicoKey, Dictionary<TKey, T>>();

        private readonly Cache<TKey, T> _dictionaryCacheForNullKey = new Cache<TKey, T>();

        #endregion

        #region Propriétés

        /// <summary>
        /// Cache des éléments par clé de dictionnaire non nulle
        /// </summary>
        protected Cache<TDicoKey, Dictionary<TKey, T>> DictionaryCache
        {
            get { return _dictionaryCache; }
        }

        /// <summary>
        /// Cache des éléments de la clé de dictionnaire nulle
        /// </summary>
        protected Cache<TKey, T> DictionaryCacheForNullKey
        {
            get { return _dictionaryCacheForNullKey; }
        }

        #endregion

        #region Méthodes à implémenter

        /// <summary>
        /// Obtenir la liste des éléments pour une clé de dictionnaire donnée
        /// </summary>
        protected abstract BusinessResult<List<T>> ObtentionListeElementPourCleDictionnaire(TDicoKey key);

        /// <summary>
        /// Retourne la clé d'un élément
        /// </summary>
        protected abstract TKey EntityToKey(T entity);

        #endregion

        #region Méthodes

        /// <summary>
        /// Retourne la liste des éléments pour la clé de dictionnaire, chargée au premier appel puis lue dans le cache
        /// </summary>
        public BusinessResult<List<T>> ObtenirListeElement(TDicoKey key)
        {
            BusinessResult<List<T>> result = new BusinessResult<List<T>>();

            if (key == null)
            {
                if (DictionaryCacheForNullKey.State == CacheState.Empty)
                {
                    BusinessResult<List<T>> chargement = ObtentionListeElementPourCleDictionnaire(key);
                    result.Merge(chargement);
                    if (!result.IsSuccess)
                        return result;

                    DictionaryCacheForNullKey.Clear();
                    if (chargement.Value != null)
                    {
                        foreach (T element in chargement.Value)
                        {
                            DictionaryCacheForNullKey.Add(EntityToKey(element), element);
                        }
                    }
                    DictionaryCacheForNullKey.State = CacheState.Loaded;
                }
                result.Value = DictionaryCacheForNullKey.Values.ToList();
            }
            else
            {
                Dictionary<TKey, T> dictionnaire;
                if (!DictionaryCache.TryGetByTechnicalKey(key, out dictionnaire))
                {
                    BusinessResult<List<T>> chargement = ObtentionListeElementPourCleDictionnaire(key);
                    result.Merge(chargement);
                    if (!result.IsSuccess)
                        return result;

                    dictionnaire = new Dictionary<TKey, T>();
                    if (chargement.Value != null)
                    {
                        foreach (T element in chargement.Value)
                        {
                            dictionnaire[EntityToKey(element)] = element;
                        }
                    }
                    DictionaryCache.Add(key, dictionnaire);
                    DictionaryCache.State = CacheState.Loaded;
                }
                result.Value = dictionnaire.Values.ToList();
            }

            return result;
        }

        /// <summary>
        /// Retourne l'élément de clé <paramref name="elementKey"/> pour la clé de dictionnaire ; une clé inconnue donne une valeur nulle
        /// </summary>
        public BusinessResult<T> ObtenirElement(TKey elementKey, TDicoKey key)
        {
            BusinessResult<T> result = new BusinessResult<T>();

            result.Merge(ObtenirListeElement(key));
            if (!result.IsSuccess || elementKey == null)
                return result;

            T element;
            if (key == null)
            {
                if (DictionaryCacheForNullKey.TryGetByTechnicalKey(elementKey, out element))
                    result.Value = element;
            }
            else
            {
                Dictionary<TKey, T> dictionnaire;
                if (DictionaryCache.TryGetByTechnicalKey(key, out dictionnaire) && dictionnaire.TryGetValue(elementKey, out element))
                    result.Value = element;
            }

            return result;
        }

        /// <summary>
        /// Vide les caches du fournisseur : les éléments seront rechargés au prochain appel
        /// </summary>
        public void ClearCache()
        {
            DictionaryCache.Clear();
            DictionaryCacheForNullKey.Clear();
        }

        #endregion
    }
}
