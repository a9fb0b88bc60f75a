using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Fournisseur des en-têtes de versions de paramétrage des périmètres autorisés du contexte d'administration (cache de portée application, vidé par <see cref="Clear"/>)
    /// </summary>
    public class EnteteVersionParametrageDataProvider : BusinessDataProviderBase
    {
        #region Description

        /// <summary>
        /// Description du fournisseur pour l'enregistrement dans le catalogue des fournisseurs de données.
        /// </summary>
        public static readonly BusinessDataProviderDescription<EnteteVersionParametrageDataProvider> DataProviderDescription = new BusinessDataProviderDescription<EnteteVersionParametrageDataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<Guid, EnteteVersionParametrage> _enteteCacheDescription = new CacheDescription<Guid, EnteteVersionParametrage>(ObjectScope.Application);

        #endregion

        #region Propriétés

        /// <summary>
        /// Cache des en-têtes de versions
        /// </summary>
        public Cache<Guid, EnteteVersionParametrage> EnteteCache { get { return InstanceFor(_enteteCacheDescription); } }

        #endregion

        #region Méthodes

        /// <summary>
        /// Vide tous les caches détenus par ce provider.
        /// </summary>
        public static void Clear()
        {
            CacheHelper.ClearAllCache(_enteteCacheDescription);
        }

        /// <summary>
        /// Retourne la liste des en-têtes de versions des périmètres autorisés (via le cache)
        /// </summary>
        public BusinessResult<List<EnteteVersionParametrage>> ObtenirListeEnteteVersionParametrage()
        {
            BusinessResult<List<EnteteVersionParametrage>> result = new BusinessResult<List<EnteteVersionParametrage>>();

            result.Merge(ChargerCache());
            if (result.IsSuccess)
            {
                result.Value = EnteteCache.Values.ToList();
            }

            return result;
        }

        /// <summary>
        /// Retourne un en-tête de version par son identifiant : depuis le cache, rechargé une fois si l'en-tête n'y est pas
        /// (en-tête créé depuis son chargement) ; un identifiant inconnu donne une valeur nulle
        /// </summary>
        /// <param name="enteteId">Identifiant de l'en-tête</param>
        public BusinessResult<EnteteVersionParametrage> ObtenirEnteteVersionParametrage(Guid enteteId)
        {
            BusinessResult<EnteteVersionParametrage> result = new BusinessResult<EnteteVersionParametrage>();

            result.Merge(ChargerCache());
            if (result.IsSuccess && !EnteteCache.ContainsByTechnicalKey(enteteId))
            {
                EnteteCache.Clear();
                result.Merge(ChargerCache());
            }

            EnteteVersionParametrage entete;
            if (result.IsSuccess && EnteteCache.TryGetByTechnicalKey(enteteId, out entete))
            {
                result.Value = entete;
            }

            return result;
        }

        /// <summary>
        /// Charge le cache depuis le serveur s'il est vide
        /// </summary>
        private BusinessResult ChargerCache()
        {
            BusinessResult result = new BusinessResult();

            if (EnteteCache.State == CacheState.Empty)
            {
                BusinessResult<List<EnteteVersionParametrage>> listeEntetes = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirListeEnteteVersionParametrage(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise);
                result.Merge(listeEntetes);

                if (result.IsSuccess)
                {
                    EnteteCache.Clear();
                    EnteteCache.Add(listeEntetes.Value);
                    EnteteCache.State = CacheState.Loaded;
                }
            }

            return result;
        }

        #endregion
    }
}
