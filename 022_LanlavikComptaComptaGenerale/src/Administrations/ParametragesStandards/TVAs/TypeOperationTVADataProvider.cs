/*
 * Caches the TVA operation types keyed by code, loaded once through
 * IParametrageStdTVAService.ChargerListeTypeOperationsTVA. Both public methods load through
 * ChargementDansCacheTypeOperationTVA, and only while the cache state is Empty. That method adds
 * each type under its Code and sets Loaded only when the call succeeds with a list. Errors are
 * returned merged into the BusinessResult.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    public class TypeOperationTVADataProvider
        : FullCachedBusinessDataProviderBase<TypeOperationTVADataProvider, string, TypeOperationTVA>
    {
        public static BusinessDataProviderDescription<TypeOperationTVADataProvider> DataProviderDescription
        {
            get { return _description; }
        }

        #region FullCachedBusinessDataProviderBase

        /// <summary>
        /// Same static description that TypeOperationTVACache resolves, shared with the base class.
        /// </summary>
        protected override CacheDescription<string, TypeOperationTVA> GetCacheDescription()
        {
            return _typeOperationTVACacheDescription;
        }

        #endregion

        #region Caches

        private Cache<string, TypeOperationTVA> TypeOperationTVACache
        {
            get { return InstanceFor(_typeOperationTVACacheDescription); }
        }

        #endregion

        #region Descriptions

        private static readonly BusinessDataProviderDescription<TypeOperationTVADataProvider> _description =
            new BusinessDataProviderDescription<TypeOperationTVADataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<string, TypeOperationTVA> _typeOperationTVACacheDescription =
            new CacheDescription<string, TypeOperationTVA>(ObjectScope.Application);

        #endregion

        #region Methodes de lecture

        /// <summary>
        /// Permet de récupérer tous les types d'opération de TVA
        /// </summary>
        /// <returns></returns>
        public BusinessResult<List<TypeOperationTVA>> ChargerListeTypeOperationTVA()
        {
            BusinessResult<List<TypeOperationTVA>> result = new BusinessResult<List<TypeOperationTVA>>();

            // Only Empty triggers a load, matching the test in DonneTypeOperationTVAParCode.
            if (TypeOperationTVACache.State == CacheState.Empty)
            {
                BusinessResult chargementCache = ChargementDansCacheTypeOperationTVA();
                result.Merge(chargementCache);
            }

            // Read even after a failed load, so the error is returned alongside whatever is
            // cached.
            result.Value = TypeOperationTVACache.Values.ToList();

            return result;
        }

        /// <summary>
        /// Permet de charger le cache des types d'opération de TVA
        /// </summary>
        /// <returns></returns>
        private BusinessResult ChargementDansCacheTypeOperationTVA()
        {
            // A fresh result, so a successful load returns no messages from the service call.
            BusinessResult result = new BusinessResult();
            BusinessResult<List<TypeOperationTVA>> listTypeOperationTVA =
                ServiceProviderHelper<IParametrageStdTVAService>.Instance.ChargerListeTypeOperationsTVA();

            if (listTypeOperationTVA.IsSuccess && listTypeOperationTVA.Value != null)
            {
                foreach (TypeOperationTVA typeOperationTVA in listTypeOperationTVA.Value)
                {
                    // Keyed by Code; Cache.Add decides what happens if the service returns the
                    // same code twice.
                    TypeOperationTVACache.Add(typeOperationTVA.Code, typeOperationTVA);
                }

                TypeOperationTVACache.State = CacheState.Loaded;
            }
            else
            {
                // A failure, or a successful call with a null list, is merged here. The state is
                // not set to Loaded, so the next call retries.
                result.Merge(listTypeOperationTVA);
            }

            return result;
        }

        /// <summary>
        /// Permet de retrouver un type d'opération de TVA par son code
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public BusinessResult<TypeOperationTVA> DonneTypeOperationTVAParCode(string code)
        {
            BusinessResult<TypeOperationTVA> result = new BusinessResult<TypeOperationTVA>();

            // A null or empty code gives a successful result with no value.
            if (string.IsNullOrEmpty(code) == false)
            {
                TypeOperationTVA typeOperationTVA;

                if (TypeOperationTVACache.State == CacheState.Empty)
                {
                    BusinessResult chargementCache = ChargementDansCacheTypeOperationTVA();
                    // A failed load is returned immediately, without a lookup.
                    if (!chargementCache.IsSuccess)
                    {
                        result.Merge(chargementCache);
                        return result;
                    }
                }

                // An unknown code leaves Value unset and reports no error.
                if (TypeOperationTVACache.TryGetByTechnicalKey(code, out typeOperationTVA))
                {
                    result.Value = typeOperationTVA;
                }
            }

            return result;
        }

        #endregion
    }
}
