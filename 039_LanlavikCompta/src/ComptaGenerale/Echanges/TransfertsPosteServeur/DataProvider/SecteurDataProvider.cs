/*
 * Serves the sectors read from the parameters service, caching them as SecteurUI entries so that
 * the service is only queried while the cache isn't Loaded. LireListeSecteur and LireSecteurParId
 * each fill the cache lazily through ChargerCacheSecteur before reading it. InvaliderCache empties
 * the cache and resets its state, so the next read reloads it. The cache comes from InstanceFor
 * with a static description and is the only state the methods share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider
{
    public class SecteurDataProvider : BusinessDataProviderBase
    {
        #region Private Members

        private static BusinessDataProviderDescription<SecteurDataProvider> _description = new BusinessDataProviderDescription<SecteurDataProvider>(ObjectScope.Context);
        private static CacheDescription<String, SecteurUI> _secteurCache = new CacheDescription<String, SecteurUI>(ObjectScope.Context);
        #endregion

        #region Public Properties

        public static BusinessDataProviderDescription<SecteurDataProvider> Description
        {
            get { return _description; }
        }

        #endregion

        #region Private Properties

        private Cache<String, SecteurUI> SecteurCache
        {
            get { return InstanceFor(_secteurCache); }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A service failure becomes a business error of kind DonneeIncorrecte and leaves the cache
        /// untouched. On success the sectors are added in ascending Code order, so codes 20 and 10
        /// are added as 10 then 20, and the state turns Loaded. An empty or null list leaves the
        /// state as it was, so each later read asks the service again.
        /// </summary>
        private BusinessResult ChargerCacheSecteur()
        {
            BusinessResult Result = new BusinessResult();

            SimpleBusinessResultV2<IEnumerable<SecteurV1>> listeSecteurGIR = ServiceProvider.Instance.GetService<IParametresServiceV1>().LireListeSecteurs(ExternalServicesHelper.ExternalContextV1);
            Result.Merge(BusinessResultHelper.CreateFrom(listeSecteurGIR, COBusinessErrorKinds.DonneeIncorrecte));

            if (Result.IsSuccess)
            {
                if (!EnumerableHelper.IsNullOrEmpty(listeSecteurGIR.Value))
                {
                    foreach (SecteurV1 secteurGIR in listeSecteurGIR.Value.OrderBy(s => s.Code))
                    {
                        SecteurCache.Add(new SecteurUI()
                        {
                            Code = secteurGIR.Code,
                            Libelle = secteurGIR.Libelle
                        });
                    }
                    SecteurCache.State = CacheState.Loaded;
                }
            }

            return Result;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lis la liste des secteurs
        /// </summary>
        /// <returns></returns>
        public BusinessResult<IEnumerable<SecteurUI>> LireListeSecteur()
        {
            var result = new BusinessResult<IEnumerable<SecteurUI>>();
            if (SecteurCache.State != CacheState.Loaded)
            {
                result.Merge(ChargerCacheSecteur());
            }
            // After a failed load Value stays unset, whereas a successful load of zero sectors
            // returns the cache's current values with no error.
            if (result.IsSuccess)
            {
                result.Value = SecteurCache.Values;
            }

            return result;
        }

        /// <summary>
        /// Donne le secteur correspondant à un identifiant 
        /// </summary>
        /// <param name="libelleSecteur">identifiant</param>
        /// <returns>le secteur donné</returns>
        public BusinessResult<SecteurUI> LireSecteurParId(string libelleSecteur)
        {
            var result = new BusinessResult<SecteurUI>();
            if (SecteurCache.State != CacheState.Loaded)
            {
                result.Merge(ChargerCacheSecteur());
            }
            if (result.IsSuccess)
            {
                SecteurUI secteur = null;
                // The argument is matched against the technical key the cache takes from each
                // SecteurUI, since Add receives no explicit key. An unknown key returns success
                // with a null Value.
                if (SecteurCache.TryGetByTechnicalKey(libelleSecteur, out secteur))
                {
                    result.Value = secteur;
                }
            }

            return result;
        }

        /// <summary>
        /// Invalide le cache des secteurs
        /// </summary>
        public void InvaliderCache()
        {
            SecteurCache.Clear();
            SecteurCache.State = CacheState.Empty;
        }

        #endregion
    }
}
