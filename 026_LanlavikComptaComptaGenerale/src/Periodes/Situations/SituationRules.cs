/*
 * Validates and builds situation periods, which are Periode objects with EstSituation set to true,
 * checked against exercises. The validators return a BusinessResult whose errors carry resource
 * keys and never throw for rule failures. Both public CreerSituation overloads and
 * CreerSituationHarmonisation go through one private factory. Harmonisation situations are created
 * closed, flagged with EstHarmonisation, and get a functional id derived from the exercise end
 * date, so the same date always yields the same id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Situations
{
    public static class SituationRules
    {
        public static BusinessResult ControlerModeAlimentationCalcul(ModeAlimentationSituation modeAlimSituation, List<Periode> listePeriode)
        {
            var result = new BusinessResult();

            // Only the Calcul mode is restricted: at most one open situation fed by calculation
            // may exist in the given list. Other modes always pass.
            if (modeAlimSituation == ModeAlimentationSituation.Calcul)
            {
                bool existeSituationCalcul = listePeriode.Exists(x => x.EstSituation && x.ModeAlimentationSituId == ModeAlimentationSituation.Calcul && x.EtatPeriodeId == EtatPeriode.Ouverte);
                if (existeSituationCalcul)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Situations.SaisiePeriodeDeSituationForm.MessagePeriodeCalculExistante");
                }
            }
            
            return result;
        }

        public static BusinessResult ControlerDatePourExercice (DateTime dateDebut, DateTime dateFin, List<Exercice> listeExercice)
        {
            var resultat = new BusinessResult();

            Exercice exerciceFinSitu = ExerciceRules.ObtenirExerciceParDate(listeExercice, dateFin);
            Exercice exerciceDebutSitu = ExerciceRules.ObtenirExerciceParDate(listeExercice, dateDebut);

            // Both dates must resolve through ExerciceRules.ObtenirExerciceParDate, and both must
            // resolve to the same exercise Id. A missing exercise on either side gives the same
            // error as a span across two exercises.
            if (exerciceFinSitu == null || exerciceDebutSitu == null || !Equals(exerciceDebutSitu.Id, exerciceFinSitu.Id))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Situations.SaisiePeriodeDeSituationForm.DonneHorsExercice");
            }

            return resultat;
        }

        public static BusinessResult<DateTime> DonnerDateExercice (DateTime date, List<Exercice> listeExercice)
        {
            var resultat = new BusinessResult<DateTime>();

            Exercice exerciceFinSitu = ExerciceRules.ObtenirExerciceParDate(listeExercice, date);

            // When no exercise contains the date, Value keeps its default and only the error is
            // set; otherwise Value is the start date of that exercise.
            if (exerciceFinSitu == null)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Situations.SaisiePeriodeDeSituationForm.DonneHorsExercice");
            }
            else
            {
                resultat.Value = exerciceFinSitu.DtDeb;
            }

            return resultat;
        }

        public static Periode CreerSituation(Guid exerciceId, Guid dossierId, string libelle, DateTime dateFin, string commentaire,
            ModeAlimentationSituation modeAlimentation)
        {
            // Every call generates a fresh period Id and a fresh functional id, and the new
            // situation starts open.
            return CreerSituation(Guid.NewGuid(), exerciceId, dossierId, libelle, dateFin, commentaire, modeAlimentation, Guid.NewGuid(), EtatPeriode.Ouverte);
        }


        public static Periode CreerSituationHarmonisation(Exercice exercice)
        {
            Guid idHarmonisation = ObtenirFonctionnelIdSituationHarmonisation(exercice.DtFin);

            string libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Situations.Situations.LibelleSituationHarmonisation", exercice.DtFin.ToShortDateString());

            // The harmonisation situation ends on the exercise end date, is fed by entries, is
            // already closed, and is the only creation path that sets EstHarmonisation.
            return CreerSituation(Guid.NewGuid(), exercice.Id, exercice.DossierId, libelle, exercice.DtFin, null, ModeAlimentationSituation.Ecritures, idHarmonisation, EtatPeriode.Close, true);
        }

        public static Guid ObtenirFonctionnelIdSituationHarmonisation(DateTime dateFinExercice)
        {
            // The date printed as ddMMyyyy gives the eight-digit first group of the GUID text.
            // Only digits appear there, so Guid.Parse accepts it and the same end date always
            // gives the same id.
            string idChaine = "{" + dateFinExercice.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + "-0001-0000-0000-000000000000}";

            return Guid.Parse(idChaine);
        }

        public static Periode CreerSituation(Guid periodeId, Guid exerciceId, Guid dossierId, string libelle, DateTime dateFin, string commentaire, 
            ModeAlimentationSituation modeAlimentation, Guid? idFonctionnel, EtatPeriode etatPeriode)
        {
            return CreerSituation(periodeId, exerciceId, dossierId, libelle, dateFin, commentaire, modeAlimentation, idFonctionnel, etatPeriode, false);
        }

        private static Periode CreerSituation(Guid periodeId, Guid exerciceId, Guid dossierId, string libelle, DateTime dateFin, string commentaire,
            ModeAlimentationSituation modeAlimentation, Guid? idFonctionnel, EtatPeriode etatPeriode, bool estHarmonisation)
        {
            return new Periode
            {
                Commentaire = commentaire,
                DossierId = dossierId,
                DtFin = dateFin,
                EstSituation = true,
                EtatPeriodeId = etatPeriode,
                ExerciceId = exerciceId,
                Id = periodeId,
                Libelle = libelle,
                ModeAlimentationSituId = modeAlimentation,
                FonctionnelId = idFonctionnel,
                EstHarmonisation = estHarmonisation
            };
        }

        public static Periode DonnerPeriodeHarmonisation(List<Periode> listePeriode, Guid exerciceId)
        {
            // SingleOrDefault returns null when the exercise has no harmonisation period and
            // throws InvalidOperationException when the list holds more than one.
            return listePeriode.SingleOrDefault(p => p.EstHarmonisation && p.ExerciceId.IsEqual(exerciceId));
        }
    }
}
