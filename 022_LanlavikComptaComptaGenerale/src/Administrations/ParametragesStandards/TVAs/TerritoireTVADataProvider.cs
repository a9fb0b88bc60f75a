/*
 * Caches the TVA territories keyed by code, loaded once from IParametrageStdTVAService. The list
 * and the lookup by code both load through ChargementDansCacheTerritoireTVA, and only while the
 * cache state is Empty. That method adds each territory under its Code and marks the cache Loaded
 * only on success. Errors travel back in the returned BusinessResult.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    public class TerritoireTVADataProvider
        : FullCachedBusinessDataProviderBase<TerritoireTVADataProvider, string, TerritoireTVA>
    {
        public static BusinessDataProviderDescription<TerritoireTVADataProvider> DataProviderDescription
        {
            get { return _description; }
        }

        #region FullCachedBusinessDataProviderBase

        /// <summary>
        /// Same static description that TerritoireTVACache resolves, shared with the base class.
        /// </summary>
        protected override CacheDescription<string, TerritoireTVA> GetCacheDescription()
        {
            return _territoireTVACacheDescription;
        }

        #endregion

        #region Caches

        private Cache<string, TerritoireTVA> TerritoireTVACache
        {
            get { return InstanceFor(_territoireTVACacheDescription); }
        }

        #endregion

        #region Descriptions

        private static readonly BusinessDataProviderDescription<TerritoireTVADataProvider> _description =
            new BusinessDataProviderDescription<TerritoireTVADataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<string, TerritoireTVA> _territoireTVACacheDescription =
            new CacheDescription<string, TerritoireTVA>(ObjectScope.Application);

        #endregion

        #region Methodes de lecture

        /// <summary>
        /// Permet de récupérer tous les territoires de TVA
        /// </summary>
        /// <returns></returns>
        public BusinessResult<List<TerritoireTVA>> ChargerListeTerritoireTVA()
        {
            BusinessResult<List<TerritoireTVA>> result = new BusinessResult<List<TerritoireTVA>>();

            // Only Empty triggers a load, the same test that DonneTerritoireTVAParCode uses.
            if (TerritoireTVACache.State == CacheState.Empty)
            {
                BusinessResult chargementCache = ChargementDansCacheTerritoireTVA();
                result.Merge(chargementCache);
            }

            // Read even after a failed load, so the error comes back with whatever the cache
            // holds.
            result.Value = TerritoireTVACache.Values.ToList();

            return result;
        }

        /// <summary>
        /// Permet de charger le cache des territoires de TVA
        /// </summary>
        /// <returns></returns>
        private BusinessResult ChargementDansCacheTerritoireTVA()
        {
            // A fresh result, so a successful load carries none of the service's messages.
            BusinessResult result = new BusinessResult();
            BusinessResult<List<TerritoireTVA>> listTerritoireTVA =
                ServiceProviderHelper<IParametrageStdTVAService>.Instance.ChargerListeTerritoireTVA();

            if (listTerritoireTVA.IsSuccess && listTerritoireTVA.Value != null)
            {
                foreach (TerritoireTVA territoireTVA in listTerritoireTVA.Value)
                {
                    // Keyed by Code; Cache.Add decides what happens with repeated codes.
                    TerritoireTVACache.Add(territoireTVA.Code, territoireTVA);
                }

                TerritoireTVACache.State = CacheState.Loaded;
            }
            else
            {
                // A failure, or a successful call with a null list, is merged here. The state
                // stays Empty, so the next call retries.
                result.Merge(listTerritoireTVA);
            }

            return result;
        }

        /// <summary>
        /// Permet de retrouver un territoire de TVA par son code
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public BusinessResult<TerritoireTVA> DonneTerritoireTVAParCode(string code)
        {
            BusinessResult<TerritoireTVA> result = new BusinessResult<TerritoireTVA>();

            // A null or empty code gives a successful result with no value.
            if (string.IsNullOrEmpty(code) == false)
            {
                TerritoireTVA territoireTVA;

                if (TerritoireTVACache.State == CacheState.Empty)
                {
                    BusinessResult chargementCache = ChargementDansCacheTerritoireTVA();
                    // A failed load is returned at once, before any lookup.
                    if (!chargementCache.IsSuccess)
                    {
                        result.Merge(chargementCache);
                        return result;
                    }
                }

                // An unknown code leaves Value unset and reports no error.
                if (TerritoireTVACache.TryGetByTechnicalKey(code, out territoireTVA))
                {
                    result.Value = territoireTVA;
                }
            }

            return result;
        }

        #endregion
    }
}
