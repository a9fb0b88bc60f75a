using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres.Sites;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider
{
    /// <summary>
    /// Data provider that caches the sites read from the sites service, keyed by site code.
    /// </summary>
    public class SiteDataProvider : BusinessDataProviderBase
    {
        #region Constantes privées

        private static BusinessDataProviderDescription<SiteDataProvider> _description = new BusinessDataProviderDescription<SiteDataProvider>(ObjectScope.Context);
        private static CacheDescription<String, SiteUI> _SiteCacheDescription = new CacheDescription<String, SiteUI>(ObjectScope.Context);
        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Description du DataProvider
        /// </summary>
        public static BusinessDataProviderDescription<SiteDataProvider> DataProviderDescription
        {
            get { return _description; }
        }

        #endregion

        #region Propriétés Privées

        private Cache<String, SiteUI> SiteCache
        {
            get { return InstanceFor(_SiteCacheDescription); }
        }

        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Méthode pour retourner la liste des Sites
        /// </summary>
        /// <returns>La liste des Sites.</returns>
        public BusinessResult<List<SiteUI>> ChargerListeSite()
        {
            var result = new BusinessResult<List<SiteUI>>();

            // After a failed load, the result carries the error and still holds a list built from
            // whatever the cache contains.
            if (SiteCache.State != CacheState.Loaded)
            {
                BusinessResult resultChargerSites = ChargerCacheSite();
                result.Merge(resultChargerSites);
            }

            // A new list is built on each call, so changing the returned list does not change the
            // cache.
            result.Value = SiteCache.Values.ToList();
            return result;
        }
        #endregion

        #region Méthodes Privées

        /// <summary>
        /// Charge en cache les Sites
        /// </summary>
        /// <returns></returns>
        private BusinessResult ChargerCacheSite()
        {
            var result = new BusinessResult();

            // A failure is reported as an error in retrieving the company from the internal
            // service.
            SimpleBusinessResultV2<List<SiteV1>> listeSites = ServiceProvider.Instance.GetService<ISitesServiceV1>().LireListeSites(ExternalServicesHelper.ExternalContextV1);
            result.Merge(BusinessResultHelper.CreateFrom(listeSites, BusinessErrorKindsCompta.Entreprise.ErreurRecuperationEntrepriseGI));
            if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeSites.Value))
            {
                // The cache is cleared, then sites are added under their code. Reloading after
                // InvaliderCache replaces the entries that were still there.
                SiteCache.Clear();
                foreach (var site in listeSites.Value)
                {
                    SiteCache.Add(site.Code, SiteUIRules.SiteV1VersSiteUI(site));
                }
                // The cache is marked valid only when the service returned sites, so an empty
                // answer is requested again on every read.
                SiteCache.State = CacheState.Loaded;
            }
            return result;
        }

        /// <summary>
        /// Méthode pour retourner le Site correspondant à l'identifiant passé en paramètre
        /// </summary>
        /// <param name="identifiant">identifiant du Site</param>
        /// <returns>Le Site correspondant à l'identifiant</returns>
        public BusinessResult<SiteUI> DonneSiteParId(string identifiant)
        {
            var result = new BusinessResult<SiteUI>();

            // A null or blank identifier skips loading and gives success with a null value.
            if (!String.IsNullOrWhiteSpace(identifiant))
            {
                if (SiteCache.State != CacheState.Loaded)
                {
                    BusinessResult resultChargerSites = ChargerCacheSite();
                    result.Merge(resultChargerSites);
                }
                SiteUI site;
                // If the load failed, no lookup is done even when older entries are still cached.
                if (result.IsSuccess && SiteCache.TryGetByTechnicalKey(identifiant, out site))
                {
                    result.Value = site;
                }
            }
            return result;
        }

        /// <summary>
        /// Invalide le cache des sites
        /// </summary>
        public void InvaliderCache()
        {
            // Only the state is reset here. The entries stay until the next load.
            SiteCache.State = CacheState.Empty;
        }
        #endregion
    }
}
