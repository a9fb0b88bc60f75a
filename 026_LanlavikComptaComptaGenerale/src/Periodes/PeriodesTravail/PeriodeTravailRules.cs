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
    }
}
