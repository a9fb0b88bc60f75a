/*
 * Builds the list of bank accounts offered for bank statements in a dossier and caches it in a
 * cache scoped to ObjectScope.Context. The list is loaded only for a dossier that is a company:
 * the company's bank accounts are queried, deactivated ones can be filtered out, and each
 * remaining account is turned into a CompteBancaireReleveBancaire. That conversion reads the
 * account's journal link through CompteBancaireCompteJournalDataProvider and its ledger account
 * through CompteDataProvider. A single-account lookup that misses the cache clears it and rebuilds
 * the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// XO03CompteBancaireReleveBancaireDataProvider
    /// </summary>
    public class CompteBancaireReleveBancaireDataProvider : BusinessDataProviderBase
    {
        #region Constructor
        static CacheDescription<Guid, CompteBancaireReleveBancaire> _cacheDescription = new CacheDescription<Guid, CompteBancaireReleveBancaire>(ObjectScope.Context);
        #endregion

        #region Properties
        public static new BusinessDataProviderDescription<CompteBancaireReleveBancaireDataProvider> Description
        {
            get { return _description; }
        }
        private static BusinessDataProviderDescription<CompteBancaireReleveBancaireDataProvider> _description = new BusinessDataProviderDescription<CompteBancaireReleveBancaireDataProvider>(ObjectScope.Context);

        /// <summary>
        /// Cache des releves bancaires
        /// </summary>
        private Cache<Guid, CompteBancaireReleveBancaire> CacheDescription
        {
            get { return InstanceFor(_cacheDescription); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Invalide de cache
        /// </summary>
        private void InvaliderDonnees()
        {
            // On vide le cache
            CacheDescription.Clear();
            // On invalide le cache
            CacheDescription.State = CacheState.Empty;
        }

        /// <summary>
        /// Obtient liste cache compte
        /// </summary>
        /// <param name="dossierId">Dossier identifiant</param>
        /// <param name="exerciceId">Exercice identifiant</param>
        /// <param name="ComptesActifsSeuls">Comptes comptables inactifs autorisés</param>
        /// <returns></returns>
        public BusinessResult<IEnumerable<CompteBancaireReleveBancaire>> ObtientListeCompteBancaireReleveBancaire(Guid dossierId, Guid exerciceId, bool ComptesActifsSeuls)
        {
            BusinessResult<IEnumerable<CompteBancaireReleveBancaire>> result = new BusinessResult<IEnumerable<CompteBancaireReleveBancaire>>();

            // The cache is filled only while it is Empty, so a later call with a different
            // ComptesActifsSeuls value gets the list built by the first call until the cache is
            // invalidated.
            if (CacheDescription.State == CacheState.Empty)
            {
                var dossierService = InstanceFor<DossierDataProvider>(DossierDataProvider.Description);
                BusinessResult<Dossier> resultDossier = dossierService.ChargerDossierCourant(dossierId);
                result.Merge(resultDossier);

                if (resultDossier.IsSuccess && resultDossier.Value != null)
                {
                    // For a dossier that is not a company nothing is loaded, so the cache stays
                    // Empty and the next call tries again.
                    if (resultDossier.Value.EstEntreprise)
                    {
                        var queryComptableCompteBancaire = new CompteBancaireFiltreQuery();
                        queryComptableCompteBancaire.TiersId = resultDossier.Value.DossierEntreprise.EntrepriseId;

                        BusinessResult<IEnumerable<Lanlavik.CFGIP.General.Tiers.CompteBancaire>> resultComptableCompteBancaire =
                            InstanceFor<Lanlavik.CFGIP.General.Parametres.Tiers.CompteBancaireQueryDataProvider>(Lanlavik.CFGIP.General.Parametres.Tiers.CompteBancaireQueryDataProvider.Description).GetEntities(queryComptableCompteBancaire);
                        result.Merge(resultComptableCompteBancaire);

                        if (resultComptableCompteBancaire.IsSuccess && resultComptableCompteBancaire.Value != null)
                        {
                            foreach (Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire in resultComptableCompteBancaire.Value)
                            {
                                //Filtre accordant les comptes toujours actifs seulement si Comptes actifs seuls est autorisé
                                if (ComptesActifsSeuls is false || (!compteBancaire.DateDesactivation.HasValue || (compteBancaire.DateDesactivation.HasValue  //comptes ouverts pleinement ou en partie
                                    && compteBancaire.DateDesactivation.Value.IsGreaterThanOrEqualTo(DateTime.Now, DateComparisonType.DateAndTime))))
                                {
                                    var retourConstructionElement = this.ConstruireCompteBancaireReleveBancaire(compteBancaire, dossierId, exerciceId);

                                    result.Merge(retourConstructionElement);

                                    // An element is cached only when its own construction
                                    // succeeded, so an account whose journal link or ledger
                                    // account failed to load is left out.
                                    if (retourConstructionElement.IsSuccess && retourConstructionElement.Value != null)
                                    {
                                        CacheDescription.Add(retourConstructionElement.Value);
                                    }
                                }
                            }

                            // Loaded is set only when every merged result succeeded. After any
                            // failure the state stays Empty, so the next call loads again.
                            if (result.IsSuccess)
                            {
                                CacheDescription.State = CacheState.Loaded;
                            }
                        }
                    }
                }
            }

            // The query is deferred, so it is evaluated when the caller enumerates it and returns
            // the cached entries sorted by ledger account number.
            result.Value = from c in CacheDescription.Values
						   orderby c.NumeroCompteComptable
						   select c;
            return result;
        }

        /// <summary>
        /// Obtient un compte cache compte
        /// </summary>
        /// <param name="compteBancaireId">Identifiant du compte bancaire à rechercher</param>
        /// <param name="dossierId">Dossier identifiant</param>
        /// <param name="exerciceId">Exercice identifiant</param>
        /// <returns></returns>
        public BusinessResult<CompteBancaireReleveBancaire> ObtientCompteBancaireReleveBancaire(Guid compteBancaireId, Guid dossierId, Guid exerciceId, bool comptesActifsSeuls)
        {
            BusinessResult<CompteBancaireReleveBancaire> result = new BusinessResult<CompteBancaireReleveBancaire>();
            // Value starts as a new empty object, so a caller whose account is not found gets that
            // empty object rather than null.
            result.Value = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CompteBancaireReleveBancaire();
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CompteBancaireReleveBancaire compteBancaireReleveBancaire = null;
            // A miss clears the whole cache and reloads the full list with the given filter,
            // rather than loading only the one account.
            if (!CacheDescription.TryGetByTechnicalKey(compteBancaireId, out compteBancaireReleveBancaire))
            {
                this.InvaliderDonnees();
                BusinessResult<IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CompteBancaireReleveBancaire>> resultListeCompteBancaireReleveBancaire
                    = this.ObtientListeCompteBancaireReleveBancaire(dossierId, exerciceId, comptesActifsSeuls);
                result.Merge(resultListeCompteBancaireReleveBancaire);
            }
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CompteBancaireReleveBancaire retour = null;
            // The cached entry replaces the empty default only when the reload, if one ran,
            // succeeded and the account is now in the cache.
            if (result.IsSuccess && CacheDescription.TryGetByTechnicalKey(compteBancaireId, out retour))
            {
                result.Value = retour;
            }
            return result;
        }

        /// <summary>
        /// Construit un element cache compte
        /// </summary>
        /// <param name="compteBancaire">Compte bancaire</param>
        /// <param name="dossierId">Dossier identifiant</param>
        /// <param name="exerciceId">Exercice identifiant</param>
        /// <returns></returns>
        private BusinessResult<CompteBancaireReleveBancaire> ConstruireCompteBancaireReleveBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire, Guid dossierId, Guid exerciceId)
        {
            BusinessResult<CompteBancaireReleveBancaire> result = new BusinessResult<CompteBancaireReleveBancaire>();
            result.Value = new CompteBancaireReleveBancaire();

            // Both strings stay empty when the account has no journal link, the link has no ledger
            // account, or that account lacks base or fiscal-year info. CreerLibelleCompte then
            // receives empty values.
            string numeroCompteComptable = string.Empty;
            string libelle = string.Empty;

            BusinessResult<CompteBancaireCompteJournal> compteBancaireCompteJournalResult = this.InstanceFor<CompteBancaireCompteJournalDataProvider>(CompteBancaireCompteJournalDataProvider.Description).ObtientCompteBancaireCompteJournal(compteBancaire.Id, dossierId, exerciceId);
            result.Merge(compteBancaireCompteJournalResult);

            if (compteBancaireCompteJournalResult.IsSuccess && compteBancaireCompteJournalResult.Value != null)
            {
                if (compteBancaireCompteJournalResult.Value.CompteComptableId.HasValue)
                {
                    BusinessResult<Compte> compteComplexere = InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description).ChargerCompteParId(dossierId, exerciceId, compteBancaireCompteJournalResult.Value.CompteComptableId.Value);
                    result.Merge(compteComplexere);
                    if (compteComplexere.IsSuccess && compteComplexere.Value != null && compteComplexere.Value.CompteInfosBase != null && compteComplexere.Value.CompteInfosExercice != null)
                    {
                        // The number comes from the base account info, while the label comes from
                        // the info for this fiscal year.
                        if (!compteComplexere.Value.CompteInfosBase.Compte.IsNullOrEmpty())
                        {
                            numeroCompteComptable = compteComplexere.Value.CompteInfosBase.Compte;
                        }
                        if (!compteComplexere.Value.CompteInfosExercice.Libelle.IsNullOrEmpty())
                        {
                            libelle = compteComplexere.Value.CompteInfosExercice.Libelle;
                        }
                    }
                }
            }

            // The element is built even if a lookup failed. The failure is carried in result,
            // which ObtientListeCompteBancaireReleveBancaire checks before caching the element.
            var retour = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CompteBancaireReleveBancaire();
            retour.CompteBancaireId = compteBancaire.Id;
            retour.NumeroCompteComptable = numeroCompteComptable;
            retour.Libelle = ReleveBancaireRules.CreerLibelleCompte(numeroCompteComptable, libelle, compteBancaire);
            result.Value = retour;

            return result;
        }
        #endregion
    }
}
