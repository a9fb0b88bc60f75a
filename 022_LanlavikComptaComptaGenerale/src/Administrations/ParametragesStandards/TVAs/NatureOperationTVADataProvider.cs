/*
 * Caches the TVA operation natures keyed by their code, loaded once from
 * IParametrageStdTVAService. The list method and the lookup by code both fill the cache through
 * ChargementDansCacheNatureOperationTVA. That method adds each item under its Code and sets the
 * state to Loaded only on success. Service errors are merged into the returned BusinessResult and
 * are not thrown.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    public class NatureOperationTVADataProvider
        : FullCachedBusinessDataProviderBase<NatureOperationTVADataProvider, string, NatureOperationTVA>
    {
        public static BusinessDataProviderDescription<NatureOperationTVADataProvider> DataProviderDescription
        {
            get { return _description; }
        }

        #region FullCachedBusinessDataProviderBase

        /// <summary>
        /// Same static description that NatureOperationTVACache resolves, so the base class and
        /// this provider use one cache.
        /// </summary>
        protected override CacheDescription<string, NatureOperationTVA> GetCacheDescription()
        {
            return _NatureOperationTVACacheDescription;
        }

        #endregion

        #region Caches

        private Cache<string, NatureOperationTVA> NatureOperationTVACache
        {
            get { return InstanceFor(_NatureOperationTVACacheDescription); }
        }

        #endregion

        #region Descriptions

        private static readonly BusinessDataProviderDescription<NatureOperationTVADataProvider> _description =
            new BusinessDataProviderDescription<NatureOperationTVADataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<string, NatureOperationTVA> _NatureOperationTVACacheDescription =
            new CacheDescription<string, NatureOperationTVA>(ObjectScope.Application);

        #endregion

        #region Methodes de lecture

        /// <summary>
        /// Permet de récupérer tous les natures d'opération de TVA
        /// </summary>
        /// <returns></returns>
        public BusinessResult<List<NatureOperationTVA>> ChargerListeNatureOperationTVA()
        {
            BusinessResult<List<NatureOperationTVA>> result = new BusinessResult<List<NatureOperationTVA>>();

            // Any state other than Loaded triggers a load, whereas DonneNatureOperationTVAParCode
            // loads only from Empty.
            if (NatureOperationTVACache.State != CacheState.Loaded)
            {
                BusinessResult chargementCache = ChargementDansCacheNatureOperationTVA();
                result.Merge(chargementCache);
            }

            // Filled from the cache even when the load failed, so the error and the cached values
            // come back together.
            result.Value = NatureOperationTVACache.Values.ToList();

            return result;
        }

        /// <summary>
        /// Permet de charger le cache des natures d'opération de TVA
        /// </summary>
        /// <returns></returns>
        private BusinessResult ChargementDansCacheNatureOperationTVA()
        {
            // A fresh result, so a successful load returns no messages from the service call.
            BusinessResult result = new BusinessResult();
            BusinessResult<List<NatureOperationTVA>> listNatureOperationTVA =
                ServiceProviderHelper<IParametrageStdTVAService>.Instance.ChargerListeNatureOperationTVA();

            if (listNatureOperationTVA.IsSuccess && listNatureOperationTVA.Value != null)
            {
                foreach (NatureOperationTVA natureOperationTVA in listNatureOperationTVA.Value)
                {
                    // Each item is keyed explicitly by its Code; Cache.Add decides what happens if
                    // the service list contains the same code twice.
                    NatureOperationTVACache.Add(natureOperationTVA.Code, natureOperationTVA);
                }

                NatureOperationTVACache.State = CacheState.Loaded;
            }
            else
            {
                // A failure, or a successful call with a null list, is merged here. The state is
                // left unchanged, so the next call retries.
                result.Merge(listNatureOperationTVA);
            }

            return result;
        }

        /// <summary>
        /// Permet de retrouver une nature d'opération de TVA par son code
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public BusinessResult<NatureOperationTVA> DonneNatureOperationTVAParCode(string code)
        {
            BusinessResult<NatureOperationTVA> result = new BusinessResult<NatureOperationTVA>();

            // A null or empty code returns a successful result with no value.
            if (string.IsNullOrEmpty(code) == false)
            {
                NatureOperationTVA natureOperationTVA;

                if (NatureOperationTVACache.State == CacheState.Empty)
                {
                    BusinessResult chargementCache = ChargementDansCacheNatureOperationTVA();
                    if (!chargementCache.IsSuccess)
                    {
                        result.Merge(chargementCache);
                        return result;
                    }
                }

                // An unknown code leaves Value unset and reports no error.
                if (NatureOperationTVACache.TryGetByTechnicalKey(code, out natureOperationTVA))
                {
                    result.Value = natureOperationTVA;
                }
            }

            return result;
        }

        #endregion
    }
}
