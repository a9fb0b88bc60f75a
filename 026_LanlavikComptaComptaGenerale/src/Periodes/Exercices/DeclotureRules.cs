using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;

using Lanlavik.Data;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public static class DeclotureRules
    {
        /// <summary>
        /// Vérification de la possibilité de décloturer l'exercice.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="listeExercices"></param>
        /// <param name="codeExoBasculeGestionTiers"></param>
        /// <param name="estDeclotureImmos"></param>
        /// <param name="estDeclotureStocks"></param>
        /// <param name="estDeclotureEmpruntContrat"></param>
        /// <param name="estPossibleDeclotureImmo"></param>
        /// <returns></returns>
        public static BusinessResult EstPossibleDecloturerExercice(Guid dossierId, Guid exerciceId, List<Exercice> listeExercices,
                                                                int? codeExoBasculeGestionTiers,
                                                                bool estDeclotureImmos, bool estDeclotureStocks, bool estDeclotureEmpruntContrat, bool estPossibleDeclotureImmo)
        {
            BusinessResult result = new BusinessResult();

            // Null when the fiscal year is not in the list for this folder; the closed-state and
            // tiers checks then do nothing.
            Exercice exerciceDeclotureEnCours = listeExercices.FirstOrDefault(exo => exo.DossierId.IsEqual(dossierId) && exo.Id.IsEqual(exerciceId));
            // Contrôle que l'exercice est bien en état clos.
            if (exerciceDeclotureEnCours != null && exerciceDeclotureEnCours.EtatExerciceId != EtatExercice.Clos)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.DeclotureExerciceNonClos");
            }

            // Contrôle qu'il n'y ait pas deux exercices actifs.
            if (result.IsSuccess)
            {
                if (listeExercices.Count(exo => exo.EtatExerciceId == EtatExercice.Ouvert) > 1)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.DeclotureDeuxExercicesActif");
                }
            }

            // Contrôle que le premier exercice actif n'est pas en état CLOS provisoire
            if (result.IsSuccess)
            {
                // Ordered by start date, so this is the earliest active fiscal year.
                Exercice exercicePremierActif = listeExercices.OrderBy(exo => exo.DtDeb).FirstOrDefault(exo => exo.EtatExerciceId == EtatExercice.Ouvert);
                if (exercicePremierActif != null && exercicePremierActif.EstClosProvisoire)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.DecloturePremierExerciceActifEtCloProvisoire");
                }
            }

            // Controle qu'il s'agit d'un l'exercice N+i où i > 0 avant la bascule de la gestion des tiers.
            if (result.IsSuccess)
            {
                if (codeExoBasculeGestionTiers.HasValue && exerciceDeclotureEnCours != null)
                {
                    // Against a null or unset code the lifted comparison is false, so no error is
                    // raised.
                    if (exerciceDeclotureEnCours.Code < codeExoBasculeGestionTiers)
                    {
                        result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.DeclotureExerciceBasculeGestionTiers");
                    }
                }
            }

            // Contrôle que la déclôture des immobilisations demandée est possible.
            if (result.IsSuccess && (estDeclotureImmos && !estPossibleDeclotureImmo))
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.DeclotureImmosClosVersionPrécédente");
            }

            // Contrôle des déclotures de modules sur l'exercice suivant.
            if (result.IsSuccess)
            {
                // Module checks apply only after every fiscal-year check has passed.
                result.Merge(EstPossibleDecloturerModule(exerciceId, listeExercices, estDeclotureImmos, estDeclotureStocks, estDeclotureEmpruntContrat));
            }

            return result;
        }

        /// <summary>
        /// Vérifie si l'état des modules de l'exercice suivant est valide.
        /// </summary>
        /// <param name="exerciceId"></param>
        /// <param name="listeExercices"></param>
        /// <param name="estDeclotureImmos"></param>
        /// <param name="estDeclotureStocks"></param>
        /// <param name="estDeclotureEmpruntContrat"></param>
        /// <returns></returns>
        private static BusinessResult EstPossibleDecloturerModule(Guid exerciceId, List<Exercice> listeExercices,
                                                                bool estDeclotureImmos, bool estDeclotureStocks, bool estDeclotureEmpruntContrat)
        {
            BusinessResult result = new BusinessResult();

            // With no following fiscal year there is nothing to check and success is returned.
            Exercice exerciceSuivant = ExerciceRules.ObtenirExerciceSuivant(listeExercices, exerciceId);
            if (exerciceSuivant != null)
            {
                // Contrôle des immobilisations sur l'exercice N+1.
                if (estDeclotureImmos && exerciceSuivant.EtatImmoId == EtatExercice.Clos)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.DeclotureImmosClosSurN1", exerciceSuivant.CodeAlpha);
                }
                // Contrôle des emprunts et  des contrats sur l'exercice N+1.
                if (result.IsSuccess && estDeclotureEmpruntContrat)
                {
                    // Loans and contracts are reopened together, so either one closed on N+1
                    // blocks them both.
                    if (exerciceSuivant.EtatEmpruntId == EtatExercice.Clos || exerciceSuivant.EtatContratId == EtatExercice.Clos)
                    {
                        result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.DeclotureEmpruntsContratsClosSurN1", exerciceSuivant.CodeAlpha);
                    }
                }
                // Contrôle des stocks sur l'exercice N+1.
                if (result.IsSuccess && estDeclotureStocks && exerciceSuivant.EtatStockId == EtatExercice.Clos)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.ErreursCloture.DeclotureStocksClosSurN1", exerciceSuivant.CodeAlpha);
                }
            }
            return result;
        }

        /// <summary>
        /// Recherche le chemin de la sauvegarde correspondante a l'exercice.
        /// </summary>
        /// <param name="dernierExercice"></param>
        /// <param name="cheminDossier"></param>
        /// <returns></returns>
        public static string ChercherCheminSauvegardeExercice(Exercice dernierExercice, string cheminDossier)
        {
            // The current culture is used for both formatting and the date text; with yyyyMMdd, a
            // non-Gregorian calendar in the current culture would change the digits.
            CultureInfo ci = CultureInfo.CurrentCulture;

            const string FORMAT_SAUVEGARDE_EXERCICE = "EX_{0}_*.WWZ";
            string resCheminSauvegardeExercice;
            #region CHERCHER LE CHEMIN DE SAUVEGARDE
            // The name is built from the day after the last fiscal year's end, e.g. end 20231231
            // gives the pattern EX_20240101_*.WWZ, so it matches a backup whose start date is that
            // day.
            string nomSauvegarde = string.Format(ci, FORMAT_SAUVEGARDE_EXERCICE, dernierExercice.DtFin.AddDays(1).ToString("yyyyMMdd", CultureInfo.CurrentCulture));
            List<string> fichierTrouve = Directory.EnumerateFiles(cheminDossier, nomSauvegarde).ToList();
            // Zero or several matches both give an empty string; the caller cannot tell the two
            // cases apart.
            if (fichierTrouve.Count == 1)
            {
                resCheminSauvegardeExercice = fichierTrouve[0];
            }
            else
            {
                resCheminSauvegardeExercice = "";
            }
            #endregion

            return resCheminSauvegardeExercice;
        }

        /// <summary>
        /// Calcul du chemin de la sauvegarde correspondante a l'exercice.
        /// </summary>
        /// <param name="exercice"></param>
        /// <param name="cheminDossier"></param>
        /// <returns></returns>
        public static string CalculerCheminSauvegardeExercice(Exercice exercice, string cheminDossier)
        {
            // The path is joined with a backslash; the name has the form EX_start_end.WWZ, e.g.
            // EX_20240101_20241231.WWZ.
            string nomFichierSauvegarde = string.Format(CultureInfo.CurrentCulture,
                                                        "{0}\\EX_{1}_{2}.WWZ",
                                                        cheminDossier,
                                                        exercice.DtDeb.ToString("yyyyMMdd", CultureInfo.CurrentCulture),
                                                        exercice.DtFin.ToString("yyyyMMdd", CultureInfo.CurrentCulture));
            return nomFichierSauvegarde;
        }

        /// <summary>
        /// Expects the name made by CalculerCheminSauvegardeExercice: the last backslash segment
        /// split on underscores gives EX, start and end.
        /// </summary>
        public static void ExtraireDateSauvegardeExercice(string cheminFichier, out string dateDebut, out string dateFin)
        {
            // Only backslashes separate the folders; a path with forward slashes keeps the folders
            // inside the last segment.
            string[] elementsDateFichier = cheminFichier.Split('\\');
            elementsDateFichier = elementsDateFichier[elementsDateFichier.Length - 1].Split('_');
            // The suffix is removed case-sensitively, so a lowercase .wwz stays on the end date.
            elementsDateFichier[2] = elementsDateFichier[2].Replace(".WWZ", "");

            // The dates come back as short-date strings in the current culture, not as DateTime
            // values.
            dateDebut = ConvertirDateAAAAMMJJEnDateTime(elementsDateFichier[1]).ToShortDateString();
            dateFin = ConvertirDateAAAAMMJJEnDateTime(elementsDateFichier[2]).ToShortDateString();
        }

        /// <summary>
        /// Conversion d'une date au format AAAAMMJJ en DateTime.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private static DateTime ConvertirDateAAAAMMJJEnDateTime(string date)
        {
            // Expects at least eight digits laid out as yyyyMMdd; shorter text throws from
            // Substring, and an invalid day or month throws from the DateTime constructor.
            string sAnnee = date.Substring(0, 4);
            string sMois = date.Substring(4, 2);
            string sJour = date.Substring(6, 2);

            return new DateTime(int.Parse(sAnnee, CultureInfo.CurrentCulture), int.Parse(sMois, CultureInfo.CurrentCulture), int.Parse(sJour, CultureInfo.CurrentCulture));
        }
    }
}
