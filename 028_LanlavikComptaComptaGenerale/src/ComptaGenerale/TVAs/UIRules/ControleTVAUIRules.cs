using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    /// <summary>
    /// Classe gérant les règles de contrôle pour la TVA UI.
    /// </summary>
    public static class ControleTVAUIRules
    {
        /// <summary>
        /// Vérifie si l'intervalle de dates donnée son valide en terme d'alimentation.
        /// </summary>
        /// <param name="exercice">Exercice concerné</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <returns>Le résultat du contrôle.</returns>
        public static BusinessResult<bool> EstValideDatesAlimentation(Exercice exercice, DateTime dateDebut, DateTime dateFin)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            resultat.Value = true;

            // The order check comes first, so inverted dates report only that error even when they
            // also fall outside the exercise.
            if (dateDebut.CompareTo(dateFin) > 0)
            {
                resultat.Value = false;
                resultat.AddError(BusinessErrorKindsCompta.TVA.DateFinSuperieureDateDebut, TVAErrorsCodes.DateFinSuperieureDateDebut);
            }
            else if (dateDebut.CompareTo(exercice.DtDeb) < 0 || dateFin.CompareTo(exercice.DtFin) > 0)
            {
                resultat.Value = false;
                resultat.AddError(BusinessErrorKindsCompta.TVA.DatesComprisesDansExercice, TVAErrorsCodes.DatesComprisesDansExercice);
            }

            return resultat;
        }

        /// <summary>
        /// Vérifie si la période sélectionnée est valide.
        /// </summary>
        /// <param name="exercice">Exercice concerné.</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <param name="nbJourRecherche">Nombre de jours de recherche</param>
        /// <returns>Le résultat du contrôle.</returns>
        public static BusinessResult<bool> EstValidePeriodeSelectionnee(Exercice exercice, DateTime dateDebut, DateTime dateFin, int nbJourRecherche)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            resultat.Value = true;

            // The freshly built result is replaced by the date check's result, so its errors carry
            // over and further checks add to it.
            resultat = EstValideDatesAlimentation(exercice, dateDebut, dateFin);
            if (resultat.IsSuccess && resultat.Value)
            {
                // The day count must lie within 0 to 9999 inclusive, matching a four-digit entry.
                if (nbJourRecherche < 0 || nbJourRecherche > 9999)
                {
                    resultat.Value = false;
                    resultat.AddError(BusinessErrorKindsCompta.TVA.FormatNbJoursRecherche, TVAErrorsCodes.FormatNbJoursRecherche);
                }
                else if (exercice.EtatExerciceId == Periodes.Enumerations.EtatExercice.Ouvert)
                {
                    resultat.Value = false;
                    resultat.AddError(BusinessErrorKindsCompta.TVA.AlimentationSurExerciceOuvert, TVAErrorsCodes.AlimentationSurExerciceOuvert);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Contrôle la présence de données TVA d'un exercice sur un période donnée.
        /// </summary>
        /// <param name="listeDeclarationTVA">Liste de déclaration TVA</param>
        /// <returns>Le résultat du contrôle.</returns>
        public static BusinessResult<bool> ExisteDeclarationNonClotureSurPeriode(List<DeclarationTVA> listeDeclarationTVA)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            resultat.Value = false;

            // The loop does not stop at the first match, so each unclosed declaration adds its own
            // copy of the same error; an empty list returns false with no error.
            foreach (DeclarationTVA dtva in listeDeclarationTVA)
            {
                if (dtva.EtatDecl != EtatDeclarationTVA.Cloturee)
                {
                    resultat.Value = true;
                    resultat.AddError(BusinessErrorKindsCompta.TVA.ExisteDeclarationNonClotureSurPeriode, TVAErrorsCodes.ExisteDeclarationNonClotureSurPeriode);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Contrôle si l'export des infos complémentaires est possible.
        /// </summary>
        /// <param name="estTransfertLiasse">Vrai si c'est un transfert vers la liasse.</param>
        /// <param name="exercice">Exercice sélectionné.</param>
        /// <returns>Le résultat du contrôle.</returns>
        public static BusinessResult<bool> EstPossibleExportCtrlTVA(bool estTransfertLiasse, Exercice exercice)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            result.Value = true;
            // Only a transfer to the liasse can export, and only on an active exercise; the liasse
            // check wins when both fail.
            if (!estTransfertLiasse)
            {
                result.Value = false;
                result.AddError(BusinessErrorKindsCompta.TVA.ExportVersLaLiasseImpossible, TVAErrorsCodes.ExportVersLaLiasseImpossible);
            }
            else if (exercice.EtatExerciceId != Periodes.Enumerations.EtatExercice.Ouvert)
            {
                result.Value = false;
                result.AddError(BusinessErrorKindsCompta.TVA.ExerciceDoitEtreActif, TVAErrorsCodes.ExerciceDoitEtreActif);
            }

            return result;
        }

        /// <summary>
        /// Contrôle si la saisie des infos complémentaires est possible.
        /// </summary>
        /// <param name="exercice">Exercice sélectionné.</param>
        /// <returns>Le résultat du contrôle.</returns>
        public static bool EstPossibleSaisirInfoCompl(Exercice exercice)
        {
            // Any state other than active, including open, blocks entry.
            if (exercice.EtatExerciceId != Periodes.Enumerations.EtatExercice.Ouvert)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Contrôle si la période sélectionnée est la période de l'exercice et que la période n'a pas été alimentée
        /// </summary>
        /// <param name="dateDebutMillesime">Date de début du millesime</param>
        /// <param name="dateFinMillesime">Date de fin du millesime</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <returns>Le résultat du contrôle.</returns>
        public static BusinessResult<bool> EstPeriodeSelectionneExerciceEtDateAlimentationDifferente(DateTime dateDebutMillesime, DateTime dateFinMillesime, DateTime dateDebut, DateTime dateFin)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = true;
            // Both bounds must match the vintage exactly, times included, since CompareTo compares
            // the full DateTime.
            if (dateDebutMillesime.CompareTo(dateDebut) != 0 || dateFinMillesime.CompareTo(dateFin) != 0)
            {
                result.Value = false;
                result.AddError(BusinessErrorKindsCompta.TVA.EstPeriodeSelectionneExerciceEtDateAlimentationDifferente, TVAErrorsCodes.EstPeriodeSelectionneExerciceEtDateAlimentationDifferente);
            }

            return result;
        }
    }
}
