using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    /// <summary>
    /// Controleur des règles de modification des journaux pour les échanges prestataires
    /// </summary>
    public static class ControleurJournalRules
    {
        /// <summary>
        /// Contrôle le type du journal avant la modification
        /// </summary>
        /// <param name="typeDossier">Type journal dossier</param>
        /// <param name="typeFichier">Type journal fichier</param>
        /// <param name="codeJournal">Code journal fichier</param>
        /// <returns>Résultat métier de l'opération</returns>
        public static BusinessResult ControlerTypeJournal(TypeJournal typeDossier, TypeJournal typeFichier, string codeJournal)
        {
            var result = new BusinessResult();
            // An unknown file type never raises the warning, so an import that leaves the type
            // blank keeps the folder's type silently.
            if (typeFichier != TypeJournal.Inconnu && typeDossier != typeFichier)
            {
                // This is a warning, not an error, so the caller's IsSuccess stays true and the
                // import can go on with the folder's type.
                result.AddWarning(BusinessErrorKindsCompta.Journaux.ErreurTypeJournalNonModifiable, "Common.Journaux.Erreurs.TypeJournalDifferent", codeJournal, typeDossier, typeFichier);
            }
            return result;
        }

        /// <summary>
        /// Met à jour le numéro de pièce du journal si le numéro de pièce du fichier est supérieur à celui du journal existant.
        /// </summary>
        /// <param name="journalCourant">Journal en cours de mise à niveau</param>
        /// <param name="dernierNumeroPieceExistant">Dernier numéro de pièce exsitant</param>
        public static void MAJNumeroPiece(Journal journalCourant, string dernierNumeroPieceExistant)
        {     
            // The file number is compared against the journal's stored number after loading, and
            // only a strictly higher one replaces it, so re-importing an older file never lowers
            // the last entry number.
            if (NumeroPiece.EstNoPieceSuperieur(dernierNumeroPieceExistant, EcritureRules.NumeroPieceCharge(journalCourant.DernierNoPiece)))
            {
                // The number is written back in its saved form, the counterpart of the loading
                // call used in the comparison.
                journalCourant.DernierNoPiece = EcritureRules.NumeroPieceSauvegarde(dernierNumeroPieceExistant);
            }
        }


        /// <summary>
        /// Applique les règles de gestion du journal pour import en ajout
        /// </summary>
        /// <param name="journal">Journal</param>
        /// <param name="fournisseur">Fournisseur de données pour le partage</param>
        /// <returns>Résultat métier de l'opération</returns>
        public static BusinessResult ControlerRGImportAjout(Journal journal, IFournisseurDonneesEchangePrest fournisseur)
        {
            var result = new BusinessResult();

            // The creation right is checked first, and each later check runs only while the result
            // is still a success, so one refusal stops the chain and only the first blocking
            // message is reported.
            result.Merge(ControlerDroitCreation(journal.DossierId, journal.Code, fournisseur));
            if (result.IsSuccess)
            {
                result.Merge(ControlerRGImportCommune(journal, fournisseur));
                if (result.IsSuccess)
                {
                    result.Merge(ControlerClasseJournalAjout(journal, fournisseur));
                }
            }
            return result;
        }

        /// <summary>
        /// Applique les règles de gestion du journal pour import en modification
        /// </summary>
        /// <param name="journal">Journal</param>
        /// <param name="fournisseur">Fournisseur de données pour le partage</param>
        /// <param name="classeJournalExistant">Classe journal du journal existant</param>
        /// <param name="typeJournalExistant">Type du journal dossier existant</param>
        /// <param name="estJournalExistantMensuel">booléen de journal mensuel existant</param>
        /// <returns>Résultat métier de l'opération</returns>
        public static BusinessResult<bool> ControlerRGImportModification(Journal journal, IFournisseurDonneesEchangePrest fournisseur, ClasseEcriture classeJournalExistant,
            TypeJournal typeJournalExistant, bool estJournalExistantMensuel)
        {
            var result = new BusinessResult<bool> { Value = false };
            result.Merge(ControlerRGImportCommune(journal, fournisseur));
            if (result.IsSuccess)
            {
                result.Merge(ControlerClasseJournalModif(journal, fournisseur, classeJournalExistant));
                if (result.IsSuccess)
                {
                    // Whether the journal already holds entries drives every later rule in this
                    // branch: changes to the class, the monthly flag and the type all depend on
                    // it.
                    var resulAnyEcritureJournal = fournisseur.EstJournalMouvemente(journal.DossierId, journal.ExerciceId, journal.Id);
                    result.Merge(resulAnyEcritureJournal);
                    if (resulAnyEcritureJournal.IsSuccess)
                    {
                        // The class rule is asked only when the class actually changes, so an
                        // unchanged class is accepted even on a journal that has entries.
                        if (journal.ClasseEcriture != classeJournalExistant)
                        {
                            result.Merge(JournalRules.EstClasseModifiable(resulAnyEcritureJournal.Value));
                        }
                        // Each later rule runs only if the earlier ones passed, so a refused class
                        // change hides any monthly or type message.
                        if (result.IsSuccess && journal.EstMensuel != estJournalExistantMensuel)
                        {
                            result.Merge(JournalRules.DroitModificationEstMensuel(resulAnyEcritureJournal.Value, journal.TypeJournal));
                        }
                        if (result.IsSuccess)
                        {
                            var resultModifType = ControlerModificationTypeJournal(resulAnyEcritureJournal.Value, typeJournalExistant, journal.TypeJournal);
                            result.Merge(resultModifType);
                            // The returned value comes only from the type check, so it stays false
                            // whenever an earlier rule stopped the chain.
                            result.Value = resultModifType.Value;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Contrôle si changement du type journal modifiable
        /// </summary>
        /// <param name="estJournalMouvemente">Présence d'au moins une écriture dans le journal </param>
        /// <param name="typeJnlExistant">Type du journal avant modification</param>
        /// <param name="typeJnl">Type du journal après modification</param>
        /// <returns>Résultat métier de l'opération</returns>
        private static BusinessResult<bool> ControlerModificationTypeJournal(bool estJournalMouvemente, TypeJournal typeJnlExistant, TypeJournal typeJnl)
        {
            var result = new BusinessResult<bool> { Value = false };
            var resultModifType = JournalRules.ControlerModificationTypeJournal(estJournalMouvemente, typeJnlExistant, typeJnl, false); 
            // A success that still carries violations means the type change is allowed but worth
            // noting. It is turned into a true value and its warnings are dropped here instead of
            // being merged.
            if (resultModifType.IsSuccess && resultModifType.HasViolations())
            {
                result.Value = true;
            }
            else
            {
                // Any other outcome, whether a clean success or a failure, is merged as is, so the
                // value stays false.
                result.Merge(resultModifType);
            }
            return result;
        }

        /// <summary>
        /// Contrôle si classe écriture d'un nouveau journal est modifiable
        /// </summary>
        /// <param name="journal">Journal créé</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Résultat métier de l'opération</returns>
        private static BusinessResult ControlerClasseJournalAjout(Journal journal, IFournisseurDonneesEchangePrest fournisseur)
        {
            var result = new BusinessResult();
            // Only the general and CFONB cheque classes depend on folder preferences. Any other
            // class passes without loading them.
            if (journal.ClasseEcriture == ClasseEcriture.AChequesCFONB || journal.ClasseEcriture == ClasseEcriture.Normale)
            {
                var resultPref = fournisseur.ChargerSynthesePreferenceValeur(journal.DossierId);
                result.Merge(resultPref);
                // If the preferences are missing, no check is possible and the class is accepted.
                // A loading failure has already been merged above.
                if (resultPref.IsSuccess && resultPref.Value != null)
                {
                    var pref = resultPref.Value;
                    if (!JournalRules.DonnerListeClasseEcritureUtilisables(new List<ClasseEcriture> { ClasseEcriture.Normale, ClasseEcriture.AChequesCFONB }, pref).Contains(journal.ClasseEcriture))
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ErreurClasseJournal",
                             journal.Code, journal.ClasseEcriture);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Contrôle si classe d'un journal modifié est modifiable
        /// </summary>
        /// <param name="journal">journal à modifier</param>
        /// <param name="fournisseur">fournisseur de données</param>
        /// <param name="classeJournalExistant">Classe journal du journal existant</param>
        /// <returns>Résultat métier de l'opération</returns>
        private static BusinessResult ControlerClasseJournalModif(Journal journal, IFournisseurDonneesEchangePrest fournisseur, ClasseEcriture classeJournalExistant)
        {
            var result = new BusinessResult();
            // An unchanged class is never checked again, so an existing journal keeps a class that
            // the preferences may no longer allow.
            if (journal.ClasseEcriture != classeJournalExistant)
            {
                result.Merge(ControlerClasseJournalAjout(journal, fournisseur));
            }
            return result;
        }

        /// <summary>
        /// Applique les règles de gestion communes à l'ajout et à la modification du journal
        /// </summary>
        /// <param name="journal">Journal</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Résultat métier de l'opération</returns>
        private static BusinessResult ControlerRGImportCommune(Journal journal, IFournisseurDonneesEchangePrest fournisseur)
        {
            var result = new BusinessResult();
            var resAttributesCtrl = JournalRules.ControlerJournalRulesImport(journal);
            result.Merge(resAttributesCtrl);
            if (resAttributesCtrl.IsSuccess)
            {
                var resultExerc = fournisseur.DonnerPeriodeExercice(journal.DossierId, journal.ExerciceId);
                result.Merge(resultExerc);
                // A missing period skips the settings check without any error, and only a loading
                // failure stops the import.
                if (resultExerc.IsSuccess && resultExerc.Value != null)
                {
                    var periode = resultExerc.Value;
                    var resModifParamJnx = JournalRules.ControlerParametrageJournauxModifiable(periode);
                    result.Merge(resModifParamJnx);
                }
            }
            return result;
        }

        /// <summary>
        /// Contrôle du droit de création des journaux
        /// </summary>
        /// <param name="dossierId">ID du dossier</param>
        /// <param name="codeJournal">Code journal</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Résultat métier de l'opération</returns>
        private static BusinessResult ControlerDroitCreation(Guid dossierId, string codeJournal, IFournisseurDonneesEchangePrest fournisseur)
        {
            var result = new BusinessResult();
            var resultJournalEtalon = fournisseur.ChargerJournalEtalon(dossierId, codeJournal);
            result.Merge(resultJournalEtalon);
            // The creation right matters only when no reference journal exists for this code. A
            // journal that has one may always be created here.
            if (resultJournalEtalon.IsSuccess && resultJournalEtalon.Value == null)
            {
                var resultDossier = fournisseur.FournisseurDonneesParametrageTVA().ChargerDossierCourant(dossierId);
                result.Merge(resultDossier);
                if (resultDossier.IsSuccess && resultDossier.Value != null)
                {
                    var dossier = resultDossier.Value;
                    if (!JournalRules.EstAutoriseCreerJournal(dossier))
                    {
                        // A refused creation is an error, so ControlerRGImportAjout stops before
                        // the shared checks.
                        result.AddError(BusinessErrorKindsCompta.Journaux.CodeJournauxErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CreationJournalInterditeEtalon",
                            codeJournal);
                    }
                }
            }
            return result;
        }
    }
}
