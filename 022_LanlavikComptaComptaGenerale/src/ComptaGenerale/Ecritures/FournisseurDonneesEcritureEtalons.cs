using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Service de la base de données étalon pour les écritures
    /// </summary>
    public class FournisseurDonneesEcritureEtalons : BusinessDataProviderBase, IFournisseurDonneesEcritureEtalons
    {
        /// <summary>
        /// Description du fournisseur de données métier.
        /// </summary>
        public static BusinessDataProviderDescription<FournisseurDonneesEcritureEtalons> Description
        {
            get { return FournisseurDonneesEcritureEtalons._description; }
        }
        /// <summary>
        /// One provider instance per session scope, so the local caches refreshed after each
        /// creation belong to that session.
        /// </summary>
        private static BusinessDataProviderDescription<FournisseurDonneesEcritureEtalons> _description = new BusinessDataProviderDescription<FournisseurDonneesEcritureEtalons>(ObjectScope.Context);
        
        /// <summary>
        /// Créer le compte dans le dossier actif. Si l'étalon maitre est renseigné, le compte sera créé depuis l'etalon maitre en priorité (avec le plan de tva de l'étalon maitre). Sinon, on refait la même opération avec l'étalon annexe. Si les deux n'existent pas, on retourne une erreur.
        /// </summary>
        /// <param name="dossierCibleId">Id du dossier cible</param>
        /// <param name="exerciceCibleId">Id de l'exercice cible où le compte est à créer</param>
        /// <param name="codeCompte">Code du compte à créer</param>
        /// <param name="dossierEtalonMaitreId">Id du dossier étalon maitre où le compte peut être trouvé</param>
        /// <param name="domaineEtalonMaitreId">Id du domaine pour le dossier étalon maitre (pour un utilisateur multichannel)</param>
        /// <param name="tailleNumeroCompteDossier">Taille des numéro de compte du dossier</param>
        /// <returns>résultat de la création (+ messages d'information/avertissement)</returns>
        public BusinessResult<ResultatCreation> CreerCompte(Guid dossierCibleId, Guid exerciceCibleId, string codeCompte, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId, int tailleNumeroCompteDossier)
        {
            // The server looks the code up in the master reference file first, then in the
            // secondary one, and fails if neither has it; the client only forwards the identifiers
            // and the account number size.
            BusinessResult<ResultatCreation> result = ServiceProviderHelper<ICompteService>.Instance.CreerCompteDepuisEtalonParNumero(dossierCibleId, exerciceCibleId, codeCompte, dossierEtalonMaitreId, domaineEtalonMaitreId, tailleNumeroCompteDossier);
            // The cache is refreshed only after a successful creation, since result.Value is the
            // created set that Synchroniser copies into the local caches; on failure the server
            // messages are returned unchanged.
            if (result.IsSuccess)
            {
                // Merge keeps the creation messages and adds any synchronisation errors, so a
                // successful creation can still come back as a failure if the cache refresh fails.
                result.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierCibleId, exerciceCibleId, result.Value, ProvenanceCreation.Compte));
            }
            return result;
        }

        /// <summary>
        /// Créer le journal dans le dossier actif. Si l'étalon maitre est renseigné, le journal sera créé depuis l'etalon maitre en priorité. Sinon, on refait la même opération avec l'étalon annexe. Si les deux n'existent pas, on retourne une erreur.
        /// </summary>
        /// <param name="dossierCibleId">Id du dossier cible</param>
        /// <param name="exerciceCibleId">Id de l'exercice cible où le journal est à créer</param>
        /// <param name="codeJournal">Code du journal à créer</param>
        /// <param name="dossierEtalonMaitreId">Id du dossier étalon maitre</param>
        /// <param name="domaineEtalonMaitreId">Id du domaine pour le dossier étalon maitre (pour un utilisateur multichannel)</param>
        /// <param name="tailleNumeroCompteDossier">Taille des numéro de compte du dossier</param>
        /// <returns>résultat de la création (+ messages d'information/avertissement)</returns>
        public BusinessResult<ResultatCreation> CreerJournal(Guid dossierCibleId, Guid exerciceCibleId, string codeJournal, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId, int tailleNumeroCompteDossier)
        {
            // The trailing false is passed as a fixed value; this method never lets the caller
            // choose it.
            BusinessResult<ResultatCreation> result = ServiceProviderHelper<IJournalService>.Instance.CreerJournalDepuisEtalonParCode(dossierCibleId, exerciceCibleId, codeJournal, dossierEtalonMaitreId, domaineEtalonMaitreId, tailleNumeroCompteDossier, false);
            if (result.IsSuccess)
            {
                // ProvenanceCreation.Journal tells Synchroniser which kind of object was created,
                // so that the matching caches are refreshed.
                result.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierCibleId, exerciceCibleId, result.Value, ProvenanceCreation.Journal));
            }
            return result;
        }

        /// <summary>
        /// Créer la TVA dans le dossier actif. Si l'étalon maitre est renseigné, la TVA sera créé depuis l'etalon maitre en priorité (avec le plan de tva de l'étalon maitre). Sinon, on refait la même opération avec l'étalon annexe. Si les deux n'existent pas, on retourne une erreur.
        /// </summary>
        /// <param name="dossierCibleId">Id du dossier cible</param>
        /// <param name="exerciceCibleId">Id de l'exercice cible où la TVA est à créer</param>
        /// <param name="codeTVA">Code de la TVA à créer</param>
        /// <param name="dossierEtalonMaitreId">Id du dossier étalon maitre où la TVA peut être trouvé</param>
        /// <param name="domaineEtalonMaitreId">Id du domaine pour le dossier étalon maitre (pour un utilisateur multichannel)</param>
        /// <param name="tailleNumeroCompteDossier">Taille des numéro de compte du dossier</param>
        /// <returns>résultat de la création (+ messages d'information/avertissement)</returns>
        public BusinessResult<ResultatCreation> CreerTVA(Guid dossierCibleId, Guid exerciceCibleId, string codeTVA, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId, int tailleNumeroCompteDossier)
        {
            // The account number size is passed here as well as for accounts and journals, but not
            // for analytic activities or quantities.
            BusinessResult<ResultatCreation> result = ServiceProviderHelper<ITVAService>.Instance.CreerTvaDepuisEtalonParCode(dossierCibleId, exerciceCibleId, codeTVA, dossierEtalonMaitreId, domaineEtalonMaitreId, tailleNumeroCompteDossier);
            if (result.IsSuccess)
            {
                // Same order as for accounts: create on the server first, then refresh the local
                // caches of the target file and financial year.
                result.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierCibleId, exerciceCibleId, result.Value, ProvenanceCreation.Tva));
            }
            return result;
        }

        /// <summary>
        /// Créer l'activité analytique dans le dossier actif. <br/>
        /// Si l'étalon maitre est renseigné, l'activité sera créé depuis l'etalon maitre en priorité (avec le plan de tva de l'étalon maitre). Sinon, on refait la même opération avec l'étalon annexe. <br/>
        /// Si les deux n'existent pas, on retourne une erreur.
        /// </summary>
        /// <param name="dossierCibleId">Id du dossier cible</param>
        /// <param name="exerciceCibleId">Id de l'exercice cible où l'activité est à créer</param>
        /// <param name="codeActivite">Code de l'activité à créer</param>
        /// <param name="dossierEtalonMaitreId">Id du dossier étalon maitre où l'activité peut être trouvée</param>
        /// <param name="domaineEtalonMaitreId">Id du domaine pour le dossier étalon maitre (pour un utilisateur multichannel)</param>
        /// <returns>résultat de la création (+ messages d'information/avertissement)</returns>
        public BusinessResult<ResultatCreation> CreerActivitesAnalytique(Guid dossierCibleId, Guid exerciceCibleId, CodeActivite codeActivite, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId)
        {
            // The activity code is passed as a CodeActivite value rather than a string; no account
            // number size is needed.
            BusinessResult<ResultatCreation> result = ServiceProviderHelper<IActiviteService>.Instance.CreerActiviteDepuisEtalonParCode(dossierCibleId, exerciceCibleId, codeActivite, dossierEtalonMaitreId, domaineEtalonMaitreId);
            if (result.IsSuccess)
            {
                // The cache is refreshed only on success, as in the other creation methods.
                result.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierCibleId, exerciceCibleId, result.Value, ProvenanceCreation.Activite));
            }
            return result;
        }

        /// <summary>
        /// Créer la quantité analytique dans le dossier actif. <br/>
        /// Si l'étalon maitre est renseigné, la quantité sera créé depuis l'étalon maitre en priorité (avec le plan de tva de l'étalon maitre). Sinon, on refait la même opération avec l'étalon annexe. <br/>
        /// Si les deux n'existent pas, on retourne une erreur.
        /// </summary>
        /// <param name="dossierCibleId">Id du dossier cible</param>
        /// <param name="exerciceCibleId">Id de l'exercice cible où la quantité est à créer</param>
        /// <param name="codeQuantite">Code de la quantité à créer</param>
        /// <param name="dossierEtalonMaitreId">Id du dossier étalon maitre où la quantité peut être trouvée</param>
        /// <param name="domaineEtalonMaitreId">Id du domaine pour le dossier étalon maitre (pour un utilisateur multichannel)</param>
        /// <returns>résultat de la création (+ messages d'information/avertissement)</returns>
        public BusinessResult<ResultatCreation> CreerQuantitesAnalytique(Guid dossierCibleId, Guid exerciceCibleId, string codeQuantite, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId)
        {
            // The quantity code is a plain string, unlike the activity code.
            BusinessResult<ResultatCreation> result = ServiceProviderHelper<IQuantiteService>.Instance.CreerQuantiteDepuisEtalonParCode(dossierCibleId, exerciceCibleId, codeQuantite, dossierEtalonMaitreId, domaineEtalonMaitreId);
            if (result.IsSuccess)
            {
                result.Merge(ResultatCreationCacheManager.Synchroniser(this, dossierCibleId, exerciceCibleId, result.Value, ProvenanceCreation.Quantite));
            }
            return result;
        }
    }
}
