/*
 * Reads a third party's bank accounts through the bank account service and picks one account out
 * of them with CompteBancaireRules. The static constructor sets up a context-scoped query cache
 * whose queries count as equal when their TiersId matches. LoadEntities is the override that
 * fetches the accounts for one TiersId. Both public lookups build such a query, go through the
 * inherited GetEntities, merge its messages into their own result and apply a rule only when the
 * read succeeded with a non-null list.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using IProxyService = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.ICompteBancaireService>;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Implementation du data provider de l'entité <see cref="CompteBancaire"/> de niveau transactionnel.
    /// </summary>
    public class CompteBancaireQueryDataProvider :  QueryBusinessDataProviderBase<CompteBancaireQueryDataProvider, Guid, CompteBancaire, CompteBancaireFiltreQuery>
    {
        static CompteBancaireQueryDataProvider()
        {
            Description.QueryCacheDescription = new QueryCacheDescription<Guid, CompteBancaire, CompteBancaireFiltreQuery>(ObjectScope.Context);
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        /// <summary>
        /// Only TiersId is compared, so two filters for the same third party are treated as the
        /// same cached query whatever else they carry.
        /// </summary>
        private static bool QueryCacheDescription_AreEqualsEvent(CompteBancaireFiltreQuery publicQuery, CompteBancaireFiltreQuery cachedQuery)
        {
            return publicQuery.TiersId == cachedQuery.TiersId;
        }

        /// <summary>
        /// Chargement des donnees
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        protected override BusinessResult<IEnumerable<CompteBancaire>> LoadEntities(CompteBancaireFiltreQuery query)
        {
            BusinessResult rResult = new BusinessResult();
            List<CompteBancaire> compteBancaires = new List<CompteBancaire>();

            BusinessResult<IEnumerable<CompteBancaire>> lbusinessResult = new BusinessResult<IEnumerable<CompteBancaire>>();

            // The service returns the list and reports its messages into rResult, which is merged
            // into the returned result below.
            compteBancaires = IProxyService.Instance.LireComptesBancairesTiers(query.TiersId, rResult);

            lbusinessResult.Merge(rResult);
            lbusinessResult.Value = compteBancaires.ToList();

            return lbusinessResult;
        }

        /// <summary>
        /// Lire un compte bancaire d'un tiers.
        /// </summary>
        /// <param name="tiersId"></param>
        /// <param name="codeBanque"></param>
        /// <param name="codeGuichet"></param>
        /// <param name="numeroCompte"></param>
        /// <returns></returns>
        public BusinessResult<CompteBancaire> DonnerCompteBancaire(Guid tiersId, string codeBanque, string codeGuichet, string numeroCompte)
        {
            var reponse = new BusinessResult<CompteBancaire>();
            // Only TiersId is set, so every lookup for a given third party builds a query that
            // matches the same cached query under the equality above.
            var query = new CompteBancaireFiltreQuery() { TiersId = tiersId };
            var results = GetEntities(query);
            reponse.Merge(results);
            // Without a successful, non-null list the response carries only the merged messages
            // and no account.
            if (results.IsSuccess && results.Value != null)
            {
                reponse.Value = CompteBancaireRules.DonnerCompteBancaire(results.Value, codeBanque, codeGuichet, numeroCompte);
               

            }
            return reponse;


        }

        /// <summary>
        /// Lire le premier compte bancaire d'un tiers ouvert.
        /// </summary>
        /// <param name="tiersId"></param>
        /// <param name="numeroCompte"></param>
        /// <returns></returns>
        public BusinessResult<CompteBancaire> DonnerCompteBancaireOuvertEnPremier(Guid tiersId, string codeBanque, string codeGuichet, string numeroCompte)
        {
            var reponse = new BusinessResult<CompteBancaire>();
            var query = new CompteBancaireFiltreQuery() { TiersId = tiersId };
            var results = GetEntities(query);
            reponse.Merge(results);
            if (results.IsSuccess && results.Value != null)
            {
                // The read is the same as in DonnerCompteBancaire; only the selection rule
                // differs, and that rule is left to DonnerCompteBancaireOuvertEnPremier in
                // CompteBancaireRules.
                reponse.Value = CompteBancaireRules.DonnerCompteBancaireOuvertEnPremier(results.Value, codeBanque, codeGuichet, numeroCompte);
            }
            return reponse;
        }
    }
}
