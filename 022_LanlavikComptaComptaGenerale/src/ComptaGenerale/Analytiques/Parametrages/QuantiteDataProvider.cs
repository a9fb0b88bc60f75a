/*
 * Serves quantities and reference (étalon) quantities for a dossier and exercice from two
 * application-scoped caches that load through IQuantiteService. List lookups go through a query
 * cache keyed by a QuantiteQueryCache. The single-quantity lookups pull the whole list for the
 * dossier and exercice, then filter it or fetch one entity by EntityKey. The étalon list sits in a
 * separate full cache keyed by dossier id, which can be preloaded in the background and is filled
 * by a direct service call while that preload is still running. ChargerCreerQuantiteParCode builds
 * on the code lookup and asks the service to create a missing quantity from its étalon.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using CO.Res.Unlocalized.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public class QuantiteDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// ObjectScope.Application: the provider description is shared at application level, unlike
        /// the context-scoped UniteDataProvider.
        /// </summary>
        private static BusinessDataProviderDescription<QuantiteDataProvider> _description = new BusinessDataProviderDescription<QuantiteDataProvider>(ObjectScope.Application);

        public static BusinessDataProviderDescription<QuantiteDataProvider> Description => _description;

        /// <summary>
        /// Describes the query cache: entities are keyed by EntityKey and queries by
        /// QuantiteQueryCache, with ChargerListeQuantiteParalleleQueryCache registered as the
        /// loader for a query. Its equality test is attached in the static constructor.
        /// </summary>
        private static ParalleleQueryCacheDescription<EntityKey, Quantite, QuantiteQueryCache> _paralleleQueryCacheDescriptionQuantite =
            new ParalleleQueryCacheDescription<EntityKey, Quantite, QuantiteQueryCache>(ObjectScope.Application,
                                                                                        ChargerListeQuantiteParalleleQueryCache);

        /// <summary>
        /// Resolves this provider's cache instance from the description on every access; all the
        /// query-based methods below go through it.
        /// </summary>
        private ParalleleQueryCache<EntityKey, Quantite, QuantiteQueryCache> _paralleleQueryCacheQuantite
        {
            get
            {
                {
                    return InstanceFor(_paralleleQueryCacheDescriptionQuantite);
                }
            }
        }

        /// <summary>
        /// Loader callback for the query cache: it passes the domain, dossier and exercice of the
        /// query to the service and copies the list across only on success, so a failed load yields
        /// the merged messages with a null Value.
        /// </summary>
        private static BusinessResult<List<Quantite>> ChargerListeQuantiteParalleleQueryCache(ParalleleCallBackEventArgs<QuantiteQueryCache> e)
        {
            BusinessResult<List<Quantite>> value = new BusinessResult<List<Quantite>>();
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            BusinessResult<List<Quantite>> result = ServiceProviderHelper<IQuantiteService>.Instance.ChargerListeQuantite(e.Parameter.DomaineId, e.Parameter.DossierId, e.Parameter.ExerciceId);
            value.Merge(result);
            if (result.IsSuccess)
            {
                value.Value = result.Value;
            }

            return value;
        }

        /// <summary>
        /// Static field initializers run before this body, so the description already exists when
        /// the comparer is attached, and the hook is in place before any instance can query the
        /// cache.
        /// </summary>
        static QuantiteDataProvider()
        {
            _paralleleQueryCacheDescriptionQuantite.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        /// <summary>
        /// Two queries compare equal for the cache when their exercice and dossier ids agree by
        /// GuidHelper.IsEqual. DomaineId takes no part, so queries for domains 1 and 2 on the same
        /// dossier and exercice compare equal.
        /// </summary>
        private static bool QueryCacheDescription_AreEqualsEvent(QuantiteQueryCache publicQuery, QuantiteQueryCache cachedQuery)
        {
            return GuidHelper.IsEqual(publicQuery.ExerciceId, cachedQuery.ExerciceId) &&
                   GuidHelper.IsEqual(publicQuery.DossierId, cachedQuery.DossierId);
        }

        /// <summary>
        /// Builds the key object used both to query and to invalidate the cache;
        /// ChargerQuantiteParCode, ChargerQuantiteParId and ChargerQuantite pass a null domain.
        /// </summary>
        private static QuantiteQueryCache CreerQuantiteQueryCache(int? domaineId, System.Guid dossierId, System.Guid exerciceId)
        {
            var query = new QuantiteQueryCache {DomaineId = domaineId, DossierId = dossierId, ExerciceId = exerciceId};
            return query;
        }

        /// <summary>
        /// Precondition for the private list loader: the query must be non-null, and its dossier
        /// and exercice ids must be neither null nor empty per GuidHelper.IsNullOrEmpty. Each
        /// failure throws ArgumentNullException instead of returning an error result.
        /// </summary>
        private static void CheckQuantiteQueryCache(QuantiteQueryCache query)
        {
            if (query == null)
            {
                throw new System.ArgumentNullException(nameof(query), "QuantiteDataProvider : QuantiteQueryCache");
            }

            if (GuidHelper.IsNullOrEmpty(query.DossierId))
            {
                throw new System.ArgumentNullException(nameof(query), "QuantiteDataProvider : QuantiteQueryCache.EntrepriseId");
            }

            if (GuidHelper.IsNullOrEmpty(query.ExerciceId))
            {
                throw new System.ArgumentNullException(nameof(query), "QuantiteDataProvider : QuantiteQueryCache.ExerciceId");
            }
        }

        /// <summary>
        /// Public entry point: wraps the ids in a query and delegates to the private overload,
        /// which validates the query and reads through the cache.
        /// </summary>
        public BusinessResult<IEnumerable<Quantite>> ChargerListeQuantite(int? domaineId, System.Guid dossierId, System.Guid exerciceId)
        {
            var query = CreerQuantiteQueryCache(domaineId, dossierId, exerciceId);
            var result = ChargerListeQuantite(query);
            return result;
        }

        /// <summary>
        /// Loads the full list through the cache, then narrows it with QuantiteRules.Rechercher on
        /// the given codes. When loading fails or yields a null list, only the merged messages are
        /// returned, with no Value.
        /// </summary>
        public BusinessResult<IEnumerable<Quantite>> ChargerListeQuantite(int? domaineId, System.Guid dossierId, System.Guid exerciceId, List<string> listeQuantiteCode)
        {
            var resultat = new BusinessResult<IEnumerable<Quantite>>();
            var businessResult = ChargerListeQuantite(domaineId, dossierId, exerciceId);
            resultat.Merge(businessResult);

            if (resultat.IsSuccess && businessResult.Value != null)
            {
                resultat.Value = QuantiteRules.Rechercher(listeQuantiteCode, businessResult.Value);
            }

            return resultat;
        }

        /// <summary>
        /// Throws from CheckQuantiteQueryCache on bad ids, then returns what the cache yields for
        /// the query, whose registered loader is ChargerListeQuantiteParalleleQueryCache. A null
        /// list leaves Value unset even on success.
        /// </summary>
        private BusinessResult<IEnumerable<Quantite>> ChargerListeQuantite(QuantiteQueryCache query)
        {
            CheckQuantiteQueryCache(query);
            var resultat = new BusinessResult<IEnumerable<Quantite>>();
            var businessResult = _paralleleQueryCacheQuantite.GetEntitiesByQuery(query);
            resultat.Merge(businessResult);

            if (resultat.IsSuccess && businessResult.Value != null)
            {
                resultat.Value = businessResult.Value;
            }

            return resultat;
        }

        /// <summary>
        /// Méthode ChargerQuantiteParCode
        /// Permet d'obtenir une quantitee gérée à partir de son code
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="code"></param>
        /// <returns>retourne la quantité recherchée, sinon null</returns>
        public Lanlavik.Data.BusinessResult<Quantite> ChargerQuantiteParCode(System.Guid dossierId, System.Guid exerciceId, string code)
        {
            Lanlavik.Data.BusinessResult<Quantite> resultat = new Lanlavik.Data.BusinessResult<Quantite>();
            QuantiteQueryCache query = CreerQuantiteQueryCache(null, dossierId, exerciceId);
            // Reads the cache directly, without the id checks that the private
            // ChargerListeQuantite overload applies.
            Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Quantite>> businessResult = _paralleleQueryCacheQuantite.GetEntitiesByQuery(query);
            resultat.Merge(businessResult);

            if (resultat.IsSuccess && businessResult.Value != null)
            {
                // string.Equals is ordinal and case-sensitive, so the code "KG" does not match
                // "kg". The dossier and exercice are checked again on each item, and
                // FirstOrDefault leaves Value null when nothing matches, which
                // ChargerCreerQuantiteParCode relies on.
                resultat.Value = businessResult.Value.Where(qte => string.Equals(qte.Code, code) && GuidHelper.IsEqual(qte.DossierId, dossierId) && GuidHelper.IsEqual(qte.ExerciceId, exerciceId)).FirstOrDefault();
            }

            return resultat;
        }

        /// <summary>
        /// Reads the same cached list as the code lookup but filters on Id instead; an unknown id
        /// gives a successful result with a null Value.
        /// </summary>
        public Lanlavik.Data.BusinessResult<Quantite> ChargerQuantiteParId(System.Guid dossierId, System.Guid exerciceId, System.Guid qteId)
        {
            var resultat = new Lanlavik.Data.BusinessResult<Quantite>();
            var query = CreerQuantiteQueryCache(null, dossierId, exerciceId);
            var businessResult = _paralleleQueryCacheQuantite.GetEntitiesByQuery(query);
            resultat.Merge(businessResult);

            if (resultat.IsSuccess && businessResult.Value != null)
            {
                resultat.Value = businessResult.Value.Where(qte => object.Equals(qte.Id, qteId) && GuidHelper.IsEqual(qte.DossierId, dossierId) && GuidHelper.IsEqual(qte.ExerciceId, exerciceId)).FirstOrDefault();
            }

            return resultat;
        }

        /// <summary>
        /// Loads the list through the validating loader, then looks the quantity up by an EntityKey
        /// built from the exercice and quantity ids. If the cache holds no such entity, the query
        /// is removed, loaded again and added back with the new list before the entity is read.
        /// </summary>
        public BusinessResult<Quantite> ChargerQuantite(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId)
        {
            var resultat = new BusinessResult<Quantite>();
            var query = CreerQuantiteQueryCache(null, dossierId, exerciceId);
            var businessResult = ChargerListeQuantite(query);
            resultat.Merge(businessResult);

            if (resultat.IsSuccess && businessResult.Value != null)
            {
                var entityKey = QuantiteRules.CreerEntityKey(exerciceId, quantiteId);
                var resultCache = _paralleleQueryCacheQuantite.ContainsEntity(entityKey);
                resultat.Merge(resultCache);
                if (resultat.IsSuccess)
                {
                    if (resultCache.Value)
                    {
                        var resultGetEntity = _paralleleQueryCacheQuantite.GetEntity(entityKey);
                        resultat.Merge(resultGetEntity);
                        if (resultat.IsSuccess)
                        {
                            resultat.Value = resultGetEntity.Value;
                        }
                    }
                    else
                    {
                        _paralleleQueryCacheQuantite.RemoveQuery(query);
                        var resultaListeQuantite = ChargerListeQuantite(query);
                        resultat.Merge(resultaListeQuantite);
                        if (resultaListeQuantite.IsSuccess)
                        {
                            _paralleleQueryCacheQuantite.AddQuery(query, resultaListeQuantite.Value);
                            resultat.Value = _paralleleQueryCacheQuantite.GetEntity(entityKey).Value;
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Empties the whole quantity query cache; the étalon cache is cleared separately by
        /// InvaliderCacheEtalon.
        /// </summary>
        public void InvaliderCache()
        {
            _paralleleQueryCacheQuantite.Clear();
        }

        /// <summary>
        /// Drops the cached list for one dossier and exercice, using a query built the same way as
        /// the lookup queries.
        /// </summary>
        public void InvaliderCache(int? domaineId, System.Guid dossierId, System.Guid exerciceId)
        {
            var query = CreerQuantiteQueryCache(domaineId, dossierId, exerciceId);
            _paralleleQueryCacheQuantite.RemoveQuery(query);
        }

        /// <summary>
        /// Second cache, holding reference quantities keyed by dossier id;
        /// ChargerListeQuantiteEtalonParalleleFullCache loads them.
        /// </summary>
        private static ParalleleFullCacheDescription<EntityKey, Quantite, System.Guid> _paralleleFullCacheDescriptionQuantiteEtalon =
            new ParalleleFullCacheDescription<EntityKey, Quantite, System.Guid>(ObjectScope.Application,
                                                                                ChargerListeQuantiteEtalonParalleleFullCache);

        private ParalleleFullCache<EntityKey, Quantite, System.Guid> ParalleleFullCacheQuantiteEtalon
        {
            get
            {
                {
                    return InstanceFor(_paralleleFullCacheDescriptionQuantiteEtalon);
                }
            }
        }

        /// <summary>
        /// Returns the service result unchanged, failures included.
        /// </summary>
        private static BusinessResult<List<Quantite>> ChargerListeQuantiteEtalonParalleleFullCache(ParalleleCallBackEventArgs<System.Guid> e)
        {
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            return ServiceProviderHelper<IQuantiteService>.Instance.ChargerListeQuantiteEtalon(e.Parameter);
        }

        /// <summary>
        /// Starts a background load for the dossier; while the cache state reads InProgress,
        /// ChargerListeQuantiteEtalon asks the service directly.
        /// </summary>
        public void ChargerListeQuantiteEtalonAsync(System.Guid dossierId)
        {
            ParalleleFullCacheQuantiteEtalon.PreloadAsync(dossierId);
        }

        public BusinessResult<List<Quantite>> ChargerListeQuantiteEtalon(System.Guid dossierId)
        {
            var resultat = new BusinessResult<List<Quantite>>();
            // While the state is InProgress, the list is fetched straight from the service. On
            // success, each item is added to the cache and the state is set to Ready, so later
            // calls read from the cache. On failure the state stays InProgress and the next call
            // asks the service again.
            if (ParalleleFullCacheQuantiteEtalon.State == AsyncCacheState.InProgress)
            {
                resultat = ServiceProviderHelper<IQuantiteService>.Instance.ChargerListeQuantiteEtalon(dossierId);
                if (resultat.IsSuccess && resultat.Value != null)
                {
                    foreach (var quantiteEtalon in resultat.Value)
                    {
                        ParalleleFullCacheQuantiteEtalon.Add(quantiteEtalon);
                    }

                    ParalleleFullCacheQuantiteEtalon.State = AsyncCacheState.Ready;
                }
            }
            else
            {
                // In any other state, the dossier's values are read from the cache and copied into
                // a new List.
                resultat.Value = ParalleleFullCacheQuantiteEtalon.Values(dossierId).Value.ToList();
            }

            return resultat;
        }

        /// <summary>
        /// Uses the dossier and code of the given quantity, so quantite must not be null.
        /// </summary>
        public BusinessResult<Quantite> ChargerQuantiteEtalon(Quantite quantite)
        {
            return ChargerQuantiteEtalon(quantite.DossierId, quantite.Code);
        }

        /// <summary>
        /// Loads the étalon list for the dossier, then lets QuantiteRules.RechercherQuantiteEtalon
        /// pick the entry for the code. When loading fails or yields no list, the result carries
        /// only the merged messages.
        /// </summary>
        public BusinessResult<Quantite> ChargerQuantiteEtalon(System.Guid dossierId, string code)
        {
            var resultat = new BusinessResult<Quantite>();
            var businessResult = ChargerListeQuantiteEtalon(dossierId);
            resultat.Merge(businessResult);
            if (businessResult.IsSuccess && businessResult.Value != null)
            {
                resultat = QuantiteRules.RechercherQuantiteEtalon(code, businessResult.Value);
            }

            return resultat;
        }

        public void InvaliderCacheEtalon()
        {
            ParalleleFullCacheQuantiteEtalon.Clear();
        }
        #region Création de quantité si non existence

        /// <summary>
        /// Méthode ChargerCreerQuantiteParCode
        /// Permet d'obtenir une quantité gérée à partir de son code
        /// ou, si elle n'existe pas, soumet sa création
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="codeQuantite"></param>
        /// <returns>retourne la quantité recherchée, ou la quantité créée</returns>
        public Lanlavik.Data.BusinessResult<Quantite> ChargerCreerQuantiteParCode(System.Guid dossierId, System.Guid exerciceId, string codeQuantite)
        {
            // Looks the quantity up by code first. A service error here is returned as is, and a
            // quantity that is found is returned without creating anything.
            Lanlavik.Data.BusinessResult<Quantite> resultat = ChargerQuantiteParCode(dossierId, exerciceId, codeQuantite);

            // Only a successful lookup with no match leads to a creation request.
            if (resultat.IsSuccess && resultat.Value == null)
            {
                // Création depuis l'étalon
                var businessResult = ServiceProviderHelper<IQuantiteService>.Instance.CreerQuantiteDepuisEtalonParCode(dossierId, exerciceId, codeQuantite, null, null);
                resultat.Merge(businessResult);
                if (businessResult.IsSuccess)
                {
                    // A successful call with no result or an empty IdResultat is reported as
                    // QuantiteInexistante for the code and returned at once.
                    if (businessResult.Value == null || GuidHelper.IsNullOrEmpty(businessResult.Value.IdResultat))
                    {
                        // La quantité est inexistante
                        resultat.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, AnalytiqueErrorsCodes.QuantiteInexistante, codeQuantite);
                        return resultat;
                    }

                    // Ajout au cache
                    resultat.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierId, exerciceId, businessResult.Value, ProvenanceCreation.Quantite));
                    // The creation result is synchronised into this provider's caches, then the
                    // quantity is read back by its new id so the caller gets the cached entity. If
                    // it is still absent, QuantiteInexistante is added.
                    resultat = ChargerQuantiteParId(dossierId, exerciceId, businessResult.Value.IdResultat.Value);
                    if (resultat.IsSuccess && resultat.Value == null)
                    {
                        resultat.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, AnalytiqueErrorsCodes.QuantiteInexistante, codeQuantite);
                    }
                }
            }

            return resultat;
        }
        #endregion
    }
}
