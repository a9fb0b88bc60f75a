using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// Static rules over fiscal periods and their interim statements (situations); every method
    /// works on the lists passed in and reads no storage.
    /// </summary>
    public static class PeriodeRules
    {
        public static bool EstPeriodeVise(Periode periode)
        {
            // A period with no stamp record counts as not signed off, so a null PerioVisa is
            // allowed.
            return (periode.PerioVisa != null && periode.PerioVisa.EtatVisaId == EtatVisa.Vise);
        }

        /// <summary>
        /// Retourne la période de l'exercice qui n'est pas une situation
        /// </summary>
        /// <param name="idExercice"></param>
        /// <param name="listePeriode"></param>
        /// <returns></returns>
        public static Periode ObtenirPeriodeExerciceHorsSitu(Guid idExercice, List<Periode> listePeriode)
        {
            // Returns null when the year has no non-situation period; with several, the first in
            // list order wins.
            return listePeriode.Find(p => p.ExerciceId.IsEqual(idExercice) && !p.EstSituation);
        }


        /// <summary>
        /// Retourne la liste des périodes concernées par la sélection des MVTS
        /// </summary>
        public static List<Guid> ObtenirListePeriodePourSelectionMvt(List<Periode> listePeriode, DateTime dateDebut, DateTime dateFin, Periode periodeSelectionnee)
        {
            List<Periode> listePeriodeExercice = ObtenirListePeriodeExercice(listePeriode);

            // The selected period is added only when it is a situation, since the regular
            // periods are already in the list.
            if (periodeSelectionnee.EstSituation)
            {
                listePeriodeExercice.Add(periodeSelectionnee);
            }

            // Filtering runs after the merge so the selected period is judged on the same date
            // rules as the others.
            listePeriodeExercice = ObtenirListePeriode(listePeriodeExercice, dateDebut, dateFin);

            return listePeriodeExercice.Select(p => p.Id).ToList();
        }

        /// <summary>
        /// Retourne la liste des Périodes pour un intervalle de date
        /// </summary>
        public static List<Periode> ObtenirListePeriode(List<Periode> listePeriode, DateTime dateDebut, DateTime dateFin)
        {
            List<Periode> listePeriodesRetourne = new List<Periode>();
            Periode dernierePeriodePrecedente = null;

            // Keeps the first occurrence of each Id, so a period passed twice is tested and
            // returned once. Despite the name, ordering is applied only in the loop below.
            List<Periode> listePeriodesTrieeParDateDesc = listePeriode
                .GroupBy(p => p.Id)
                .Select(g => g.First())
                .ToList();

            // Ordered by end date, and for equal end dates situations come first (true sorts after
            // false, so descending puts them first). A situation therefore takes its start from
            // the earlier regular period, not from a regular period ending the same day.
            foreach (Periode periode in listePeriodesTrieeParDateDesc
                .OrderBy(p => p.DtFin)
                .ThenByDescending(p => p.EstSituation))
            {
                //Vérification des dates
                if (dernierePeriodePrecedente != null) // situation de milieu de tableau
                {
                    // A period is taken to start the day after the previous regular period ends;
                    // only regular periods move this bound, so situations share the start of their
                    // enclosing period.
                    DateTime dateFinPeriodePrecedente = dernierePeriodePrecedente.DtFin.AddDays(1);
                    DateTime dateFinSituation = periode.DtFin;

                    // Kept when the range starts inside the span, ends inside it, or covers it
                    // fully. Example: previous end 31/03 gives span 01/04 to 30/06, and range
                    // 15/06 to 15/07 keeps it by its start date.
                    if (dateDebut.Date.IsBetween(dateFinPeriodePrecedente, dateFinSituation) ||
                        dateFin.Date.IsBetween(dateFinPeriodePrecedente, dateFinSituation) ||
                        (dateDebut.Date.IsLessThanOrEqualTo(dateFinPeriodePrecedente) && dateFin.Date.IsGreaterThanOrEqualTo(dateFinSituation)))
                    {
                        listePeriodesRetourne.Add(periode);
                    }
                }
                else // situation de fin du tableau
                {
                    // The earliest period has no known start, so only the range start is checked:
                    // a range starting after its end excludes it, and the range end is not
                    // checked.
                    if (dateDebut.Date.IsLessThanOrEqualTo(periode.DtFin))
                    {
                        listePeriodesRetourne.Add(periode);
                    }
                }

                if (!periode.EstSituation)
                {
                    dernierePeriodePrecedente = periode;
                }
            }

            return listePeriodesRetourne;
        }

        /// <summary>
        /// Retourne la liste des périodes de l'exercice sans les situations
        /// </summary>
        public static List<Periode> ObtenirListePeriodeExercice(List<Periode> listePeriode)
        {
            return listePeriode.Where(p => !p.EstSituation).ToList();
        }

        public static BusinessResult DroitModificationVisaIsarevise(ProgTrvPerio programmeAssocie, bool estActifSimplicationVisaExo,
            EtatExercice etatExercice, bool estViseModuleEmprunt, bool estViseModuleContrat)
        {
            BusinessResult resultat = new BusinessResult();

            // Checks are ordered: inactive year first, then missing program, then module and
            // branch stamps; only the first failing reason is reported.
            if (!etatExercice.Equals(EtatExercice.Ouvert))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Periodes.Exercices.Erreurs.ExerciceNonActif");
            }
            else if (programmeAssocie == null)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Periodes.Exercices.Erreurs.AucunDossierAssocie");
            }
            else if (!estActifSimplicationVisaExo)
            {
                // With simplified year sign-off turned off, both the loan and contract modules
                // must be signed off before branches are examined.
                if (!estViseModuleEmprunt || !estViseModuleContrat)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Periodes.Exercices.Erreurs.CyclesModulesNonSupervises");
                }
                else
                {
                    ProgTrvPerioBranche brancheNonViseValidee = null;
                    if (programmeAssocie.ListeBranche != null)
                    {
                        // A branch fails when it has no stamps at all or none of type VisaSuperviseur
                        // in state Vise; one such branch is enough to refuse. A null branch list
                        // passes.
                        brancheNonViseValidee =
                            programmeAssocie.ListeBranche.Find(branche => (branche.ListeVisa == null || !branche.ListeVisa.HasElement()) || ((branche.ListeVisa.Find(visa => (visa.TypeVisa.Equals(TypeVisa.VisaSuperviseur)) && (visa.EtatVisa.Equals(EtatVisa.Vise))) == null)));
                    }

                    if (brancheNonViseValidee != null)
                    {
                        resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Periodes.Exercices.Erreurs.CyclesModulesNonSupervises");
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Builds a new record rather than editing visaExistant; only the side being changed gets
        /// now and the current user, and the other side's date and user are kept. visaExistant must
        /// not be null.
        /// </summary>
        public static PerioVisa VisaAEnregistrer(PerioVisa visaExistant, bool estVise, string utilisateurCourant)
        {
            PerioVisa visaAEnregistrer = new PerioVisa
            {
                EtatVisaId = estVise ? EtatVisa.Vise : EtatVisa.NonVise,
                DossierId = visaExistant.DossierId,
                PeriodeId = visaExistant.PeriodeId
            };

            if (estVise)
            {
                // Local server time via DateTime.Now, not UTC.
                visaAEnregistrer.DtPoseVisa = DateTime.Now;
                visaAEnregistrer.DtRetraitVisa = visaExistant.DtRetraitVisa;
                visaAEnregistrer.UtilisateurPoseVisa = utilisateurCourant;
                visaAEnregistrer.UtilisateurRetraitVisa = visaExistant.UtilisateurRetraitVisa;
            }
            else
            {
                visaAEnregistrer.DtPoseVisa = visaExistant.DtPoseVisa;
                visaAEnregistrer.DtRetraitVisa = DateTime.Now;
                visaAEnregistrer.UtilisateurPoseVisa = visaExistant.UtilisateurPoseVisa;
                visaAEnregistrer.UtilisateurRetraitVisa = utilisateurCourant;
            }

            return visaAEnregistrer;
        }

        public static bool ExisteSituationDansIntervalle(List<Periode> listePeriode, DateTime dateDebut, DateTime dateFin)
        {
            // Bounds follow IsBetween on both dates; only situations are counted and regular
            // periods ending in the range are ignored.
            return listePeriode.Where(p => p.EstSituation && p.DtFin.IsBetween(dateDebut, dateFin)).Any();
        }

        /// <summary>
        /// Retourne la période correspondante à la date de fin et l'état de situation passé
        /// </summary>
        public static Periode ObtenirPeriode(List<Periode> listePeriode, DateTime dateFin, bool estSituation)
        {
            // Returns the first match in list order, or null.
            return listePeriode.FirstOrDefault(p => p.DtFin.IsEqualTo(dateFin) && p.EstSituation == estSituation);
        }

        public static Periode ObtenirSituationHarmoADateFin(List<Periode> listePeriode, DateTime dateFin)
        {
            return listePeriode.FirstOrDefault(p => p.DtFin.IsEqualTo(dateFin) && p.EstSituation && p.EstHarmonisation);
        }

        /// <summary>
        /// Retourne la période correspondante à la date et à l'état de situation
        /// </summary>
        public static Periode ObtenirPeriodeDate(List<Periode> listePeriode, DateTime dateEcriture, bool estSituation)
        {
            Periode periodeRetournee = null;
            // Same ordering as ObtenirListePeriode, so the first regular period ending on or after
            // the date is the one that contains it.
            foreach(Periode periode in listePeriode.OrderBy(p => p.DtFin).ThenByDescending(p => p.EstSituation))
            {
                // An exact end-date match wins for either kind; a situation is found only on an
                // exact match.
                if (dateEcriture.IsEqualTo(periode.DtFin) && periode.EstSituation == estSituation)
                {
                    periodeRetournee = periode;
                    break;
                }
                else if (!estSituation && estSituation == periode.EstSituation && dateEcriture.IsLessThan(periode.DtFin))
                {
                    periodeRetournee = periode;
                    break;
                }
            }

            return periodeRetournee;
        }

        /// <summary>
        /// Permet de savoir si la période donnée est sur une partie où il y a plusieurs exercices
        /// </summary>
        /// <param name="exercice">Exercice à comparer</param>
        /// <param name="dateDebutConsultation">Date de début à comparer</param>
        /// <param name="dateFinConsultation">Date de fin à comparer</param>
        /// <returns>True si la période est sur plusieurs exercices sinon false</returns>
        public static bool EvaluerEstPeriodeAChevalPlusieursExo(Exercice exercice, DateTime? dateDebutConsultation, DateTime? dateFinConsultation)
        {
            // A missing bound counts as spanning several years, and so does any bound outside the
            // year's dates.
            if (dateDebutConsultation.HasValue && dateFinConsultation.HasValue)
            {
                if (dateDebutConsultation.IsBetweenDateNullable(exercice.DtDeb.Date, exercice.DtFin.Date, DateComparisonType.DateOnly))
                {
                    if (dateFinConsultation.IsBetweenDateNullable(exercice.DtDeb.Date, exercice.DtFin.Date, DateComparisonType.DateOnly))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
