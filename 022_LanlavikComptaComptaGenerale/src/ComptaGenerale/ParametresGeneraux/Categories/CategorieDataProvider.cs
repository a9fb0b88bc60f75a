using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// DataProvider chargeant les categories d'un dossier et de son étalon à la demande
    /// </summary>
    public class CategorieDataProvider : QueryBusinessDataProviderBase<CategorieDataProvider, Guid, Categorie, CategorieQuery>
    {
        /// <summary>
        /// The cache keeps one result per request, scoped to the file, so the same query is not
        /// reloaded.
        /// </summary>
        static CategorieDataProvider()
        {
            // La description de cache par requete permet de stoquer un résultat de données par requete
            Description.QueryCacheDescription = new QueryCacheDescription<Guid, Categorie, CategorieQuery>(ObjectScope.Context);
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        /// <summary>
        /// Méthode appelée par le cache pour identifier si deux queries portent sur les mêmes données, 
        /// de manière à ne pas recharger un requête déjà chargée
        /// </summary>
        /// <param name="publicQuery">La requete publique</param>
        /// <param name="cachedQuery">La requete cache</param>
        /// <returns>true si les deux requetes demandent les mêmes données, false sinon</returns>
        private static bool QueryCacheDescription_AreEqualsEvent(CategorieQuery publicQuery, CategorieQuery cachedQuery)
        {
            // Only DossierId is compared, so two queries for the same file with different
            // DomaineId share one cached result.
            return Object.Equals(publicQuery.DossierId, cachedQuery.DossierId);
        }

        /// <summary>
        /// Méthode publique permettant de récupérer une catégorie
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="categorieId"></param>
        /// <returns></returns>
        public BusinessResult<Categorie> ObtenirCategorie(int domaineId, Guid dossierId, Guid categorieId)
        {
            BusinessResult<Categorie> result = new BusinessResult<Categorie>();

            CategorieQuery query = new CategorieQuery();
            query.DomaineId = domaineId;
            query.DossierId = dossierId;

            // on passe par le provider global (celui qui charge tout les catégories)
            BusinessResult<IEnumerable<Categorie>> result2 = base.GetEntities(query);
            result.Merge(result2);

            // Value stays null when the category is absent or when loading failed; SingleOrDefault
            // still throws when the category appears twice.
            result.Value = result2.Value == null ? null : result2.Value.SingleOrDefault(c => GuidHelper.IsEqual(c.Id, categorieId));

            return result;
        }

        protected override BusinessResult<IEnumerable<Categorie>> LoadEntities(CategorieQuery query)
        {
            BusinessResult<IEnumerable<Categorie>> result = new BusinessResult<IEnumerable<Categorie>>();

            // The service returns the categories of the file together with those of its template.
            var callService = ServiceProviderHelper<ICategorieService>.Instance.ChargerListeCategorieDossierEtEtalon(query.DomaineId, query.DossierId);
            result.Merge(callService);

            result.Value = callService.Value;

            return result;
        }
    }
}
