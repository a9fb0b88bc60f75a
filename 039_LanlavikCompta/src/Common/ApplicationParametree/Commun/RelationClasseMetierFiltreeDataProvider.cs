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
    /// Le fournisseur de données des relations filtrées entre classes métier (cache de portée application, vidé par <see cref="Clear"/>).
    /// </summary>
    public class RelationClasseMetierFiltreeDataProvider : BusinessDataProviderBase
    {
        #region Description

        /// <summary>
        /// Description du fournisseur pour l'enregistrement dans le catalogue des fournisseurs de données.
        /// </summary>
        public static readonly BusinessDataProviderDescription<RelationClasseMetierFiltreeDataProvider> DataProviderDescription = new BusinessDataProviderDescription<RelationClasseMetierFiltreeDataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<Guid, RelationClasseMetierFiltree> _cacheDescription = new CacheDescription<Guid, RelationClasseMetierFiltree>(ObjectScope.Application);

        #endregion

        #region Propriétés

        /// <summary>
        /// Cache des relations filtrées entre classes métier
        /// </summary>
        public Cache<Guid, RelationClasseMetierFiltree> RelationClasseMetierFiltreeCache { get { return InstanceFor(_cacheDescription); } }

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
        /// Retourne la liste des relations filtrées entre classes métier des périmètres donnés (via le cache)
        /// </summary>
        /// <param name="listePerimetreId">Les périmètres autorisés</param>
        /// <param name="perimetreVersionId">Le périmètre de la version</param>
        public BusinessResult<IEnumerable<RelationClasseMetierFiltree>> ObtenirListeRelationClasseMetierFiltree(List<Guid> listePerimetreId, Guid perimetreVersionId)
        {
            BusinessResult<IEnumerable<RelationClasseMetierFiltree>> result = new BusinessResult<IEnumerable<RelationClasseMetierFiltree>>();

            result.Merge(ChargerCache(listePerimetreId, perimetreVersionId));
            if (result.IsSuccess)
            {
                result.Value = RelationClasseMetierFiltreeCache.Values.ToList();
            }

            return result;
        }

        /// <summary>
        /// Retourne un élément par son identifiant (via le cache) ; un identifiant inconnu donne une valeur nulle
        /// </summary>
        /// <param name="id">Identifiant de l'élément</param>
        /// <param name="listePerimetreId">Les périmètres autorisés</param>
        /// <param name="perimetreVersionId">Le périmètre de la version</param>
        public BusinessResult<RelationClasseMetierFiltree> ObtenirRelationClasseMetierFiltree(Guid id, List<Guid> listePerimetreId, Guid perimetreVersionId)
        {
            BusinessResult<RelationClasseMetierFiltree> result = new BusinessResult<RelationClasseMetierFiltree>();

            result.Merge(ChargerCache(listePerimetreId, perimetreVersionId));
            RelationClasseMetierFiltree element;
            if (result.IsSuccess && RelationClasseMetierFiltreeCache.TryGetByTechnicalKey(id, out element))
            {
                result.Value = element;
            }

            return result;
        }

        /// <summary>
        /// Charge le cache depuis le serveur (version la plus récente) s'il est vide
        /// </summary>
        private BusinessResult ChargerCache(List<Guid> listePerimetreId, Guid perimetreVersionId)
        {
            BusinessResult result = new BusinessResult();

            if (RelationClasseMetierFiltreeCache.State == CacheState.Empty)
            {
                BusinessResult<List<RelationClasseMetierFiltree>> liste = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeRelationClasseMetierFiltree(listePerimetreId, perimetreVersionId, null);
                result.Merge(liste);

                if (result.IsSuccess)
                {
                    RelationClasseMetierFiltreeCache.Clear();
                    RelationClasseMetierFiltreeCache.Add(liste.Value);
                    RelationClasseMetierFiltreeCache.State = CacheState.Loaded;
                }
            }

            return result;
        }

        #endregion
    }
}
