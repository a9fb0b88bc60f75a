using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Rubriques
{
    /// <summary>
    /// DataProvider chargeant les rubriques d'un domaine et son étalon à la demande
    /// </summary>
    public class RubriqueDataProvider : QueryBusinessDataProviderBase<RubriqueDataProvider, Guid, Rubrique, RubriqueQuery>
    {
        /// <summary>
        /// The cache keeps one result per request, scoped to the file, so the same query is not
        /// reloaded.
        /// </summary>
        static RubriqueDataProvider()
        {
            // La description de cache par requete permet de stoquer un résultat de données par requete
            Description.QueryCacheDescription = new QueryCacheDescription<Guid, Rubrique, RubriqueQuery>(ObjectScope.Context);
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        /// <summary>
        /// Méthode appelée par le cache pour identifier si deux queries portent sur les mêmes données, 
        /// de manière à ne pas recharger un requête déjà chargée
        /// </summary>
        /// <param name="publicQuery">La requete publique</param>
        /// <param name="cachedQuery">La requete cache</param>
        /// <returns>true si les deux requetes demandent les mêmes données, false sinon</returns>
        private static bool QueryCacheDescription_AreEqualsEvent(RubriqueQuery publicQuery, RubriqueQuery cachedQuery)
        {
            // Two queries match only when both DomaineId and DossierId are equal.
            return publicQuery.DomaineId.Equals(cachedQuery.DomaineId) && Object.Equals(publicQuery.DossierId, cachedQuery.DossierId);
        }

        protected override BusinessResult<IEnumerable<Rubrique>> LoadEntities(RubriqueQuery query)
        {
            BusinessResult<IEnumerable<Rubrique>> result =  new BusinessResult<IEnumerable<Rubrique>>();

            var callService = ServiceProviderHelper<IRubriqueService>.Instance.ChargerListeRubrique(query.DomaineId, query.DossierId);

            result.Merge(callService);

            result.Value = callService.Value;

            return result;
        }

        /// <summary>
        /// Méthode publique permettant de récupérer une rubrique
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="rubriqueId"></param>
        /// <returns></returns>
        public BusinessResult<Rubrique> ObtenirRubrique(int domaineId, Guid dossierId, Guid rubriqueId)
        {
            BusinessResult<Rubrique> result =  new BusinessResult<Rubrique>();

            RubriqueQuery query =  new RubriqueQuery();
            query.DomaineId = domaineId;
            query.DossierId = dossierId;

            // on passe par le provider global (celui qui charge toutes les rubriques)
            BusinessResult<IEnumerable<Rubrique>> result2 = base.GetEntities(query);
            result.Merge(result2);

            // SingleOrDefault throws when the heading is duplicated; an absent heading or a failed
            // load leaves Value null.
            result.Value = result2.Value == null ? null : result2.Value.SingleOrDefault(r => GuidHelper.IsEqual(r.Id, rubriqueId));

            return result;
        }
    }
}
