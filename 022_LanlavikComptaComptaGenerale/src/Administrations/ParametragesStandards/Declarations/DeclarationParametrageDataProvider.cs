/*
 * Keeps the fiscal declaration settings in a cache keyed by string, filled by one call to
 * IDeclarationParametrageService the first time they are needed.
 * ObtenirListeDeclarationParametrage is the entry point and loads the cache when its state is
 * Empty. The lookup by code and the date-filtered list both go through it, so whichever method
 * runs first triggers the load. Service failures come back merged into the returned BusinessResult
 * and are not thrown. The date filtering itself is left to DeclarationParametrageRules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations
{
    /// <summary>
    /// Fournisseur de service pour les déclarations fiscales.
    /// </summary>
    public class DeclarationParametrageDataProvider :
        FullCachedBusinessDataProviderBase<DeclarationParametrageDataProvider, string, DeclarationParametrage>
    {
        /// <summary>
        /// Static description created with ObjectScope.Application, exposed so callers and the
        /// framework can locate this provider.
        /// </summary>
        public static BusinessDataProviderDescription<DeclarationParametrageDataProvider> DataProviderDescription
        {
            get { return _description; }
        }

        #region FullCachedBusinessDataProviderBase

        /// <summary>
        /// Gives the base class the same static description that CacheDeclarationParametrage
        /// resolves, so both refer to one cache.
        /// </summary>
        protected override CacheDescription<string, DeclarationParametrage> GetCacheDescription()
        {
            return DeclarationParametrageCacheDescription;
        }

        #endregion FullCachedBusinessDataProviderBase

        #region Caches

        /// <summary>
        /// Resolved through InstanceFor on each access instead of being held in a field.
        /// </summary>
        private Cache<string, DeclarationParametrage> CacheDeclarationParametrage
        {
            get { return InstanceFor(DeclarationParametrageCacheDescription); }
        }

        #endregion Caches

        #region Descriptions

        private static readonly BusinessDataProviderDescription<DeclarationParametrageDataProvider> _description =
            new BusinessDataProviderDescription<DeclarationParametrageDataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<string, DeclarationParametrage>
            DeclarationParametrageCacheDescription =
                new CacheDescription<string, DeclarationParametrage>(ObjectScope.Application);

        #endregion Descriptions

        #region Methodes de lecture

        /// <summary>
        /// Permet de récupérer toutes les déclarations fiscales
        /// </summary>
        /// <returns></returns>
        public BusinessResult<List<DeclarationParametrage>> ObtenirListeDeclarationParametrage()
        {
            BusinessResult<List<DeclarationParametrage>> result =
                new BusinessResult<List<DeclarationParametrage>>();

            // Only the Empty state triggers a load. A failed load never sets Loaded, so the next
            // call tries the service again.
            if (CacheDeclarationParametrage.State == CacheState.Empty)
            {
                result.Merge(ChargementDansCacheDeclarationParametrage());
            }

            // Read even when the load failed, so a failure returns the merged error together with
            // whatever the cache already holds.
            result.Value = CacheDeclarationParametrage.Values.ToList();

            return result;
        }

        /// <summary>
        /// Permet de charger le cache des déclarations fiscales
        /// </summary>
        /// <returns></returns>
        private BusinessResult ChargementDansCacheDeclarationParametrage()
        {
            // The service result itself is returned, so the caller gets the service's success flag
            // and messages unchanged.
            BusinessResult<List<DeclarationParametrage>> result =
                ServiceProviderHelper<IDeclarationParametrageService>.Instance.ObtenirListeDeclarationParametrage();

            // A successful call with a null list leaves the cache Empty and is still returned as a
            // success.
            if (result.IsSuccess && result.Value != null)
            {
                CacheDeclarationParametrage.Add(result.Value);
                CacheDeclarationParametrage.State = CacheState.Loaded;
            }

            return result;
        }

        /// <summary>
        /// Permet d'obthenir une déclaration fiscale à partir de sa clé technique
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public BusinessResult<DeclarationParametrage> ObtenirDeclarationParametrageParCode(string code)
        {
            BusinessResult<DeclarationParametrage> result =
                new BusinessResult<DeclarationParametrage>();

            // A null or empty code returns a successful result with no value, and the cache is not
            // loaded.
            if (string.IsNullOrEmpty(code) == false)
            {
                DeclarationParametrage declaration;

                if (CacheDeclarationParametrage.State == CacheState.Empty)
                {
                    // Loads through the public list method so the same Empty check and service
                    // call apply; the returned list is discarded and only its status is kept.
                    BusinessResult chargementCache = ObtenirListeDeclarationParametrage();
                    result.Merge(chargementCache);
                    if (!result.IsSuccess)
                    {
                        return result;
                    }
                }

                // A code missing from the cache is not an error: the result stays successful with
                // Value unset.
                if (CacheDeclarationParametrage.TryGetByTechnicalKey(code,
                        out declaration))
                {
                    result.Value = declaration;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the declarations valid at dateValidite, as selected by
        /// DeclarationParametrageRules from the full cached list.
        /// </summary>
        public BusinessResult<List<DeclarationParametrage>> ObtenirListeDeclarationParametrageADate(DateTime dateValidite)
        {
            // Value starts as an empty list, so a failure or an empty cache yields an empty list
            // instead of an unset value.
            BusinessResult<List<DeclarationParametrage>> result =
                new BusinessResult<List<DeclarationParametrage>>()
                {
                    Value = new List<DeclarationParametrage>()
                };
            BusinessResult<List<DeclarationParametrage>> BRDecParametrages = ObtenirListeDeclarationParametrage();
            result.Merge(BRDecParametrages);
            // Example: if the service fails, the result is unsuccessful and keeps the empty list;
            // if three declarations are cached, the rule decides which of the three are returned.
            if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(BRDecParametrages.Value))
            {
                result.Value = DeclarationParametrageRules.ObtenirListeDeclarationParametrageADate(BRDecParametrages.Value, dateValidite);
            }
            return result;
        }
        #endregion Methodes de lecture
    }
}
