using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Fournisseur de données métier pour l'entité métier Dictionnaire.
    /// </summary>
    public class DictionnaireDataProvider : FullCachedBusinessDataProviderBase<DictionnaireDataProvider, string, Dictionnaire>
    {
        #region Attributs

        /// <summary>
        /// Description du cache.
        /// </summary>
        private static CacheDescription<string, Dictionnaire> _cacheDescription = new CacheDescription<string, Dictionnaire>(ObjectScope.Private);

        #endregion

        #region Methodes pivot pour le cache complet.

        /// <summary>
        /// Retourne la description du cache full.
        /// </summary>
        /// <returns>Description du cache full.</returns>
        protected override CacheDescription<string, Dictionnaire> GetCacheDescription()
        {
            return _cacheDescription;
        }

        #endregion Methodes pivot pour le cache complet.

        #region Public

        /// <summary>
        /// Vide le cache FULL =-= Qui contient les informations sur les dictionnaire de validation.
        /// </summary>
        public static void InvaliderCache()
        {
            // The cache is static, so this clears the cached dictionaries for all instances.
            CacheHelper.ClearAllCache(_cacheDescription);
        }

        #endregion

        #region Protegee

        /// <summary>
        /// Charge la collection de Dictionnaire depuis la base.
        /// </summary>
        /// <returns>Collection de Dictionnaire chargée.</returns>
        protected override BusinessResult<IEnumerable<Dictionnaire>> LoadEntities()
        {
            BusinessResult<IEnumerable<Dictionnaire>> result = new BusinessResult<IEnumerable<Dictionnaire>>();

            // In FAH mode no service is called, and an empty list is cached instead.
            if (!ApplicationHelper.EstModeFAH)
            {
                BusinessResult<List<Dictionnaire>> loadResult = ServiceProviderHelper<IValDicoService>.Instance.ChargerListeDictionnaire(null);
                result.Merge(loadResult);
                // On failure Value stays null but the violations are merged, so the cache can see
                // the error.
                if (loadResult.IsSuccess)
                    result.Value = loadResult.Value.ToList();
            }
            else
            {
                result.Value = new List<Dictionnaire>();
            }

            return result;
        }

        #endregion
    }
}
