/*
 * Validates and applies a change to an accounting period (exercice) from the UI. ModifierExercice
 * loads the current dossier's general preferences and, when the web fixed-asset module can be
 * activated, the linked accounting file id. It then loads the dossier's periods, finds the stored
 * copy of the edited period and its successor, and asks EstPossibleModifierExercice for
 * permission. That check chains an interop check, a service check and, when the end date moves, a
 * lookup for entries in the shifted range that may ask the user to confirm. Every result is
 * accumulated with Merge, so the first failure stops the flow and is returned with its violations.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public static class ModificationExerciceUIManager
    {
        /// <summary>
        /// Vérifier validité modification exercice. Autoriser modification si ecritures dans période de transition/elargissement
        /// </summary>
        /// <param name="exerciceAvecModification"></param>
        /// <param name="exerciceSansModification"></param>
        /// <param name="exerciceSuivant"></param>
        /// <returns></returns>
        private static BusinessResult<bool> EstPossibleModifierExercice(Exercice exerciceAvecModification, Exercice exerciceSansModification, Exercice exerciceSuivant, bool estModuleImmobilisationWeb)
        {
            //Vérification intéropérabilité
            var resultatIntero = new BusinessResult<bool>();

            // Value starts true so that, when every check passes and no entries sit in the
            // transition range, the change is allowed without asking the user.
            resultatIntero.Value = true;
            resultatIntero.Merge(ExerciceServiceManager.EstPossibleModifierExerciceInterop(exerciceAvecModification, exerciceSansModification, exerciceSuivant, estModuleImmobilisationWeb));

            // When the interop check fails, the remote service is not called; ModifierExercice
            // tests IsSuccess before Value, so the true Value left here is not acted on.
            if (!resultatIntero.IsSuccess)
            {
                return resultatIntero;
            }

            // Vérifier auprès du service que la modification de l'exercice est possible
            BusinessResult<bool> resultatVerification = ServiceProviderHelper<IExerciceService>.Instance
                .EstPossibleModifierExercice(exerciceAvecModification.DossierId, exerciceAvecModification.Id, exerciceAvecModification.DtDeb, exerciceAvecModification.DtFin, exerciceAvecModification.CodeAlpha);
            // Merging records the service's errors, but its own answer is read directly from
            // resultatVerification.Value in the condition below.
            resultatIntero.Merge(resultatVerification);

            // Seule une modification de la date de fin peut déplacer des écritures
            if (resultatIntero.IsSuccess
                && resultatVerification.Value
                && ExerciceRules.SontDeuxDatesModifiees(exerciceSansModification, exerciceAvecModification)
                && ExerciceRules.EstDateFinModifiee(exerciceSansModification, exerciceAvecModification))
            {
                DateTime dateDebutPeriode;
                DateTime dateFinPeriode;

                // ExerciceRules derives, from the old and new versions of the period, the bounds
                // of the date range whose entries would change period.
                ExerciceRules.ObtenirDatePeriodeTransition(exerciceSansModification, exerciceAvecModification, out dateDebutPeriode, out dateFinPeriode);

                // S'il n'y a pas d'écritures dans cet intervalle, pas de problème
                BusinessResult<bool> resultatEcritures = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IEcritureService>.Instance
                    .ExisteEcritureDansIntervalle(exerciceAvecModification.DossierId, dateDebutPeriode, dateFinPeriode, null, null);
                resultatIntero.Merge(resultatEcritures);

                // The user is only asked when entries exist in the range; with none, Value keeps
                // the true set at the start.
                if (resultatIntero.IsSuccess && resultatEcritures.Value)
                {
                    // S'il y a des écritures dans la plage, afficher le message explicatif
                    string message = "ComptaGenerale.Periodes.Exercices.ModificationExerciceForm.";

                    // The message key suffix depends on the direction of the move, comparing date
                    // parts only: an end moved from 31/12 to 30/11 is earlier and picks C; a move
                    // from 31/12 to 31/01 picks D.
                    if (DateHelper.IsLessThan(exerciceAvecModification.DtFin, exerciceSansModification.DtFin, DateComparisonType.DateOnly))
                    {
                        message += "MsgConfirmationEcrDansTransitionC";
                    }
                    else
                    {
                        message += "MsgConfirmationEcrDansTransitionD";
                    }

                    // The new end date is shown in the current culture's short date format. Value
                    // becomes true only on Yes; any other answer leaves IsSuccess unchanged but
                    // Value false, which ModifierExercice treats as a refusal and saves nothing.
                    resultatIntero.Value = DialogBox.Confirm(message, exerciceAvecModification.DtFin.ToShortDateString()) == System.Windows.MessageBoxResult.Yes;
                }
            }

            return resultatIntero;
        }


        /// <summary>
        /// Gérer la modifiaction d'un ou deux exercice.
        /// On modifie le premier exercice et s'il reste des dates disponibles on modifie également l'exercice suivant.
        /// </summary>
        /// <param name="contexte"></param>
        /// <param name="exerciceAvecModification"></param>
        public static BusinessResult<bool> ModifierExercice(IObjectProvider contexte, Exercice exerciceAvecModification)
        {
            // Value defaults to false, so every early return reports the period as not modified.
            var retour = new BusinessResult<bool>();

            // Récupérer préférence dossier Options Diverses
            BusinessResult<ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale> resultatPref = contexte.InstanceFor<ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider>(ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider.Description).ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);
            retour.Merge(resultatPref);
            if (!retour.IsSuccess)
            {
                return retour;
            }

            // A null preference record counts as the web fixed-asset module not being activable.
            bool estModuleImmobilisationWeb = resultatPref.Value != null && ModuleAccesImmobilisationsVersWebRules.EstActivable(resultatPref.Value);
            Guid? dossierOrigine = null;
            if (estModuleImmobilisationWeb)
            {
                // The accounting file id is only fetched when the module is activable. Its
                // HasValue, not estModuleImmobilisationWeb, is what gets passed on, so an
                // activable module with no linked file counts as off.
                BusinessResult<Guid?> resultatDossierEntreprise = ServiceProviderHelper<Administrations.Dossiers.IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(EntreeComptaUIContext.DefaultContext.DossierId);
                retour.Merge(resultatDossierEntreprise);
                if (!retour.IsSuccess)
                {
                    return retour;
                }

                dossierOrigine = resultatDossierEntreprise.Value;
            }

            // A fresh list is loaded so the unmodified copy and the successor are read from stored
            // data rather than from the edited object.
            BusinessResult<List<Exercice>> resultatExercice = contexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(exerciceAvecModification.DossierId);
            retour.Merge(resultatExercice);
            if (!retour.IsSuccess)
            {
                return retour;
            }

            // Matching is by Id through GuidHelper. If the edited period is not found, nothing is
            // checked or saved and the result is returned as a success with Value false.
            Exercice exerciceSansModification = resultatExercice.Value.Find(e => GuidHelper.IsEqual(e.Id, exerciceAvecModification.Id));

            // Calcul ecart N - N+1
            Exercice exerciceSuivant = ExerciceRules.ObtenirExerciceSuivant(resultatExercice.Value, exerciceAvecModification.Id);

            if (exerciceSansModification != null)
            {
                // Vérifier validité modification exercice(s)
                BusinessResult<bool> resultatModification = EstPossibleModifierExercice(exerciceAvecModification, exerciceSansModification, exerciceSuivant, dossierOrigine.HasValue);
                retour.Merge(resultatModification);
                if (!retour.IsSuccess)
                {
                    return retour;
                }

                // False here means the user declined or the service answered no; the method
                // returns success without saving.
                if (resultatModification.Value)
                {
                    // Value is set before the save so that a successful save returns true.
                    retour.Value = true;

                    // Afficher écran d'attente
                    Wait.ShowWaitStatus();
                    // The dossier code comes from the UI context, and the full period list is
                    // passed along with the edited period and its successor.
                    retour.Merge(ExerciceServiceManager.ModifierExercice(EntreeComptaUIContext.DefaultContext.CodeDossier, exerciceAvecModification, exerciceSuivant, resultatExercice.Value, dossierOrigine.HasValue));

                    if (!retour.IsSuccess)
                    {
                        return retour;
                    }

                    // Par contre, dans le cas ou l'on a modifié des dates 
                    // (il y a besoin d'un cache a jour)
                    if (exerciceAvecModification != null
                        && exerciceSuivant != null
                        && !DateHelper.IsEqualTo(exerciceSansModification.DtFin, exerciceAvecModification.DtFin, DateComparisonType.DateOnly))
                    {
                        // The ExerciceDataProvider cache is invalidated so that later loads
                        // through this context read the new dates.
                        contexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).InvaliderCache();
                        // A failure here marks the whole result as failed even though the period
                        // was already saved.
                        retour.Merge(GEDHelper.CorrigerEmplacementGEFSuiteDeplacementEcritures(exerciceAvecModification.DossierId, exerciceAvecModification.Id, exerciceSuivant.Id));
                    }
                }
            }

            return retour;
        }
    }
}
