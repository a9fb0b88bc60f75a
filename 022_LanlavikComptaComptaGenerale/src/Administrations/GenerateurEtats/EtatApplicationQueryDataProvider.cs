using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// DataProvider d'<see cref="Etat"/>
    /// </summary>
    public class EtatApplicationQueryDataProvider : QueryBusinessDataProviderBase<EtatApplicationQueryDataProvider, EntityKey, Etat, EtatQuery>
    {

        static EtatApplicationQueryDataProvider()
        {
            // A custom equality handler decides when a new query can reuse entities cached for an
            // earlier one.
            Description.QueryCacheDescription = new QueryCacheDescription<EntityKey, Etat, EtatQuery>();
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }

        #region Private properties
        private DroitsComptaDataProvider droitsDP
        {
            get
            {
                return InstanceFor<DroitsComptaDataProvider>(DroitsComptaDataProvider.DefaultDescription);
            }
        }
        #endregion Private properties

        #region Implements

        private static bool QueryCacheDescription_AreEqualsEvent(EtatQuery publicQuery, EtatQuery cachedQuery)
        {
            // Every flag that changes which reports are loaded must match; ContexteTravail,
            // FiltrerConditions and DossierId are not compared here.
            bool retour =
                (publicQuery.UniquementEtatActif == cachedQuery.UniquementEtatActif)
                && (publicQuery.EstDossierTest == cachedQuery.EstDossierTest)
                && publicQuery.AppelerDepuisTortaLia == cachedQuery.AppelerDepuisTortaLia
                && publicQuery.ChargerEtatGestion == cachedQuery.ChargerEtatGestion
                && publicQuery.ChargerEtatAtelier == cachedQuery.ChargerEtatAtelier
                && publicQuery.ClasseEcriture == cachedQuery.ClasseEcriture
                && publicQuery.ChargerEtatCtrlCoherence == cachedQuery.ChargerEtatCtrlCoherence
                && Equals(publicQuery.CodeCollaborateur, cachedQuery.CodeCollaborateur);

				
            // On vérifie la liste des types d'états
            if (retour)
            {
                // A null list matches only another null list; null and an empty list are treated
                // as different.
                if (publicQuery.ListeTypeEtat == null && cachedQuery.ListeTypeEtat != null
                    || (publicQuery.ListeTypeEtat != null && cachedQuery.ListeTypeEtat == null))
                {
                    retour = false;
                }
                else if (publicQuery.ListeTypeEtat != null && cachedQuery.ListeTypeEtat != null)
                {
                    if (publicQuery.ListeTypeEtat.Count == cachedQuery.ListeTypeEtat.Count)
                    {
                        // With equal counts, the lists match when every requested type is also in
                        // the cached list, so order does not matter.
                        retour = publicQuery.ListeTypeEtat.Intersect(cachedQuery.ListeTypeEtat).Count() == publicQuery.ListeTypeEtat.Count;
                    }
                    else
                    {
                        retour = false; // Listes de tailles différentes => les listes ne sont pas pareilles.
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Donnant la version de la requête qui sera stockée comme clé de récupération des entités du cache
        /// (qui sert à la comparaison avec les nouvelles requêtes). Typiquement, c'est une copie de la requête
        /// avec les éventuelles propriétés non pertinentes pour le cache réinitialisées.
        /// </summary>
        /// <param name="publicQuery">The public query.</param>
        /// <returns>
        /// La requête qui sera stockée comme référence pour le cache.
        /// </returns>
        protected override EtatQuery ConvertToCachedQuery(EtatQuery publicQuery)
        {
            // The stored list of report types holds only the types the collaborator is allowed to
            // see, so the key already reflects the user's rights.
            return new EtatQuery
            {
                AppelerDepuisTortaLia = publicQuery.AppelerDepuisTortaLia,
                ChargerEtatAtelier = publicQuery.ChargerEtatAtelier,
                ChargerEtatGestion = publicQuery.ChargerEtatGestion,
                ClasseEcriture = publicQuery.ClasseEcriture,
                ContexteTravail = publicQuery.ContexteTravail,
                EstDossierTest = publicQuery.EstDossierTest,
                FiltrerConditions = publicQuery.FiltrerConditions,
                ListeTypeEtat = EtatDroitHelper.VerifierDroitTypeEtat(publicQuery.ListeTypeEtat, publicQuery.CodeCollaborateur, publicQuery.DossierId, droitsDP),
                UniquementEtatActif = publicQuery.UniquementEtatActif,
                DossierId = publicQuery.DossierId,
                CodeCollaborateur = publicQuery.CodeCollaborateur,
                ChargerEtatCtrlCoherence = publicQuery.ChargerEtatCtrlCoherence
            };
        }


        /// <summary>
        /// Indique si les entités chargées doivent être filtrées après chargement
        /// </summary>
        /// <param name="cachedQuery">requete chargé en cache</param>
        /// <param name="publicQuery">requete chargé pour l'itération en cours</param>
        /// <returns>
        /// <c>true</c> si un filtrage est nécessaire après chargement ; sinon, <c>false</c>.
        /// </returns>
        protected override bool NeedFilterAfterLoadEntities(EtatQuery cachedQuery, EtatQuery publicQuery)
        {
            // Filtering always runs, so the module rights check in ConvertToPublicResult applies
            // even when the result comes from the cache.
            return true;
        }

        /// <summary>
        /// Converts the internal result, a data-set of several records, into the data result expected by the public call.
        /// </summary>
        /// <param name="publicQuery">The public query the caller sent.</param>
        /// <param name="cachedResult">The cached result.</param>
        /// <returns>
        /// The expected result for the query.
        /// </returns>
        /// <remarks>
        /// As an example : get from a set of 100 invoices, the one for the given customer.
        /// </remarks>
        protected override BusinessResult<IEnumerable<Etat>> ConvertToPublicResult(EtatQuery publicQuery, IEnumerable<Etat> cachedResult)
        {
            BusinessResult<IEnumerable<Etat>> result = new BusinessResult<IEnumerable<Etat>>();

            // The module check is done per request rather than in the cached data, because it
            // depends on the collaborator and on SpecificitesAgricoles, which the cache key does
            // not hold.
            if (publicQuery.FiltrerDroitModule)
            {
                // Retrait des états pour lesquelles le droit sur le module n'est pas respecté.
                List<Etat> listeEtatsAutorises = new List<Etat>();
                foreach (Etat etat in cachedResult)
                {
                    if (EtatDroitHelper.VerifierDroitModule(publicQuery, etat, droitsDP))
                        listeEtatsAutorises.Add(etat);
                }
                result.Value = listeEtatsAutorises;
            }
            else
            {
                result.Value = cachedResult;
            }
            return result;
        }

        /// <summary>
        /// Loads the cached entities.
        /// </summary>
        /// <param name="query">Query describing the data to load.</param>
        /// <remarks storedAs="void">
        /// This method will hit the database in order to load the data needed for the cache.
        /// </remarks>
        protected override BusinessResult<IEnumerable<Etat>> LoadEntities(EtatQuery query)
        {
            BusinessResult<IEnumerable<Etat>> result = new BusinessResult<IEnumerable<Etat>>();

            // charger le streaming
            using (var reponseStream = ServiceProviderHelper<IGEEtatStreamingService>.Instance.ChargerListeEtat(query))
            {
                result.Merge(reponseStream.Br);
                if (result.IsSuccess)
                {
                    // The list is set only on success; otherwise Value is left at its default and
                    // the errors are carried in the result.
                    result.Value = reponseStream.ListeEtat;
                }
            }

            return result;
        }
        #endregion Implements

    }
}
