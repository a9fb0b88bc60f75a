/*
 * Keeps an application-scoped cache of IntervalleCompte entries, keyed by their Int16 code, and
 * fills it in two ways. ChargerListeIntervalleAsync starts a background preload of the codes not
 * yet held, which runs ChargerIntervalleParalleleFullCache as the load callback.
 * CodeVersIntervalle and ListeCodeVersIntervalle answer from the cache and fetch missing codes
 * from IIntervalleService synchronously, adding what they get to the cache. Every entry has the
 * requested dossier id set on it before it is cached, on all of these paths. InvaliderElements
 * empties the cache, so later lookups go back to the service.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    /// <summary>
    /// Provider des intervalles
    /// </summary>
    public class IntervallesDataProvider : BusinessDataProviderBase
    {
        #region Fields

        private static readonly BusinessDataProviderDescription<IntervallesDataProvider> _description = new BusinessDataProviderDescription<IntervallesDataProvider>(ObjectScope.Application);
        /// <summary>
        /// The cache is keyed by the Int16 code passed as technical key. It is filled by
        /// ChargerIntervalleParalleleFullCache, which receives the IntervalleCacheParam given to
        /// PreloadAsync.
        /// </summary>
        private static readonly ParalleleFullCacheDescription<Int16, IntervalleCompte, IntervalleCacheParam> _intervallesCacheDescription = new ParalleleFullCacheDescription<Int16, IntervalleCompte, IntervalleCacheParam>(
            ObjectScope.Application,
            e => ChargerIntervalleParalleleFullCache(e));

        #endregion

        #region Properties

        /// <summary>
        /// Description du rechercheur des intervalles
        /// </summary>
        public static BusinessDataProviderDescription<IntervallesDataProvider> Description
        {
            get
            {
                return _description;
            }
        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// Cache des intervalles
        /// </summary>
        private ParalleleFullCache<Int16, IntervalleCompte, IntervalleCacheParam> IntervallesCache
        {
            get
            {
                // All members reach the cache through this property, which resolves it from the
                // static description.
                return base.InstanceFor(_intervallesCacheDescription);
            }
        }

        /// <summary>
        /// Chargement de la liste des intervalles dans le cache
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private static BusinessResult<List<IntervalleCompte>> ChargerIntervalleParalleleFullCache(ParalleleCallBackEventArgs<IntervalleCacheParam> e)
        {
            // Runs as the cache's load callback, so the service provider's configuration is
            // aligned with that of the main singleton before the service is called.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            // Loads all requested codes in one service call. Preloads built by
            // CreerIntervalleCacheParam pass a null DomaineId here.
            BusinessResult<List<IntervalleCompte>> serviceResult = ServiceProviderHelper<IIntervalleService>.Instance.ChargerListeIntervalleCompteParListeCode(e.Parameter.DomaineId, e.Parameter.DossierId, e.Parameter.ListeIntervalle);
            if (serviceResult.IsSuccess && serviceResult.Value != null)
            {
                foreach (IntervalleCompte inter in serviceResult.Value)
                {
                    // Each loaded entry carries the requested dossier id, like the entries added
                    // by the synchronous lookups.
                    inter.DossierId = e.Parameter.DossierId;
                }
            }
            // A failed or empty result is handed back to the cache unchanged.
            return serviceResult;
        }

        #endregion

        /// <summary>
        /// Chargement de la liste des intervalles
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeIntervalle"></param>
        public void ChargerListeIntervalleAsync(Guid dossierId, List<short> listeIntervalle)
        {
            // Codes are filtered against the cache only when it is Ready. Before the first load,
            // or while a load is running, the whole list goes to the preload.
            if (this.IntervallesCache.State == AsyncCacheState.Ready
                && listeIntervalle != null
                    && listeIntervalle.Count > 0)
            {
                //Retrait dans la liste d'interval à charger des éléments déja chargés
                for (int i = listeIntervalle.Count - 1; i >= 0; i--)
                {
                    // Walking backwards keeps RemoveAt from shifting the indices still to visit.
                    // The caller's list is changed in place: with [1, 2, 3] and only 2 cached, it
                    // becomes [1, 3].
                    if (this.IntervallesCache.ContainsByTechnicalKey(listeIntervalle[i]).Value)
                    {
                        listeIntervalle.RemoveAt(i);
                    }
                }

                if (listeIntervalle.Count > 0)
                {
                    // The cache is marked InProgress only when some codes remain to load, so a
                    // fully cached request leaves it Ready.
                    this.IntervallesCache.State = AsyncCacheState.InProgress;
                }
            }

            // If every code was already cached, the emptied list skips the preload. A null or
            // empty list from the caller also does nothing.
            if (!EnumerableHelper.IsNullOrEmpty(listeIntervalle))
            {
                IntervalleCacheParam parametres = CreerIntervalleCacheParam(dossierId, listeIntervalle);

                // Throws ArgumentNullException when dossierId is Guid.Empty, before any preload
                // starts.
                CheckIntervalleCacheParam(parametres);

                // Returns at once. The loaded intervals enter the cache later, through the
                // callback.
                this.IntervallesCache.PreloadAsync(parametres);
            }
        }

        /// <summary>
        /// Convertir un code en intervalle
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public BusinessResult<IntervalleCompte> CodeVersIntervalle(Guid dossierId, Int16 code)
        {
            BusinessResult<IntervalleCompte> result = new BusinessResult<IntervalleCompte>();

            // The cache is searched by code alone. dossierId is used only when the service has to
            // be called.
            if (this.IntervallesCache.ContainsByTechnicalKey(code).Value)
            {
                result = this.IntervallesCache.GetByTechnicalKey(code);
            }
            else
            {
                BusinessResult<IntervalleCompte> serviceResult = ServiceProviderHelper<IIntervalleService>.Instance.ChargerIntervalleCompteParCode(dossierId, code);
                // Errors from the service are merged even when no interval comes back, in which
                // case Value stays null.
                result.Merge(serviceResult);

                if (serviceResult.IsSuccess && serviceResult.Value != null)
                {
                    serviceResult.Value.DossierId = dossierId;
                    // The interval is added after its dossier is set, so the next call for this
                    // code is answered from the cache.
                    this.IntervallesCache.Add(serviceResult.Value);
                    result.Value = serviceResult.Value;
                }
            }

            return result;

        }

        /// <summary>
        /// Convertir une liste de code en une liste d'intervalle
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="listeCode"></param>
        /// <returns></returns>
        public BusinessResult<List<IntervalleCompte>> ListeCodeVersIntervalle(int? domaineId, Guid dossierId, List<short> listeCode)
        {
            BusinessResult<List<IntervalleCompte>> result = new BusinessResult<List<IntervalleCompte>>();
            result.Value = new List<IntervalleCompte>();

            List<short> listeCodeNonCaches = new List<short>();

            // listeCode must not be null. Cached codes are added first, in input order, and all
            // missing codes are then fetched in one call and appended. For [5, 7, 9] with only 7
            // cached, the result holds 7 and then the service's entries for 5 and 9.
            foreach (short code in listeCode)
            {
                if (!this.IntervallesCache.ContainsByTechnicalKey(code).Value)
                {
                    listeCodeNonCaches.Add(code);
                }
                else
                {
                    BusinessResult<IntervalleCompte> cachedResult = this.IntervallesCache.GetByTechnicalKey(code);
                    result.Merge(cachedResult);

                    if (cachedResult.IsSuccess && cachedResult.Value != null)
                    {
                        result.Value.Add(cachedResult.Value);
                    }
                }
            }

            if (listeCodeNonCaches.Count != 0)
            {
                BusinessResult<List<IntervalleCompte>> serviceResult = ServiceProviderHelper<IIntervalleService>.Instance.ChargerListeIntervalleCompteParListeCode(domaineId, dossierId, listeCodeNonCaches);
                result.Merge(serviceResult);
                {
                    // This tests the merged result, so a failure from a cached lookup also stops
                    // the fetched intervals from being cached or returned.
                    if (result.IsSuccess && serviceResult.Value != null)
                    {
                        foreach (IntervalleCompte inter in serviceResult.Value)
                        {
                            inter.DossierId = dossierId;
                            this.IntervallesCache.Add(inter);
                        }

                        result.Value.AddRange(serviceResult.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Vider le cache des intervalles
        /// </summary>
        public void InvaliderElements()
        {
            // Every code is dropped, so later lookups call the service again.
            this.IntervallesCache.Clear();
        }
        /// <summary>
        /// Création d'un objet IntervalleCacheParam pour charger le cache
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="listeIntervalle"></param>
        /// <returns></returns>
        private static IntervalleCacheParam CreerIntervalleCacheParam(Guid dossierId, List<short> listeIntervalle)
        {
            // DomaineId is left null, so preloads built here pass no domain to the service.
            return new IntervalleCacheParam
            {
                DomaineId = default(int?),
                DossierId = dossierId,
                ListeIntervalle = listeIntervalle
            };
        }

        /// <summary>
        /// Vérification des paramètres avant le chargement du cache
        /// </summary>
        /// <param name="parametres"></param>
        private static void CheckIntervalleCacheParam(IntervalleCacheParam parametres)
        {
            // Each failed check throws ArgumentNullException, with parametres as the parameter
            // name and a message naming the missing member.
            if (parametres == null)
            {
                throw new ArgumentNullException(nameof(parametres), typeof(IntervalleCacheParam).Name + " : " + typeof(IntervalleCacheParam).Name);
            }
            if (GuidHelper.IsNullOrEmpty(parametres.DossierId))
            {
                throw new ArgumentNullException(nameof(parametres), typeof(IntervalleCacheParam).Name + " : " + typeof(IntervalleCacheParam).Name + ".DossierId");
            }
            if (parametres.ListeIntervalle == null || parametres.ListeIntervalle.Count == 0)
            {
                throw new ArgumentNullException(nameof(parametres), typeof(IntervalleCacheParam).Name + " : " + typeof(IntervalleCacheParam).Name + ".ListeIntervalles");
            }
        }
    }

    /// <summary>
    /// Classe des objets du cache des intervalles
    /// </summary>
    public class IntervalleCacheParam
    {
        #region Properties
        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        public int? DomaineId { get; set; }
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }
        /// <summary>
        /// Liste des intervalles chargées dans le cache
        /// </summary>
        public List<Int16> ListeIntervalle { get; set; }
        #endregion
    }
}
