using System;
using System.Collections.Generic;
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
        /// Recalcule les périodes de travail d'un dossier en travail collaboratif : la période P est
        /// l'exercice de travail collaboratif, les périodes P-1 à P-5 les exercices qui le précèdent et
        /// P+1 celui qui le suit. Une période de travail du dossier garde son identifiant, son état actif
        /// et sa période de situation quand celle-ci appartient à l'exercice retenu ; une période sans
        /// exercice n'a plus de dates et n'est plus active. Les autres périodes de travail du dossier
        /// sont reprises telles quelles.
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceEnCours">Exercice de travail collaboratif (période P)</param>
        /// <param name="exercices">Exercices du dossier</param>
        /// <param name="periodes">Périodes du dossier</param>
        /// <param name="listePeriodeTravailDossier">Périodes de travail enregistrées du dossier</param>
        /// <returns>Les périodes de travail recalculées</returns>
        public static List<PeriodeTravail> RecalculerListePeriodeTravailCollaboratif(int domaineId, Guid dossierId, Exercice exerciceEnCours, List<Exercice> exercices, List<Periode> periodes, List<PeriodeTravail> listePeriodeTravailDossier)
        {
            List<PeriodeTravail> resultat = new List<PeriodeTravail>();
            List<Exercice> exercicesTries = new List<Exercice>(exercices);
            exercicesTries.Sort((a, b) => a.DtDeb.CompareTo(b.DtDeb));
            int indexExerciceEnCours = exercicesTries.FindIndex(e => e.Id == exerciceEnCours.Id);
            if (indexExerciceEnCours < 0)
            {
                exercicesTries.Add(exerciceEnCours);
                exercicesTries.Sort((a, b) => a.DtDeb.CompareTo(b.DtDeb));
                indexExerciceEnCours = exercicesTries.IndexOf(exerciceEnCours);
            }

            // Décalage de chaque période de travail par rapport à l'exercice en cours.
            Dictionary<TypePeriodeTravail, int> decalages = new Dictionary<TypePeriodeTravail, int>
            {
                { TypePeriodeTravail.PPlus1, 1 },
                { TypePeriodeTravail.P, 0 },
                { TypePeriodeTravail.PMoins1, -1 },
                { TypePeriodeTravail.PMoins2, -2 },
                { TypePeriodeTravail.PMoins3, -3 },
                { TypePeriodeTravail.PMoins4, -4 },
                { TypePeriodeTravail.PMoins5, -5 }
            };

            List<PeriodeTravail> listeDossier = listePeriodeTravailDossier ?? new List<PeriodeTravail>();
            foreach (KeyValuePair<TypePeriodeTravail, int> decalage in decalages)
            {
                PeriodeTravail existante = listeDossier.Find(p => p.TypePeriodeTravail == decalage.Key);
                int index = indexExerciceEnCours + decalage.Value;
                Exercice exercice = index >= 0 && index < exercicesTries.Count ? exercicesTries[index] : null;

                PeriodeTravail periodeTravail = new PeriodeTravail
                {
                    Id = existante != null ? existante.Id : Guid.NewGuid(),
                    DomaineId = domaineId,
                    DossierId = dossierId,
                    TypePeriodeTravail = decalage.Key
                };

                if (exercice != null)
                {
                    periodeTravail.DateDebut = exercice.DtDeb;
                    periodeTravail.DateFin = exercice.DtFin;
                    periodeTravail.EstActive = existante == null || existante.EstActive;
                    if (existante != null && existante.PeriodeId.HasValue && periodes != null
                        && periodes.Exists(p => p.Id == existante.PeriodeId.Value && p.ExerciceId == exercice.Id))
                    {
                        periodeTravail.PeriodeId = existante.PeriodeId;
                    }
                }
                else
                {
                    periodeTravail.EstActive = false;
                }

                resultat.Add(periodeTravail);
            }

            resultat.AddRange(listeDossier.FindAll(p => !decalages.ContainsKey(p.TypePeriodeTravail)));
            return resultat;
        }
    }
}
