/*
 * Caches harmonisation scenarios on the client in two local caches, one for all scenarios and one
 * for playable scenarios. The list loaders fill a cache from IScenarioHarmonisationService on
 * their first call and mark it Loaded; after that they serve cached values sorted by Code and
 * ignore their arguments until InvaliderCaches empties the caches. The single-key loaders and the
 * previous/next navigation fill the cache on demand, reading DomaineId, DossierId and PerimetreId
 * from the key. Save and delete update only the general cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Fournisseur de données des scénarios d'harmonisations.
    /// </summary>
    public class ScenarioHarmonisationDataProvider : BusinessDataProviderBase
    {
        #region Description

        /// <summary>
        /// The description uses local scope and is shared by every instance of this provider.
        /// </summary>
        private static BusinessDataProviderDescription<ScenarioHarmonisationDataProvider> _description =
            new BusinessDataProviderDescription<ScenarioHarmonisationDataProvider>(ObjectScope.Local);

        /// <summary>
        /// Description du fournisseur de données.
        /// </summary>
        public static BusinessDataProviderDescription<ScenarioHarmonisationDataProvider> Description
        {
            get { return _description; }
        }

        #endregion

        #region Caches

        /// <summary>
        /// Only a description is stored here. InstanceFor resolves the actual cache for this
        /// provider each time the property is read.
        /// </summary>
        private static CacheDescription<EntityKey, ScenarioHarmonisation> _scenarioHarmonisationCacheDescription =
            new CacheDescription<EntityKey, ScenarioHarmonisation>(ObjectScope.Local);

        private Cache<EntityKey, ScenarioHarmonisation> ScenarioHarmonisationCache
        {
            get { return InstanceFor(_scenarioHarmonisationCacheDescription); }
        }

        private static CacheDescription<EntityKey, ScenarioHarmonisation> _scenarioHarmonisationJouableCacheDescription =
            new CacheDescription<EntityKey, ScenarioHarmonisation>(ObjectScope.Local);

        private Cache<EntityKey, ScenarioHarmonisation> ScenarioHarmonisationJouableCache
        {
            get { return InstanceFor(_scenarioHarmonisationJouableCacheDescription); }
        }

        /// <summary>
        /// Invalide les caches.
        /// </summary>
        public void InvaliderCaches()
        {
            // Setting both caches to Empty makes the next list load, single load or navigation
            // call go back to the service.
            ScenarioHarmonisationCache.State = CacheState.Empty;
            ScenarioHarmonisationJouableCache.State = CacheState.Empty;
        }

        #endregion

        #region ScenarioHarmonisation
        /// <summary>
        /// Chargement de la liste des scénarios des harmonisations
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="perimetreId"></param>
        /// <returns></returns>
        public BusinessResult<List<ScenarioHarmonisation>> ChargerListeScenarioHarmonisation(int domaineId, Guid dossierId, Guid perimetreId)
        {
            BusinessResult<List<ScenarioHarmonisation>> result = new BusinessResult<List<ScenarioHarmonisation>>();
            // Once Loaded, the cached values are returned sorted by Code, whatever domain, dossier
            // or perimeter is passed.
            if (ScenarioHarmonisationCache.State == CacheState.Loaded)
            {
                result.Value = ScenarioHarmonisationCache.Values.OrderBy(s => s.Code).ToList();
            }
            else
            {
                // On failure the service result is returned as it is, and the cache is not marked
                // Loaded, so the next call retries the service.
                result = ServiceProviderHelper<IScenarioHarmonisationService>.Instance.ChargerListeScenarioHarmonisation(domaineId, dossierId, perimetreId);
                if (result.IsSuccess)
                {
                    ScenarioHarmonisationCache.Add(result.Value);
                    ScenarioHarmonisationCache.State = CacheState.Loaded;
                }
            }

            return result;
        }

        /// <summary>
        /// Chargement d'un scénario des harmonisations
        /// </summary>
        /// <param name="key"></param>
        /// <returns>Liste des scénarios des harmonisations</returns>
        public BusinessResult<ScenarioHarmonisation> ChargerScenarioHarmonisation(EntityKey key)
        {
            BusinessResult<ScenarioHarmonisation> result = new BusinessResult<ScenarioHarmonisation>();
            // The list is loaded only when the cache is Empty, using the three ids read from the
            // key. Errors from that load are merged into this result.
            if (ScenarioHarmonisationCache.State == CacheState.Empty)
            {
                result.Merge(ChargerListeScenarioHarmonisation((int)key["DomaineId"], (Guid)key["DossierId"], (Guid)key["PerimetreId"]));
            }

            ScenarioHarmonisation monScenarioHarmonisation;
            // If the key is not in the cache, Value is left unset and only the merged messages are
            // returned.
            if (ScenarioHarmonisationCache.TryGetByTechnicalKey(key, out monScenarioHarmonisation))
            {
                result.Value = monScenarioHarmonisation;
            }
            return result;
        }

        /// <summary>
        /// Removing before adding keeps a single entry for the key when a scenario is saved again.
        /// The cache State is left unchanged.
        /// </summary>
        public void SauvegarderScenarioHarmonisation(EntityKey key, ScenarioHarmonisation entity)
        {
            ScenarioHarmonisationCache.RemoveByTechnicalKey(key);
            ScenarioHarmonisationCache.Add(key, entity);
        }

        public void SupprimerScenarioHarmonisation(EntityKey key)
        {
            ScenarioHarmonisationCache.RemoveByTechnicalKey(key);
        }

        /// <summary>
        /// Returns the key of the scenario just before the given one, in Code order.
        /// </summary>
        public BusinessResult<EntityKey> ChargerCleScenarioHarmonisationPrecedent(EntityKey key)
        {
            return ChargerScenarioHarmonisationParCle(key, false);
        }

        /// <summary>
        /// Returns the key of the scenario just after the given one, in Code order.
        /// </summary>
        public BusinessResult<EntityKey> ChargerCleScenarioHarmonisationSuivant(EntityKey key)
        {
            return ChargerScenarioHarmonisationParCle(key, true);
        }

        /// <summary>
        /// Walks the cached scenarios in Code order. In "next" mode it flags the matching key and
        /// takes the following item. In "previous" mode it remembers the last item seen and stops
        /// at the match. With codes A, B and C, next of B is C and previous of B is A. Next of C
        /// and previous of A yield no Value.
        /// </summary>
        private BusinessResult<EntityKey> ChargerScenarioHarmonisationParCle(EntityKey key, bool estScenarioSuivant)
        {
            BusinessResult<EntityKey> result = new BusinessResult<EntityKey>();
            ScenarioHarmonisation scenarioResultat;
            bool estTrouve;

            #region charger la liste cache si nécessaire

            if (ScenarioHarmonisationCache.State == CacheState.Empty)
            {
                BusinessResult<List<ScenarioHarmonisation>> resultatLocal = ChargerListeScenarioHarmonisation((int)key["DomaineId"], (Guid)key["DossierId"], (Guid)key["PerimetreId"]);
                result.Merge(resultatLocal);
            }

            #endregion

            #region chercher dans le cache avec la logique associée

            scenarioResultat = null;
            estTrouve = false;

            // Rem : Il n'y a pas de facteur de tri défini par ce contrôle, on applique un tri sur le code (l'ordre est alphabétique)
            foreach (ScenarioHarmonisation sc in ScenarioHarmonisationCache.Values.OrderBy(s => s.Code))
            {
                // In "next" mode, the loop ends without a result when the matching key is the last
                // one or is absent.
                if (estScenarioSuivant)
                {
                    // Mode suivant
                    if (estTrouve)
                    {
                        // l'itération courante est celle qui correspond au suivant du scénario courant
                        scenarioResultat = sc;
                        break;
                    }
                    else
                    {
                        estTrouve = ScenarioHarmonisationRules.IsKeyEqual(sc, key);
                    }
                }
                else
                {
                    // Mode précédent
                    if (ScenarioHarmonisationRules.IsKeyEqual(sc, key))
                    {
                        // l'itération courante est celle qui correspond au scénario courant, on prend le résultat de l'itération précédente (s'il existe)
                        estTrouve = true;
                        break;
                    }
                    else
                    {
                        scenarioResultat = sc;
                    }
                }
            }

            // Both conditions are needed. In "previous" mode, a key missing from the cache leaves
            // scenarioResultat on the last item but estTrouve false, so no Value is set.
            if (estTrouve && scenarioResultat != null)
            {
                result.Value = EntityKey.Create(scenarioResultat);
            }

            #endregion

            return result;
        }

        /// <summary>
        /// Chargement de la liste des scénarios des harmonisations jouables sur un scénario
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="perimetreId"></param>
        public BusinessResult<List<ScenarioHarmonisation>> ChargerListeScenarioHarmonisationJouable(int domaineId, Guid dossierId, Guid perimetreId)
        {
            // Follows the same Loaded-or-service pattern as the general list, but with the
            // playable cache and service method.
            BusinessResult<List<ScenarioHarmonisation>> result = new BusinessResult<List<ScenarioHarmonisation>>();
            if (ScenarioHarmonisationJouableCache.State == CacheState.Loaded)
            {
                result.Value = ScenarioHarmonisationJouableCache.Values.OrderBy(s => s.Code).ToList();
            }
            else
            {
                result = ServiceProviderHelper<IScenarioHarmonisationService>.Instance.ChargerListeScenarioHarmonisationJouable(domaineId, dossierId, perimetreId);
                if (result.IsSuccess)
                {
                    ScenarioHarmonisationJouableCache.Add(result.Value);
                    ScenarioHarmonisationJouableCache.State = CacheState.Loaded;
                }
            }
            return result;
        }

        /// <summary>
        /// Chargement d'un scénario des harmonisations jouable sur un scénario
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public BusinessResult<ScenarioHarmonisation> ChargerScenarioHarmonisationJouable(EntityKey key)
        {
            BusinessResult<ScenarioHarmonisation> result = new BusinessResult<ScenarioHarmonisation>();
            // Fills the playable cache only when it is Empty, then looks up the key. A missing key
            // leaves Value unset.
            if (ScenarioHarmonisationJouableCache.State == CacheState.Empty)
            {
                result.Merge(ChargerListeScenarioHarmonisationJouable((int)key["DomaineId"], (Guid)key["DossierId"], (Guid)key["PerimetreId"]));
            }

            ScenarioHarmonisation monScenarioHarmonisation;
            if (ScenarioHarmonisationJouableCache.TryGetByTechnicalKey(key, out monScenarioHarmonisation))
            {
                result.Value = monScenarioHarmonisation;
            }
            return result;
        }
        #endregion
    }
}
