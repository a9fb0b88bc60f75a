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
    /// Le fournisseur de données des relations entre classes métier (cache de portée application, vidé par <see cref="Clear"/>).
    /// </summary>
    public class RelationClasseMetierDataProvider : BusinessDataProviderBase
    {
        #region Description

        /// <summary>
        /// Description du fournisseur pour l'enregistrement dans le catalogue des fournisseurs de données.
        /// </summary>
        public static readonly BusinessDataProviderDescription<RelationClasseMetierDataProvider> DataProviderDescription = new BusinessDataProviderDescription<RelationClasseMetierDataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<Guid, RelationClasseMetier> _cacheDescription = new CacheDescription<Guid, RelationClasseMetier>(ObjectScope.Application);

        #endregion

        #region Propriétés

        /// <summary>
        /// Cache des relations entre classes métier
        /// </summary>
        public Cache<Guid, RelationClasseMetier> RelationClasseMetierCache { get { return InstanceFor(_cacheDescription); } }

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
        /// Retourne la liste des relations entre classes métier des périmètres donnés (via le cache)
        /// </summary>
        /// <param name="listePerimetreId">Les périmètres autorisés</param>
        /// <param name="perimetreVersionId">Le périmètre de la version</param>
        public BusinessResult<IEnumerable<RelationClasseMetier>> ObtenirListeRelationClasseMetier(List<Guid> listePerimetreId, Guid perimetreVersionId)
        {
            BusinessResult<IEnumerable<RelationClasseMetier>> result = new BusinessResult<IEnumerable<RelationClasseMetier>>();

            result.Merge(ChargerCache(listePerimetreId, perimetreVersionId));
            if (result.IsSuccess)
            {
                result.Value = RelationClasseMetierCache.Values.ToList();
            }

            return result;
        }

        /// <summary>
        /// Retourne un élément par son identifiant (via le cache) ; un identifiant inconnu donne une valeur nulle
        /// </summary>
        /// <param name="id">Identifiant de l'élément</param>
        /// <param name="listePerimetreId">Les périmètres autorisés</param>
        /// <param name="perimetreVersionId">Le périmètre de la version</param>
        public BusinessResult<RelationClasseMetier> ObtenirRelationClasseMetier(Guid id, List<Guid> listePerimetreId, Guid perimetreVersionId)
        {
            BusinessResult<RelationClasseMetier> result = new BusinessResult<RelationClasseMetier>();

            result.Merge(ChargerCache(listePerimetreId, perimetreVersionId));
            RelationClasseMetier element;
            if (result.IsSuccess && RelationClasseMetierCache.TryGetByTechnicalKey(id, out element))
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

            if (RelationClasseMetierCache.State == CacheState.Empty)
            {
                BusinessResult<List<RelationClasseMetier>> liste = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeRelationClasseMetier(listePerimetreId, perimetreVersionId, null);
                result.Merge(liste);

                if (result.IsSuccess)
                {
                    RelationClasseMetierCache.Clear();
                    RelationClasseMetierCache.Add(liste.Value);
                    RelationClasseMetierCache.State = CacheState.Loaded;
                }
            }

            return result;
        }

        #endregion
    }
}
