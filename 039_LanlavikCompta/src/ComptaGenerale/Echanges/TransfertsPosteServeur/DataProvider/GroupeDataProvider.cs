/*
 * Serves the groups read from the parameters service, keeping them in a cache of GroupeUI entries
 * so that the service is only called while the cache isn't Loaded. LireListeGroupe and
 * LireGroupeParId both fill the cache lazily through ChargerCacheGroupe before reading from it.
 * InvaliderCache empties the cache and resets its state, so the next read reloads it. Each access
 * gets the cache through InstanceFor from the static description.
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
    public class GroupeDataProvider : BusinessDataProviderBase
    {
        #region Private Members

        private static BusinessDataProviderDescription<GroupeDataProvider> _description = new BusinessDataProviderDescription<GroupeDataProvider>(ObjectScope.Context);
        private static CacheDescription<String, GroupeUI> _groupeCacheDescription = new CacheDescription<String, GroupeUI>(ObjectScope.Context);
        #endregion

        #region Public Properties

        public static BusinessDataProviderDescription<GroupeDataProvider> Description
        {
            get { return _description; }
        }

        #endregion

        #region Private Properties

        private Cache<String, GroupeUI> GroupeCache
        {
            get { return InstanceFor(_groupeCacheDescription); }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Copies each group returned by the service into the cache as a GroupeUI that carries only
        /// Code and Libelle, in ascending Code order. A service failure becomes a business error of
        /// kind DonneeIncorrecte, and nothing is added. The state becomes Loaded only when at least
        /// one group came back. A null or empty list leaves the state unchanged, so the next read
        /// calls the service again.
        /// </summary>
        private BusinessResult ChargerCacheGroupe()
        {
            BusinessResult Result = new BusinessResult();

            SimpleBusinessResultV2<IEnumerable<GroupeV1>> listeGroupeGIR = ServiceProvider.Instance.GetService<IParametresServiceV1>().LireListeGroupes(ExternalServicesHelper.ExternalContextV1);
            Result.Merge(BusinessResultHelper.CreateFrom(listeGroupeGIR, COBusinessErrorKinds.DonneeIncorrecte));

            if (Result.IsSuccess)
            {
                if (!EnumerableHelper.IsNullOrEmpty(listeGroupeGIR.Value))
                {
                    foreach (GroupeV1 groupeGIR in listeGroupeGIR.Value.OrderBy(g => g.Code))
                    {
                        // No key is passed here, so the cache takes each entry's key from the
                        // GroupeUI itself. Nothing is cleared before adding; InvaliderCache is the
                        // step that removes old entries before a reload.
                        GroupeCache.Add(new GroupeUI()
                        {
                            Code = groupeGIR.Code,
                            Libelle = groupeGIR.Libelle
                        });
                    }
                    GroupeCache.State = CacheState.Loaded;
                }
            }
            return Result;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lis la liste des groupes
        /// </summary>
        /// <returns></returns>
        public BusinessResult<IEnumerable<GroupeUI>> LireListeGroupe()
        {
            var result = new BusinessResult<IEnumerable<GroupeUI>>();
            if (GroupeCache.State != CacheState.Loaded)
            {
                result.Merge(ChargerCacheGroupe());
            }
            if (result.IsSuccess)
            {
                result.Value = GroupeCache.Values;
            }

            return result;
        }

        /// <summary>
        /// Donne le groupe correspondant à un identifiant 
        /// </summary>
        /// <param name="codeGroupe"></param>
        /// <returns></returns>
        public BusinessResult<GroupeUI> LireGroupeParId(string codeGroupe)
        {
            var result = new BusinessResult<GroupeUI>();
            if (GroupeCache.State != CacheState.Loaded)
            {
                result.Merge(ChargerCacheGroupe());
            }
            if (result.IsSuccess)
            {
                GroupeUI groupe = null;
                // A code that is not in the cache still gives a successful result whose Value
                // stays null, so callers must check Value and not only IsSuccess.
                if (GroupeCache.TryGetByTechnicalKey(codeGroupe, out groupe))
                {
                    result.Value = groupe;
                }
            }

            return result;
        }

        /// <summary>
        /// Invalide le cache des groupes
        /// </summary>
        public void InvaliderCache()
        {
            GroupeCache.Clear();
            GroupeCache.State = CacheState.Empty;
        }

        #endregion
    }
}
