/*
 * Validates an automatic label, builds one from an accounting entry, and duplicates one into a
 * target folder. Validation runs every rule and collects each failure in one BusinessResult, so
 * the caller gets all invalid fields at once. Creation asks the data provider for the journal and
 * then the account, merges each lookup result into the returned result, and fills the label only
 * if no error was recorded. Duplication gives the label a new Id and folder, then points each
 * complementary label at that new Id and folder.
 */
using System;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Règles de gestion associées au libellé automatique
    /// </summary>
    public static class LibelleAutomatiqueRules
    {
        #region Methodes

        /// <summary>
        /// Contrôle la cohérence d'un libellé automatique
        /// </summary>
        /// <param name="libelleAuto">Libellé automatique</param>
        /// <param name="afficherErreursCriteres">indique si on affiche les erreurs aaociées aux critères ou non</param>
        /// <returns>Résultat du contrôle de validité</returns>
        public static BusinessResult ControlerLibelleAutomatique(ILibelleAutomatique libelleAuto, bool afficherErreursCriteres)
        {
            BusinessResult result = new BusinessResult();
            // Set once LibellePiece already carries the required-label error, so the recognition
            // check below does not put a second error on that same field.
            bool erreurLibelleDejaSignalee = false;

            // ****************************
            // Libellé de pièce
            // ****************************
            if (string.IsNullOrWhiteSpace(libelleAuto.LibellePiece) && libelleAuto.EstLibelleSaisie)
            {
                erreurLibelleDejaSignalee = true;

                result.AddError(
                     () => libelleAuto.LibellePiece,
                     BusinessErrorKindsCompta.Ecriture.LibAutoDonneeRequise,
                     "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueErrors.LibelleRequis");
            }

            // Recognition criteria and amount bounds are checked only for labels used as
            // recognition criteria. For other labels only the piece-label rule above applies.
            if (libelleAuto.EstCritereReconnaissance)
            {
                // ****************************
                // Critères de reconnaissance (critères de recherche + libellé reconnaissance)
                // ****************************
                if (string.IsNullOrWhiteSpace(libelleAuto.LibellePiece) &&
                    string.IsNullOrWhiteSpace(libelleAuto.LibelleReconnaissance) &&
                    string.IsNullOrWhiteSpace(libelleAuto.CodeOperation) &&
                    string.IsNullOrWhiteSpace(libelleAuto.CodeOperationSEPA) &&
                    string.IsNullOrWhiteSpace(libelleAuto.NumeroOperation))
                {
                    // Reached only when every text criterion is blank. E.g. with LibellePiece
                    // blank, EstLibelleSaisie true and afficherErreursCriteres false, the result
                    // holds LibelleRequis on LibellePiece and LibelleOuCritereRequis on
                    // LibelleReconnaissance only.
                    string messageErreur = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueErrors.LibelleOuCritereRequis";

                    if (!erreurLibelleDejaSignalee)
                    {
                        result.AddError(
                             () => libelleAuto.LibellePiece,
                             BusinessErrorKindsCompta.Ecriture.LibAutoDonneeRequise,
                             messageErreur);
                    }

                    result.AddError(
                         () => libelleAuto.LibelleReconnaissance,
                         BusinessErrorKindsCompta.Ecriture.LibAutoDonneeRequise,
                         messageErreur);
                    // The flag only decides whether the three operation fields are also marked;
                    // the check itself does not depend on it.
                    if (afficherErreursCriteres)
                    {
                        result.AddError(
                             () => libelleAuto.CodeOperation,
                             BusinessErrorKindsCompta.Ecriture.LibAutoDonneeRequise,
                             messageErreur);

                        result.AddError(
                             () => libelleAuto.CodeOperationSEPA,
                             BusinessErrorKindsCompta.Ecriture.LibAutoDonneeRequise,
                             messageErreur);

                        result.AddError(
                             () => libelleAuto.NumeroOperation,
                             BusinessErrorKindsCompta.Ecriture.LibAutoDonneeRequise,
                             messageErreur);
                    }
                }

                // ****************************
                // Montant de reconnaissance (CRI-74318)
                // ****************************
                if (libelleAuto.MontantMini.HasValue)
                {
                    // Bounds are compared only when both are set. A single bound passes, and equal
                    // bounds pass because the test is strictly greater.
                    if (libelleAuto.MontantMaxi.HasValue)
                    {
                        if (libelleAuto.MontantMini.Value > libelleAuto.MontantMaxi.Value)
                        {
                            // E.g. MontantMini 100 and MontantMaxi 50 put MontantInvalide on
                            // MontantMaxi.
                            result.AddError(() => libelleAuto.MontantMaxi,
                                            BusinessErrorKindsCompta.Ecriture.LibAutoDonneeInvalide,
                                            "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueErrors.MontantInvalide");
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Crée un libellé automatique depuis une écriture
        /// </summary>
        public static BusinessResult<LibelleAutomatique> CreerLibelleDepuisEcriture(
            Ecriture ecriture,
            Guid dossierId,
            IFournisseurDonneesEcriture fournisseurDonnees)
        {
            var resultLibelleAuto = new BusinessResult<LibelleAutomatique>();

            // The lookup uses the entry's own folder and exercise, while the new label is placed
            // in the dossierId given by the caller.
            var resultJournal = fournisseurDonnees.DonnerJournal(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
            resultLibelleAuto.Merge(resultJournal);
            // The not-found error is added only when the lookup itself reported no error, so a
            // failed lookup does not also produce JournalInexistant.
            if (resultLibelleAuto.IsSuccess && resultJournal.Value == null)
            {
                resultLibelleAuto.AddError(BusinessErrorKindsCompta.Journaux.ErreurJournalInexistant, "Common.Journaux.Erreurs.JournalInexistant");
            }

            // The account comes from the first movement, so the entry needs at least one movement;
            // First throws InvalidOperationException on an empty list. This lookup runs even when
            // the journal step has already failed.
            var resultCompte = fournisseurDonnees.DonnerCompte(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.ListeMouvement.First().MvtInfosBase.CompteId, Comptes.Enumerations.NiveauContenuCompte.Base);
            resultLibelleAuto.Merge(resultCompte);
            if (resultLibelleAuto.IsSuccess && resultCompte.Value == null)
            {
                resultLibelleAuto.AddError(BusinessErrorKindsCompta.Comptes.CompteInexistant, "Common.Comptes.Erreurs.CompteInexistant");
            }

            // Both not-found checks above add an error when a value is missing, so this branch
            // only runs when both resultJournal.Value and resultCompte.Value are set.
            if (resultLibelleAuto.IsSuccess)
            {
                resultLibelleAuto.Value = new LibelleAutomatique();

                // The new label is a typed label and not a recognition criterion, so
                // ControlerLibelleAutomatique will require its LibellePiece to be non-blank.
                resultLibelleAuto.Value.EstLibelleSaisie = true;
                resultLibelleAuto.Value.EstCritereReconnaissance = false;
                resultLibelleAuto.Value.Id = Guid.NewGuid();
                resultLibelleAuto.Value.DossierId = dossierId;

                resultLibelleAuto.Value.LibellePiece = ecriture.EcritureInfosBase.Libelle;

                // A treasury journal puts the same account code into both the treasury and
                // commitment codes; any other journal type fills only CodeCptAutresJournaux.
                if (resultJournal.Value.TypeJournal == TypeJournal.Tresorerie)
                {
                    resultLibelleAuto.Value.CodeCptTresorerie = resultCompte.Value.CompteInfosBase.Compte;
                    resultLibelleAuto.Value.CodeCompteEngagement = resultCompte.Value.CompteInfosBase.Compte;
                }
                else
                {
                    resultLibelleAuto.Value.CodeCptAutresJournaux = resultCompte.Value.CompteInfosBase.Compte;
                }

                // The movement label and number also come from the first movement only.
                resultLibelleAuto.Value.LibelleMouvement = ecriture.ListeMouvement.First().MvtInfosSaisie.Libelle;
                resultLibelleAuto.Value.NumeroMouvement = ecriture.ListeMouvement.First().MvtInfosSaisie.Numero;
            }

            return resultLibelleAuto;
        }

        /// <summary>
        /// Duplique un libellé automatique
        /// </summary>
        /// <param name="dossierCibleId">Dossier cible</param>
        /// <param name="libelleAutoSource">Libellé auto source</param>
        /// <returns>Libellé automatique dupliqué</returns>
        public static LibelleAutomatique DupliquerLibelleAutomatique(Guid dossierCibleId, LibelleAutomatique libelleAutoSource)
        {
            LibelleAutomatique libelleAutomatique = new LibelleAutomatique();
            libelleAutomatique = libelleAutoSource;
            // Id is replaced before the loop so each complementary label's LibelleAutomatiqueId
            // receives the new Id.
            libelleAutomatique.Id = Guid.NewGuid();
            libelleAutomatique.DossierId = dossierCibleId;

            // IsNullOrEmpty also covers a null list; in that case only the label's own Id and
            // folder change.
            if (!libelleAutomatique.LibellesComplementaires.IsNullOrEmpty())
            {
                foreach (var libelleAutoCompl in libelleAutomatique.LibellesComplementaires)
                {
                    libelleAutoCompl.Id = Guid.NewGuid();
                    libelleAutoCompl.DossierId = dossierCibleId;
                    libelleAutoCompl.LibelleAutomatiqueId = libelleAutomatique.Id;
                }
            }

            return libelleAutomatique;
        }

        #endregion
    }
}
