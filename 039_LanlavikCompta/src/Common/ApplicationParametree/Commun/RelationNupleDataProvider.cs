using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Le fournisseur de données des relations de n-uples (cache de portée application, vidé par <see cref="Clear"/>).
    /// </summary>
    public class RelationNupleDataProvider : BusinessDataProviderBase
    {
        #region Description

        /// <summary>
        /// Description du fournisseur pour l'enregistrement dans le catalogue des fournisseurs de données.
        /// </summary>
        public static readonly BusinessDataProviderDescription<RelationNupleDataProvider> DataProviderDescription = new BusinessDataProviderDescription<RelationNupleDataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<Guid, RelationNuple> _cacheDescription = new CacheDescription<Guid, RelationNuple>(ObjectScope.Application);

        #endregion

        #region Propriétés

        /// <summary>
        /// Cache des relations de n-uples
        /// </summary>
        public Cache<Guid, RelationNuple> RelationNupleCache { get { return InstanceFor(_cacheDescription); } }

        #endregion

        #region Méthodes

        /// <summary>
        /// Vide tous les caches détenus par ce provider.
        /// </summary>
        public static void Clear()
        {
            CacheHelper.ClearAllCache(_cacheDescription);
        }

        /// <summary>
        /// Retourne la liste des relations de n-uples des périmètres donnés (via le cache)
        /// </summary>
        /// <param name="listePerimetreId">Les périmètres autorisés</param>
        /// <param name="perimetreVersionId">Le périmètre de la version</param>
        public BusinessResult<IEnumerable<RelationNuple>> ObtenirListeRelationNuple(List<Guid> listePerimetreId, Guid perimetreVersionId)
        {
            BusinessResult<IEnumerable<RelationNuple>> result = new BusinessResult<IEnumerable<RelationNuple>>();

            result.Merge(ChargerCache(listePerimetreId, perimetreVersionId));
            if (result.IsSuccess)
            {
                result.Value = RelationNupleCache.Values.ToList();
            }

            return result;
        }

        /// <summary>
        /// Charge le cache depuis le serveur (version la plus récente) s'il est vide
        /// </summary>
        private BusinessResult ChargerCache(List<Guid> listePerimetreId, Guid perimetreVersionId)
        {
            BusinessResult result = new BusinessResult();

            if (RelationNupleCache.State == CacheState.Empty)
            {
                BusinessResult<List<RelationNuple>> liste = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeRelationNuple(listePerimetreId, perimetreVersionId, null);
                result.Merge(liste);

                if (result.IsSuccess)
                {
                    RelationNupleCache.Clear();
                    RelationNupleCache.Add(liste.Value);
                    RelationNupleCache.State = CacheState.Loaded;
                }
            }

            return result;
        }

        #endregion
    }
}
