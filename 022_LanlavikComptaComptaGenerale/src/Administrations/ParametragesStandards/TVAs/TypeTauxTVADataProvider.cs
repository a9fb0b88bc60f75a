/*
 * Caches the TVA rate types keyed by code, loaded once from IParametrageStdTVAService. The list
 * method reloads whenever the state is not Loaded, while the lookup by code loads only from Empty.
 * Both go through ChargementDansCacheTypeTauxTVA, which adds each item under its Code and sets
 * Loaded only on success. Service errors come back merged into the BusinessResult.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    public class TypeTauxTVADataProvider
        : FullCachedBusinessDataProviderBase<TypeTauxTVADataProvider, string, TypeTauxTVA>
    {
        public static BusinessDataProviderDescription<TypeTauxTVADataProvider> DataProviderDescription
        {
            get { return _description; }
        }

        #region FullCachedBusinessDataProviderBase

        /// <summary>
        /// Same static description that TypeTauxTVACache resolves, shared with the base class.
        /// </summary>
        protected override CacheDescription<string, TypeTauxTVA> GetCacheDescription()
        {
            return _TypeTauxTVACacheDescription;
        }

        #endregion

        #region Caches

        private Cache<string, TypeTauxTVA> TypeTauxTVACache
        {
            get { return InstanceFor(_TypeTauxTVACacheDescription); }
        }

        #endregion

        #region Descriptions

        private static readonly BusinessDataProviderDescription<TypeTauxTVADataProvider> _description =
            new BusinessDataProviderDescription<TypeTauxTVADataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<string, TypeTauxTVA> _TypeTauxTVACacheDescription =
            new CacheDescription<string, TypeTauxTVA>(ObjectScope.Application);

        #endregion

        #region Methodes de lecture

        /// <summary>
        /// Permet de récupérer tous les types de taux de TVA
        /// </summary>
        /// <returns></returns>
        public BusinessResult<List<TypeTauxTVA>> ChargerListeTypeTauxTVA()
        {
            BusinessResult<List<TypeTauxTVA>> result = new BusinessResult<List<TypeTauxTVA>>();

            // Any state other than Loaded triggers a load.
            if (TypeTauxTVACache.State != CacheState.Loaded)
            {
                BusinessResult chargementCache = ChargementDansCacheTypeTauxTVA();
                result.Merge(chargementCache);
            }

            // Read even after a failed load, so the error is returned with whatever the cache
            // holds.
            result.Value = TypeTauxTVACache.Values.ToList();

            return result;
        }

        /// <summary>
        /// Permet de charger le cache des types de taux de TVA
        /// </summary>
        /// <returns></returns>
        private BusinessResult ChargementDansCacheTypeTauxTVA()
        {
            // A fresh result, so a successful load carries no messages from the service.
            BusinessResult result = new BusinessResult();
            BusinessResult<List<TypeTauxTVA>> listTypeTauxTVA =
                ServiceProviderHelper<IParametrageStdTVAService>.Instance.ChargerListeTypeTauxTVA();

            if (listTypeTauxTVA.IsSuccess && listTypeTauxTVA.Value != null)
            {
                foreach (TypeTauxTVA typeTauxTVA in listTypeTauxTVA.Value)
                {
                    // Keyed by Code; Cache.Add decides what happens with duplicate codes.
                    TypeTauxTVACache.Add(typeTauxTVA.Code, typeTauxTVA);
                }

                TypeTauxTVACache.State = CacheState.Loaded;
            }
            else
            {
                // A failure, or a successful call with a null list, is merged here and the state
                // is left unchanged, so the next call retries.
                result.Merge(listTypeTauxTVA);
            }

            return result;
        }

        /// <summary>
        /// Permet de retrouver un type de taux de TVA par son code
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public BusinessResult<TypeTauxTVA> DonneTypeTauxTVAParCode(string code)
        {
            BusinessResult<TypeTauxTVA> result = new BusinessResult<TypeTauxTVA>();

            // A null or empty code returns a successful result with no value.
            if (string.IsNullOrEmpty(code) == false)
            {
                TypeTauxTVA typeTauxTVA;

                if (TypeTauxTVACache.State == CacheState.Empty)
                {
                    BusinessResult chargementCache = ChargementDansCacheTypeTauxTVA();
                    // A failed load is returned at once, without a lookup.
                    if (!chargementCache.IsSuccess)
                    {
                        result.Merge(chargementCache);
                        return result;
                    }
                }

                // An unknown code leaves Value unset and reports no error.
                if (TypeTauxTVACache.TryGetByTechnicalKey(code, out typeTauxTVA))
                {
                    result.Value = typeTauxTVA;
                }
            }

            return result;
        }

        #endregion
    }
}
