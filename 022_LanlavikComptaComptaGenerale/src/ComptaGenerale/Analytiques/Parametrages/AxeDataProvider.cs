/*
 * Keeps analytic axes in two application-scoped parallel query caches: ordinary axes keyed by
 * dossier and exercice, and reference ("etalon") axes keyed by dossier and domaine. The static
 * constructor builds both cache descriptions, each with a loader callback that calls IAxeService,
 * and attaches the equality callbacks that decide when a new query matches one already cached.
 * Instance properties resolve the live caches through InstanceFor, and the public loaders read
 * them, merge the results and sort the lists with AxeRules. Single-axe lookups go through the same
 * cached list. Invalidation either clears a whole cache or removes one query from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public class AxeDataProvider : BusinessDataProviderBase 
    {
        
        private static BusinessDataProviderDescription<AxeDataProvider> _description;
        private static ParalleleQueryCacheDescription<EntityKey, Axe, AxeQueryCache> _paralleleQueryCacheDescriptionAxe;
        private static ParalleleQueryCacheDescription<EntityKey, Axe, AxeEtalonQueryCache> _paralleleQueryCacheDescriptionAxeEtalon;

        #region Construction

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static AxeDataProvider()
         {
             {
                 _description = new BusinessDataProviderDescription<AxeDataProvider>();
             }
             {
                 // The cache calls ChargerListeAxeParalleleQueryCache with the query as
                 // e.Parameter when it needs to load data.
                 _paralleleQueryCacheDescriptionAxe = new ParalleleQueryCacheDescription<EntityKey, Axe, AxeQueryCache>(Lanlavik.ComponentModel.ObjectScope.Application, ChargerListeAxeParalleleQueryCache);
             }
             {
                 _paralleleQueryCacheDescriptionAxeEtalon = new ParalleleQueryCacheDescription<EntityKey, Axe, AxeEtalonQueryCache>(Lanlavik.ComponentModel.ObjectScope.Application, ChargerListeAxeEtalon);
             }

             // Without these handlers the caches could not tell that a new query matches one
             // already cached.
             _paralleleQueryCacheDescriptionAxe.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
             _paralleleQueryCacheDescriptionAxeEtalon.AreEqualsEvent += QueryCacheDescription_AreEqualsEventEtalon;
        }

        /// <summary>
        /// Constructeur d'instance
        ///<remarks>favoriser l'acces statique</remarks> 
        /// </summary>
        public AxeDataProvider()
        {
        }
        #endregion
            
        #region Propriétés

        public static BusinessDataProviderDescription<AxeDataProvider> Description
        {
            get { return _description; }
        }

        #endregion
        
        #region Méthodes Privées d'accès aux UC Paralleles Cache

        //Axe
        private ParalleleQueryCache<EntityKey, Axe, AxeQueryCache> _paralleleQueryCacheAxe
        {
            // The instance holds no cache state of its own. Every access resolves the cache from
            // the shared static description.
            get { return InstanceFor(_paralleleQueryCacheDescriptionAxe); }
        }
     
        private static BusinessResult<List<Axe>> ChargerListeAxeParalleleQueryCache(ParalleleCallBackEventArgs<AxeQueryCache> e)
        {
            // The service configuration is aligned with the main singleton's current one before
            // IAxeService is called.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            return ServiceProviderHelper<IAxeService>.Instance.ChargerListeAxe(e.Parameter.DomaineId, e.Parameter.DossierId, e.Parameter.ExerciceId);
        }

        #endregion

        #region Méthodes pour les queries de Cache

		//Axe
        private static AxeQueryCache CreerAxeQueryCache(int? domaineId, Guid dossierId, Guid exerciceId )
        {
            return new AxeQueryCache
            {
                DomaineId = domaineId,
                DossierId = dossierId,
                ExerciceId = exerciceId
                
             };
        }
        
        private static Boolean QueryCacheDescription_AreEqualsEvent(AxeQueryCache publicQuery, AxeQueryCache cachedQuery)
        {
            // DomaineId is not compared. With the same dossier and exercice, a query for domaine 1
            // and one for null match, so the first cached result serves both.
            return (GuidHelper.IsEqual(publicQuery.ExerciceId, cachedQuery.ExerciceId)
                        && GuidHelper.IsEqual(publicQuery.DossierId, cachedQuery.DossierId));
        }

        #endregion

        #region Méthodes
        public BusinessResult<IEnumerable<Axe>> ChargerListeAxe( int? domaineId, Guid dossierId, Guid exerciceId)
        {
            BusinessResult<IEnumerable<Axe>> returnValue = new BusinessResult<IEnumerable<Axe>>();
            AxeQueryCache axeQueryCache = CreerAxeQueryCache(domaineId, dossierId, exerciceId);
            // GetEntitiesByQuery answers from the cache or loads through
            // ChargerListeAxeParalleleQueryCache.
            BusinessResult<IEnumerable<Axe>> result = _paralleleQueryCacheAxe.GetEntitiesByQuery(axeQueryCache);

            returnValue.Merge(result);
            // On failure or a null value, Value stays at its default and the errors arrive through
            // Merge.
            if (returnValue.IsSuccess && result.Value != null)
            {
                returnValue.Value = AxeRules.TrierListeAxe(result.Value);
            }
            
            return returnValue;
        }

        public BusinessResult<IEnumerable<Axe>> ChargerListeAxe(int? domaineId, Guid dossierId, Guid exerciceId, List<string> listeAxeCode)
        {
            BusinessResult<IEnumerable<Axe>> returnValue = new BusinessResult<IEnumerable<Axe>>();
            // Builds on the cached, sorted list, then narrows it with AxeRules.Rechercher on
            // listeAxeCode.
            BusinessResult<IEnumerable<Axe>> result = ChargerListeAxe(domaineId, dossierId, exerciceId);

            returnValue.Merge(result);
            if (returnValue.IsSuccess && result.Value != null)
            {
                returnValue.Value = AxeRules.Rechercher(listeAxeCode, result.Value);
            }

            return returnValue;
        }

        public BusinessResult<Axe> ChargerAxe(Guid dossierId, Guid exerciceId, Guid axeId)
        {
            BusinessResult<Axe> returnValue = new BusinessResult<Axe>();
            // A null domaine is enough here because the equality check ignores DomaineId.
            BusinessResult<IEnumerable<Axe>> result2 = ChargerListeAxe(null, dossierId, exerciceId);
            returnValue.Merge(result2);
            if (result2.IsSuccess)
            {
                // The entity key combines axeId and exerciceId, so the same axeId under another
                // exercice is a different entry.
                EntityKey key = AxeRules.CreerEntityKey(axeId, exerciceId);
                BusinessResult<Axe> result = _paralleleQueryCacheAxe.GetEntity(key);

                returnValue.Merge(result);
                // returnValue carries both merges, so a failure of either the list load or
                // GetEntity leaves Value unset.
                if (returnValue.IsSuccess)
                {
                    returnValue.Value = result.Value;
                }
            }
                
            return returnValue;
        }

        public BusinessResult<Axe> ChargerAxe(Guid dossierId, Guid exerciceId, string axeCode)
        {
            BusinessResult<Axe> returnValue = new BusinessResult<Axe>();
            BusinessResult<IEnumerable<Axe>> lisTAxes = ChargerListeAxe(null, dossierId,exerciceId);
            returnValue.Merge(lisTAxes);
            if (lisTAxes.IsSuccess && lisTAxes.Value != null)
            {
                // Matching ignores case under the current culture. When no code matches, the
                // result is still a success, with a null Value.
                returnValue.Value = lisTAxes.Value.Where(a => string.Compare(a.Code, axeCode, StringComparison.CurrentCultureIgnoreCase) == 0).FirstOrDefault();
            }
            

            return returnValue;
        }
        #endregion

        #region Invalidations de Cache

        public void InvaliderCache()
        {
            // Drops every cached query for all dossiers and exercices.
            _paralleleQueryCacheAxe.Clear();
        }

        public void InvaliderCache(Guid dossierId, Guid exerciceId)
        {
            // Passing null for the domaine still removes the matching entry, because DomaineId
            // plays no part in the comparison.
            AxeQueryCache axeQueryCache = CreerAxeQueryCache(null, dossierId, exerciceId);
            _paralleleQueryCacheAxe.RemoveQuery(axeQueryCache);
        }

        #endregion

        #region Méthodes Privées d'accès aux UC Paralleles Cache

        private ParalleleQueryCache<EntityKey, Axe, AxeEtalonQueryCache> _paralleleQueryCacheAxeEtalon
        {
            get { return InstanceFor(_paralleleQueryCacheDescriptionAxeEtalon); }
        }

        /// <summary>
        /// Loader for the etalon cache, called with the AxeEtalonQueryCache as e.Parameter.
        /// </summary>
        private static BusinessResult<List<Axe>> ChargerListeAxeEtalon(ParalleleCallBackEventArgs<AxeEtalonQueryCache> e)
        {
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            // The service takes the dossier first and the domaine second, the reverse of the
            // query's field order.
            return ServiceProviderHelper<IAxeService>.Instance.ChargerListeAxeEtalon(e.Parameter.DossierId, e.Parameter.DomaineId);
        }

        #endregion

        #region Méthodes pour les queries de Cache

        /// <summary>
        /// Création d'une query de cache à partir de valeurs de paramètres 
        /// </summary>
        /// <returns>query de cache</returns>
        private static AxeEtalonQueryCache CreerAxeEtalonQueryCache(Guid dossierId, int domaineId)
        {
            // Here DomaineId is a required int, unlike the nullable one in AxeQueryCache.
            return new AxeEtalonQueryCache
            {
                DossierId = dossierId,
                DomaineId = domaineId,
            };
        }

        /// <summary>
        /// Comparaison de deux query de cache pour déterminer si elles sont équivalentes
        /// </summary>
        /// <returns>True si l'information recherchée est la même dans les deux caches pour éviter les fausses requêtes en serveur</returns>
        private static Boolean QueryCacheDescription_AreEqualsEventEtalon(AxeEtalonQueryCache publicQuery, AxeEtalonQueryCache cachedQuery)
        {
            // Unlike the ordinary axe comparison, the domaine counts here. Domaine 1 and domaine 2
            // for the same dossier are cached as separate queries.
            return(
                publicQuery.DomaineId.Equals(cachedQuery.DomaineId)
                && GuidHelper.IsEqual(publicQuery.DossierId, cachedQuery.DossierId));
        }

        #endregion

        #region Méthodes

        public BusinessResult<IEnumerable<Axe>> ChargerListeAxeEtalon(Guid dossierId, int domaineId)
        {
            BusinessResult<IEnumerable<Axe>> returnValue = new BusinessResult<IEnumerable<Axe>>();
            AxeEtalonQueryCache axeQueryCache = CreerAxeEtalonQueryCache(dossierId, domaineId);
            // A cache miss loads through ChargerListeAxeEtalon with this dossier and domaine.
            BusinessResult<IEnumerable<Axe>> result = _paralleleQueryCacheAxeEtalon.GetEntitiesByQuery(axeQueryCache);

            returnValue.Merge(result);
            // Sorted with the same AxeRules.TrierListeAxe as the ordinary axes.
            if (returnValue.IsSuccess && result.Value != null)
            {
                returnValue.Value = AxeRules.TrierListeAxe(result.Value);
            }

            return returnValue;
        }

        #endregion

        #region Invalidations de Cache

        public void InvaliderCacheEtalon()
        {
            // Empties the etalon cache for every dossier and domaine.
            _paralleleQueryCacheAxeEtalon.Clear();
        }

        public void InvaliderCacheAxeEtalon(Guid dossierId, int domaineId)
        {
            AxeEtalonQueryCache axeEtalonQueryCache = CreerAxeEtalonQueryCache(dossierId, domaineId);
            // Only the entry whose dossier and domaine both match is removed.
            _paralleleQueryCacheAxeEtalon.RemoveQuery(axeEtalonQueryCache);
        }

        #endregion
    }


    /// <summary>
    /// Query criteria for the ordinary axe cache. DomaineId travels to the service but takes no
    /// part in cache matching.
    /// </summary>
    public class AxeQueryCache
    {
        public Guid ExerciceId { get; set; }
        public Guid DossierId { get; set; }
        public int? DomaineId { get; set; }
    }



    /// <summary>
    /// Query criteria for the etalon cache. Both fields take part in matching.
    /// </summary>
    public class AxeEtalonQueryCache
    {
        public int DomaineId { get; set; }
        public Guid DossierId { get; set; }
    }
}
