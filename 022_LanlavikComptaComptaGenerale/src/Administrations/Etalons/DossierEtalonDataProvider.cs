/*
 * Loads DossierEtalon records from IDossierEtalonService into an application-scoped cache keyed by
 * Guid, and serves later requests from that cache. Both single-dossier lookups first trigger the
 * full list load when the cache is still Empty, then search the cache by technical key or by code.
 * The cache is marked Loaded after any successful service call, even one that returned no list, so
 * the service is not called again until InvaliderCache clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Data provider des dossiers étalons
    /// </summary>
    public class DossierEtalonDataProvider : BusinessDataProviderBase
    {
        #region Descriptif du data provider

        /// <summary>
        /// Descriptif du data provider
        /// </summary>
        private static BusinessDataProviderDescription<DossierEtalonDataProvider> _description = new BusinessDataProviderDescription<DossierEtalonDataProvider>(ObjectScope.Application);

        /// <summary>
        /// Descriptif du data provider
        /// </summary>
        public static BusinessDataProviderDescription<DossierEtalonDataProvider> Description
        {
            get { return _description; }
        }

        #endregion
        private static CacheDescription<Guid, DossierEtalon> DossierEtalonCacheDescription = new CacheDescription<Guid, DossierEtalon>(ObjectScope.Application);

        private Cache<Guid, DossierEtalon> DossierEtalonCache
        {
            get { return InstanceFor(DossierEtalonCacheDescription); }
        }

        public BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalon()
        {
            var br = new BusinessResult<List<DossierEtalon>>();

            if (this.DossierEtalonCache.State == CacheState.Loaded)
            {
                br.Value = this.DossierEtalonCache.Values.ToList();
            }
            else
            {
                // On a cache miss, the service's result object itself becomes the return value, so
                // its errors and warnings reach the caller unchanged.
                br = ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeDossierEtalon();
                if (br.IsSuccess)
                {
                    if (br.Value != null)
                    {
                        this.DossierEtalonCache.Add(br.Value);
                    }
                    else
                    {
                        // A successful call with a null list still yields an empty list, and the
                        // cache is marked Loaded below, so the service is not asked again.
                        br.Value = new List<DossierEtalon>();
                    }
                    this.DossierEtalonCache.State = CacheState.Loaded; 
                }
            }

            return br;
        }

        public BusinessResult<DossierEtalon> ChargerDossierEtalon(Guid dossierEtalonId)
        {
            var br = new BusinessResult<DossierEtalon>();

            if (this.DossierEtalonCache.State == CacheState.Empty)
            {
                // Merging keeps any load errors on this result. The lookup below still runs, and
                // if the load failed it finds nothing and leaves Value unset.
                br.Merge(this.ChargerListeDossierEtalon());
            }

            DossierEtalon dossierEtalon;
            if (this.DossierEtalonCache.TryGetByTechnicalKey(dossierEtalonId, out dossierEtalon))
            {
                br.Value = dossierEtalon;
            }

            return br;
        }

        public BusinessResult<DossierEtalon> ChargerDossierEtalon(string dossierEtalon)
        {
            var br = new BusinessResult<DossierEtalon>();

            if (this.DossierEtalonCache.State == CacheState.Empty)
            {
                br.Merge(this.ChargerListeDossierEtalon());
            }

            foreach (var dossier in DossierEtalonCache.Values)
            {
                // The first match in cache enumeration order wins, and Value stays unset when no
                // code matches.
                if (dossier.Code.Equals(dossierEtalon))
                {
                    br.Value = dossier;
                    break;
                }
            }

            return br;
        }

        public virtual void InvaliderCache()
        {
            CacheHelper.ClearAllCache(DossierEtalonCacheDescription);
        }
    }
}
