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
    /// Fournisseur des versions de paramétrage des périmètres autorisés du contexte d'administration (cache de portée application, vidé par <see cref="Clear"/>)
    /// </summary>
    public class VersionParametrageDataProvider : BusinessDataProviderBase
    {
        #region Description

        /// <summary>
        /// Description du fournisseur pour l'enregistrement dans le catalogue des fournisseurs de données.
        /// </summary>
        public static readonly BusinessDataProviderDescription<VersionParametrageDataProvider> DataProviderDescription = new BusinessDataProviderDescription<VersionParametrageDataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<Guid, VersionParametrage> _versionCacheDescription = new CacheDescription<Guid, VersionParametrage>(ObjectScope.Application);

        #endregion

        #region Propriétés

        /// <summary>
        /// Cache des versions
        /// </summary>
        public Cache<Guid, VersionParametrage> VersionCache { get { return InstanceFor(_versionCacheDescription); } }

        #endregion

        #region Méthodes

        /// <summary>
        /// Vide tous les caches détenus par ce provider.
        /// </summary>
        public static void Clear()
        {
            CacheHelper.ClearAllCache(_versionCacheDescription);
        }

        /// <summary>
        /// Retourne la liste des versions des périmètres autorisés (via le cache)
        /// </summary>
        public BusinessResult<List<VersionParametrage>> ObtenirListeVersion()
        {
            BusinessResult<List<VersionParametrage>> result = new BusinessResult<List<VersionParametrage>>();

            result.Merge(ChargerCache());
            if (result.IsSuccess)
            {
                result.Value = VersionCache.Values.ToList();
            }

            return result;
        }

        /// <summary>
        /// Retourne la liste des versions actives du périmètre actif (lue sur le serveur)
        /// </summary>
        public BusinessResult<List<VersionParametrage>> ObtenirListeVersionActive()
        {
            return ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirListeVersionActivePourPerimetre(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
        }

        /// <summary>
        /// Retourne une version par son identifiant : depuis le cache, rechargé une fois si la version n'y est pas
        /// (version créée depuis son chargement) ; un identifiant inconnu donne une valeur nulle
        /// </summary>
        /// <param name="versionId">Identifiant de la version</param>
        public BusinessResult<VersionParametrage> ObtenirVersion(Guid versionId)
        {
            BusinessResult<VersionParametrage> result = new BusinessResult<VersionParametrage>();

            result.Merge(ChargerCache());
            if (result.IsSuccess && !VersionCache.ContainsByTechnicalKey(versionId))
            {
                VersionCache.Clear();
                result.Merge(ChargerCache());
            }

            VersionParametrage version;
            if (result.IsSuccess && VersionCache.TryGetByTechnicalKey(versionId, out version))
            {
                result.Value = version;
            }

            return result;
        }

        /// <summary>
        /// Charge le cache depuis le serveur s'il est vide
        /// </summary>
        private BusinessResult ChargerCache()
        {
            BusinessResult result = new BusinessResult();

            if (VersionCache.State == CacheState.Empty)
            {
                BusinessResult<List<VersionParametrage>> listeVersions = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirListeVersionPourPerimetre(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise);
                result.Merge(listeVersions);

                if (result.IsSuccess)
                {
                    VersionCache.Clear();
                    VersionCache.Add(listeVersions.Value);
                    VersionCache.State = CacheState.Loaded;
                }
            }

            return result;
        }

        #endregion
    }
}
