/*
 * Loads the loans of the current folder, filtered by repayment stage and optionally by a list of
 * categories, and caches the results per query in context scope. The static constructor sets up
 * the cache and its query equality test. LoadEntities fetches the loans by stage from
 * IEmpruntService and filters them in memory by category.
 */
#region
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Liste;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
#endregion
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders
{
    /// <summary>
    /// Classe EmpruntDataProvider
    /// </summary>
    public class EmpruntDataProvider : QueryBusinessDataProviderBase<EmpruntDataProvider, Guid, Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, ListeEmpruntParams>
    {
        #region Constructors

        /// <summary>
        /// Constructeur statique permettant de gérer le cache
        /// </summary>
        static EmpruntDataProvider()
        {
            // Set up once for the type. AreEqualsEvent decides whether a new query can reuse a
            // cached result.
            Description.QueryCacheDescription = new QueryCacheDescription<Guid, Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt, ListeEmpruntParams>(ObjectScope.Context);
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        /// <summary>
        /// Fonction de comparaison de query
        /// </summary>
        /// <param name="publicQuery">La query public</param>
        /// <param name="cachedQuery">La query en cache</param>
        /// <returns>True si les query sont identiques</returns>
        private static bool QueryCacheDescription_AreEqualsEvent(ListeEmpruntParams publicQuery, ListeEmpruntParams cachedQuery)
        {
            // Queries match when their stages are equal and either both category lists are null,
            // or both have the same count and Compare returns true. For example, a null list never
            // matches an empty list.
            return publicQuery.StadeRemboursement.Equals(cachedQuery.StadeRemboursement) &&
                    ((publicQuery.Categories == null && cachedQuery.Categories == null) ||
                     (publicQuery.Categories != null && cachedQuery.Categories != null &&
                        publicQuery.Categories.Count == cachedQuery.Categories.Count &&
                        publicQuery.Categories.Compare(cachedQuery.Categories)));
        }
        #endregion
        #region Overrides

        /// <summary>
        /// Fonction d'encapsulation du fetch du data provider
        /// </summary>
        protected override BusinessResult<IEnumerable<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>> LoadEntities(ListeEmpruntParams query)
        {
            BusinessResult<IEnumerable<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>> br = new BusinessResult<IEnumerable<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>>();
            if (query == null)
            {
                throw new ArgumentNullException("query");
            }
            if (!query.StadeRemboursement.HasValue)
            {
                // A missing stage defaults to Actif. The query object itself is changed, so the
                // caller's query also holds Actif afterwards.
                query.StadeRemboursement = EnumStadeRemboursementEmprunt.Actif;
            }
            BusinessResult result;
            IEnumerable<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> entities = ServiceProviderHelper<IEmpruntService>.Instance.ChargerListeEmpruntStadeRemboursement(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, query.StadeRemboursement.Value, out result);
            // Service errors are merged into the result but do not stop the filtering.
            br.Merge(result);
            if (query.Categories != null)
            {
                // The Where is deferred, so the filter runs only when the result is enumerated.
                // Each loan must have Description.Categorie set, because .Value is read.
                br.Value = entities.Where(e => query.Categories.Contains(e.Description.Categorie.Value));
            }
            else
            {
                br.Value = entities;
            }
            return br;
        }
        #endregion
    }
}
