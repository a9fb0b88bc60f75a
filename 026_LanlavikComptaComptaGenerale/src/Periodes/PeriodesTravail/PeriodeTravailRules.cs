using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
    /// <summary>
    /// Règles de gestion des périodes de travail
    /// </summary>
    public static class PeriodeTravailRules
    {
        /// <summary>
        /// Donne la période de travail par défaut (période P) d'un dossier : celle des périodes de travail
        /// du dossier, sinon celle fournie par le service.
        /// </summary>
        /// <param name="module">Fournisseur d'objets (contexte du fournisseur de données)</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>La période de travail P du dossier</returns>
        public static BusinessResult<PeriodeTravail> DonnerPeriodeTravailParDefaut(IObjectProvider module, Guid dossierId)
        {
            BusinessResult<PeriodeTravail> resultat = new BusinessResult<PeriodeTravail>();

            BusinessResult<List<PeriodeTravail>> resultatListe = module.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).ChargerListePeriodeTravail(dossierId);
            resultat.Merge(resultatListe);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            if (resultatListe.Value != null)
            {
                resultat.Value = resultatListe.Value.Find(periode => periode.DossierId == dossierId && periode.TypePeriodeTravail == TypePeriodeTravail.P);
            }

            if (resultat.Value == null)
            {
                BusinessResult<PeriodeTravail> resultatService = ServiceProviderHelper<IPeriodesTravailService>.Instance.ChargerPeriodeTravail(dossierId, TypePeriodeTravail.P);
                resultat.Merge(resultatService);
                resultat.Value = resultatService.Value;
            }

            return resultat;
        }

        /// <summary>
        /// Donne la période de travail d'un type donné couvrant un exercice entier, détachée de toute situation.
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="exercice">Exercice couvert</param>
        /// <param name="type">Type de la période de travail</param>
        /// <returns>La période de travail de l'exercice (null sans exercice)</returns>
        public static PeriodeTravail ExerciceVersPeriodeTravail(int domaineId, Exercice exercice, TypePeriodeTravail type)
        {
            if (exercice == null)
            {
                return null;
            }

            PeriodeTravail periodeTravail = CopierPeriodeTravail(null, type, exercice.DossierId, domaineId);
            periodeTravail.DateDebut = exercice.DtDeb;
            periodeTravail.DateFin = exercice.DtFin;
            periodeTravail.EstActive = true;
            return periodeTravail;
        }

        /// <summary>
        /// Contrôle qu'une date de début ou de fin de période de travail n'appartient pas à un exercice archivé.
        /// </summary>
        /// <param name="date">Date saisie</param>
        /// <param name="estDateDebut">Vrai pour la date de début, faux pour la date de fin</param>
        /// <param name="exercice">Exercice auquel appartient la date</param>
        /// <returns>Le résultat du contrôle, en erreur si l'exercice est archivé</returns>
        public static BusinessResult ControlerDateExoArchive(DateTime date, bool estDateDebut, Exercice exercice)
        {
            BusinessResult resultat = new BusinessResult();
            if (exercice != null && exercice.EstSvgArchive)
            {
                if (estDateDebut)
                {
                    resultat.Violations.Add(BusinessErrorKindsCompta.PeriodesTravail.ErreurPeriodeTravailDateDebutExoArchive, BusinessViolationLevel.Error, BusinessErrorResCompta.PeriodesTravail.DateDebutExoArchive, date.ToShortDateString());
                }
                else
                {
                    resultat.Violations.Add(BusinessErrorKindsCompta.PeriodesTravail.ErreurPeriodeTravailDateFinExoArchive, BusinessViolationLevel.Error, BusinessErrorResCompta.PeriodesTravail.DateFinExoArchive, date.ToShortDateString());
                }
            }

            return resultat;
        }

        /// <summary>
        /// Recalcule les périodes de travail d'un dossier en travail collaboratif : la période P doit appartenir à l'exercice
        /// de travail (exercice du travail collaboratif, sinon exercice de saisie par défaut). Si la période P enregistrée
        /// est déjà dans cet exercice, les périodes enregistrées sont gardées ; sinon P devient l'exercice de travail entier
        /// et les périodes P+1 et P-1 à P-5 les exercices entiers qui l'entourent.
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceEnCours">Exercice de travail</param>
        /// <param name="listeExercices">Exercices du dossier</param>
        /// <param name="listePeriodes">Périodes du dossier (situations comprises)</param>
        /// <param name="listePeriodeTravailDossier">Périodes de travail enregistrées du dossier</param>
        /// <returns>Les périodes de travail recalculées (nouvelles instances : les périodes reçues ne sont pas modifiées)</returns>
        public static List<PeriodeTravail> RecalculerListePeriodeTravailCollaboratif(int domaineId, Guid dossierId, Exercice exerciceEnCours, List<Exercice> listeExercices, List<Periode> listePeriodes, List<PeriodeTravail> listePeriodeTravailDossier)
        {
            List<PeriodeTravail> listePeriodesTravail = listePeriodeTravailDossier ?? new List<PeriodeTravail>();
            PeriodeTravail periodeP = listePeriodesTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.P);

            if (periodeP != null && EstDansExercice(periodeP, exerciceEnCours, listePeriodes))
            {
                return listePeriodesTravail;
            }

            // P : l'exercice de travail entier, détaché de toute situation
            PeriodeTravail nouvelleP = CopierPeriodeTravail(periodeP, TypePeriodeTravail.P, dossierId, domaineId);
            nouvelleP.DateDebut = exerciceEnCours.DtDeb;
            nouvelleP.DateFin = exerciceEnCours.DtFin;
            nouvelleP.PeriodeId = null;
            if (periodeP == null)
            {
                nouvelleP.EstActive = true;
            }

            List<PeriodeTravail> listeRecalculee = DeterminerPeriode(1, exerciceEnCours, null, listeExercices, listePeriodes, listePeriodesTravail, new List<PeriodeTravail>(), dossierId, domaineId, true);
            listeRecalculee.Add(nouvelleP);

            // Les autres types de périodes de travail (balance, consultation...) sont gardés tels quels
            listeRecalculee.AddRange(listePeriodesTravail.Where(p => RangPeriodeTravail(p.TypePeriodeTravail) == null));

            return listeRecalculee;
        }

        /// <summary>
        /// Détermine la période de travail de rang <paramref name="x"/> (1 pour P+1, -1 à -5 pour P-1 à P-5) à partir de
        /// l'exercice de référence, qui est l'exercice voisin de celui de la période cherchée (l'exercice précédent pour P+1,
        /// l'exercice suivant pour P-n) : la période va du début de l'exercice cible à la date de référence reportée dans
        /// cet exercice (la fin de l'exercice cible si la date de référence est nulle). Sans exercice cible, la période est
        /// vidée et désactivée. En cascade, on détermine P+1 puis P-1 à P-5, chacune à partir de la précédente.
        /// </summary>
        /// <param name="x">Rang de la période cherchée par rapport à P</param>
        /// <param name="exerciceReference">Exercice voisin de l'exercice de la période cherchée</param>
        /// <param name="dateReference">Date de fin de la période dans l'exercice de référence, null pour l'exercice entier</param>
        /// <param name="listeExercices">Exercices du dossier</param>
        /// <param name="listePeriodes">Périodes du dossier</param>
        /// <param name="listePeriodesTravail">Périodes de travail actuelles du dossier</param>
        /// <param name="listePeriodeMaj">Liste où sont ajoutées les périodes déterminées</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="estEnCascade">Vrai pour déterminer aussi les périodes suivantes de la cascade (P+1, P-1 ... P-5)</param>
        /// <returns>La liste <paramref name="listePeriodeMaj"/> complétée</returns>
        public static List<PeriodeTravail> DeterminerPeriode(int x, Exercice exerciceReference, DateTime? dateReference, List<Exercice> listeExercices, List<Periode> listePeriodes, List<PeriodeTravail> listePeriodesTravail, List<PeriodeTravail> listePeriodeMaj, Guid dossierId, int domaineId, bool estEnCascade)
        {
            if (listePeriodeMaj == null)
            {
                listePeriodeMaj = new List<PeriodeTravail>();
            }

            TypePeriodeTravail? type = TypePeriodeTravailDeRang(x);
            if (type == null || x == 0)
            {
                return listePeriodeMaj;
            }

            PeriodeTravail periodeExistante = listePeriodesTravail == null ? null : listePeriodesTravail.Find(p => p.TypePeriodeTravail == type.Value);
            PeriodeTravail periode = CopierPeriodeTravail(periodeExistante, type.Value, dossierId, domaineId);
            periode.PeriodeId = null;

            Exercice exerciceCible = exerciceReference == null ? null : ObtenirExerciceVoisin(exerciceReference, listeExercices, x > 0);
            DateTime? dateCible = null;
            if (exerciceCible != null)
            {
                dateCible = dateReference.HasValue ? ReporterDate(dateReference.Value, exerciceReference, exerciceCible) : exerciceCible.DtFin;
                periode.DateDebut = exerciceCible.DtDeb;
                periode.DateFin = dateCible;
            }
            else
            {
                periode.DateDebut = null;
                periode.DateFin = null;
                periode.EstActive = false;
            }

            listePeriodeMaj.Add(periode);

            if (estEnCascade)
            {
                if (x == 1)
                {
                    // Après P+1, on repart de l'exercice de P pour déterminer P-1
                    DeterminerPeriode(-1, exerciceReference, dateReference, listeExercices, listePeriodes, listePeriodesTravail, listePeriodeMaj, dossierId, domaineId, true);
                }
                else if (x > -5)
                {
                    // P-(n+1) se détermine à partir de l'exercice et de la date de P-n
                    DeterminerPeriode(x - 1, exerciceCible, dateReference.HasValue ? dateCible : null, listeExercices, listePeriodes, listePeriodesTravail, listePeriodeMaj, dossierId, domaineId, true);
                }
            }

            return listePeriodeMaj;
        }

        /// <summary>
        /// Contrôle les périodes de travail saisies : une période active non liée à une situation doit avoir ses deux dates,
        /// une date de fin postérieure à sa date de début, des dates dans des exercices du dossier (non archivés) ; les
        /// périodes actives ne doivent pas se chevaucher.
        /// </summary>
        /// <param name="listeExercices">Exercices du dossier</param>
        /// <param name="listePeriodesTravail">Périodes de travail à contrôler</param>
        /// <returns>Le résultat du contrôle</returns>
        public static BusinessResult ControlerPeriodesTravail(List<Exercice> listeExercices, List<PeriodeTravail> listePeriodesTravail)
        {
            BusinessResult resultat = new BusinessResult();
            if (listePeriodesTravail == null)
            {
                return resultat;
            }

            List<PeriodeTravail> periodesDatees = new List<PeriodeTravail>();
            foreach (PeriodeTravail periode in listePeriodesTravail.Where(p => p.EstActive && !p.PeriodeId.HasValue))
            {
                if (!periode.DateDebut.HasValue || !periode.DateFin.HasValue)
                {
                    resultat.Violations.Add(BusinessErrorKindsCompta.PeriodesTravail.ErreurPeriodeTravailDatesObligatoires, BusinessViolationLevel.Error, BusinessErrorResCompta.PeriodesTravail.DateDebutFinObligatoires);
                    continue;
                }

                if (periode.DateFin.Value < periode.DateDebut.Value)
                {
                    resultat.Violations.Add(BusinessErrorKindsCompta.PeriodesTravail.ErreurPeriodeTravailDateFin, BusinessViolationLevel.Error, BusinessErrorResCompta.PeriodesTravail.DateFinDoitEtrePosterieureADateDebut);
                    continue;
                }

                bool datesValides = ControlerDateDansExercice(resultat, periode.DateDebut.Value, true, listeExercices);
                datesValides &= ControlerDateDansExercice(resultat, periode.DateFin.Value, false, listeExercices);
                if (datesValides)
                {
                    periodesDatees.Add(periode);
                }
            }

            // Les périodes ne doivent pas s'intersecter
            List<PeriodeTravail> periodesTriees = periodesDatees.OrderBy(p => p.DateDebut.Value).ToList();
            for (int i = 1; i < periodesTriees.Count; i++)
            {
                if (periodesTriees[i].DateDebut.Value <= periodesTriees[i - 1].DateFin.Value)
                {
                    resultat.Violations.Add(BusinessErrorKindsCompta.PeriodesTravail.ErreurPeriodeTravailPeriodeInvalide, BusinessViolationLevel.Error, BusinessErrorResCompta.PeriodesTravail.PeriodeNonValide);
                    break;
                }
            }

            return resultat;
        }

        #region Privé

        /// <summary>
        /// Contrôle qu'une date appartient à un exercice du dossier, non archivé.
        /// </summary>
        private static bool ControlerDateDansExercice(BusinessResult resultat, DateTime date, bool estDateDebut, List<Exercice> listeExercices)
        {
            Exercice exercice = listeExercices == null ? null : listeExercices.Find(e => e.DtDeb.Date <= date.Date && date.Date <= e.DtFin.Date);
            if (exercice == null)
            {
                resultat.Violations.Add(BusinessErrorKindsCompta.PeriodesTravail.ErreurPeriodeTravailDateExo, BusinessViolationLevel.Error, BusinessErrorResCompta.PeriodesTravail.DateDoitAppartenirExoExistant, date.ToShortDateString());
                return false;
            }

            BusinessResult resultatArchive = ControlerDateExoArchive(date, estDateDebut, exercice);
            resultat.Merge(resultatArchive);
            return resultatArchive.IsSuccess;
        }

        /// <summary>
        /// Vrai si la période de travail (par ses dates, ou par l'exercice de sa situation) est dans l'exercice.
        /// </summary>
        private static bool EstDansExercice(PeriodeTravail periode, Exercice exercice, List<Periode> listePeriodes)
        {
            if (periode.PeriodeId.HasValue)
            {
                Periode situation = listePeriodes.Find(p => p.Id == periode.PeriodeId.Value);
                return situation != null && situation.ExerciceId == exercice.Id;
            }

            return periode.DateDebut.HasValue && periode.DateFin.HasValue
                && exercice.DtDeb.Date <= periode.DateDebut.Value.Date && periode.DateFin.Value.Date <= exercice.DtFin.Date;
        }

        /// <summary>
        /// Donne l'exercice qui suit (ou qui précède) l'exercice de référence.
        /// </summary>
        private static Exercice ObtenirExerciceVoisin(Exercice exerciceReference, List<Exercice> listeExercices, bool estSuivant)
        {
            if (listeExercices == null)
            {
                return null;
            }

            if (estSuivant)
            {
                return listeExercices.Where(e => e.DtDeb > exerciceReference.DtFin).OrderBy(e => e.DtDeb).FirstOrDefault();
            }

            return listeExercices.Where(e => e.DtFin < exerciceReference.DtDeb).OrderByDescending(e => e.DtFin).FirstOrDefault();
        }

        /// <summary>
        /// Reporte une date de l'exercice de référence dans l'exercice cible, du nombre de mois qui sépare leurs dates de fin
        /// (une fin de mois reste une fin de mois), sans sortir de l'exercice cible.
        /// </summary>
        private static DateTime ReporterDate(DateTime date, Exercice exerciceReference, Exercice exerciceCible)
        {
            int nombreMois = (exerciceCible.DtFin.Year - exerciceReference.DtFin.Year) * 12 + exerciceCible.DtFin.Month - exerciceReference.DtFin.Month;
            DateTime dateReportee = date.AddMonths(nombreMois);
            if (date.Day == DateTime.DaysInMonth(date.Year, date.Month))
            {
                dateReportee = new DateTime(dateReportee.Year, dateReportee.Month, DateTime.DaysInMonth(dateReportee.Year, dateReportee.Month));
            }

            if (dateReportee < exerciceCible.DtDeb)
            {
                return exerciceCible.DtDeb;
            }

            return dateReportee > exerciceCible.DtFin ? exerciceCible.DtFin : dateReportee;
        }

        /// <summary>
        /// Copie une période de travail (son id et son état actif), ou en crée une nouvelle inactive du type donné.
        /// </summary>
        private static PeriodeTravail CopierPeriodeTravail(PeriodeTravail periode, TypePeriodeTravail type, Guid dossierId, int domaineId)
        {
            return new PeriodeTravail
            {
                Id = periode == null || periode.Id == Guid.Empty ? Guid.NewGuid() : periode.Id,
                EstActive = periode != null && periode.EstActive,
                DateDebut = periode == null ? null : periode.DateDebut,
                DateFin = periode == null ? null : periode.DateFin,
                PeriodeId = periode == null ? null : periode.PeriodeId,
                TypePeriodeTravail = type,
                DossierId = dossierId,
                DomaineId = domaineId
            };
        }

        /// <summary>
        /// Donne le type de période de travail d'un rang : 1 pour P+1, 0 pour P, -n pour P-n (jusqu'à -5).
        /// </summary>
        private static TypePeriodeTravail? TypePeriodeTravailDeRang(int x)
        {
            switch (x)
            {
                case 1:
                    return TypePeriodeTravail.PPlus1;
                case 0:
                    return TypePeriodeTravail.P;
                case -1:
                    return TypePeriodeTravail.PMoins1;
                case -2:
                    return TypePeriodeTravail.PMoins2;
                case -3:
                    return TypePeriodeTravail.PMoins3;
                case -4:
                    return TypePeriodeTravail.PMoins4;
                case -5:
                    return TypePeriodeTravail.PMoins5;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Donne le rang d'un type de période de travail (inverse de <see cref="TypePeriodeTravailDeRang"/>), null pour les autres types.
        /// </summary>
        private static int? RangPeriodeTravail(TypePeriodeTravail type)
        {
            for (int x = 1; x >= -5; x--)
            {
                if (TypePeriodeTravailDeRang(x) == type)
                {
                    return x;
                }
            }

            return null;
        }

        #endregion
    }
}
