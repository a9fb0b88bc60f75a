using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Fonctions métier pour la gestion des dates.
    /// </summary>
    public static class DateRules
    {
        /// <summary>
        /// Donne le dernier jour du mois que la date courante spécifiée.
        /// </summary>
        /// <param name="dateCourante">Date courante</param>
        /// <returns>Dernier jour du mois précédent</returns>
        public static DateTime DonnerDernierJourMoisPrecedent(DateTime dateCourante)
        {
            // The day before the 1st of the month: 15 Mar 2024 gives 29 Feb 2024. The time of day
            // is dropped.
            return new DateTime(dateCourante.Year, dateCourante.Month, 1).AddDays(-1);
        }
        /// <summary>
        /// Donne le premier jour du mois de la date passée en paramètre.
        /// </summary>
        /// <param name="date">Date</param>
        /// <returns>Premier jour du mois</returns>
        public static DateTime DonnerPremierJourMois(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>
        /// Donne le dernier jour du mois de la date passée en paramètre.
        /// </summary>
        /// <param name="date">Date</param>
        /// <returns>Dernier jour du mois</returns>
        public static DateTime DonnerDernierJourMois(DateTime date)
        {
            var dateDebut = DonnerPremierJourMois(date);
            // The 1st plus one month, minus one day, handles every month length: 10 Jan gives 1
            // Feb, then 31 Jan.
            dateDebut = dateDebut.AddMonths(1);

            return dateDebut.AddDays(-1);
        }

        /// <summary>
        /// Obtenir un couple de dates (différence entre deux dates), pour le mois de la date passée en paramètre
        /// </summary>
        /// <param name="date">Date</param>
        /// <returns>Dates de début et de fin du mois</returns>
        public static IntervalleDate ObtenirDatesMois(DateTime date)
        {
            // Both ends are at midnight, so DateFin is the last day at 00:00, not the end of that
            // day.
            return new IntervalleDate
            {
                DateDebut = new DateTime(date.Year, date.Month, 1),
                DateFin = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month))
            };
        }

        /// <summary>
        /// Obtenir un couple de dates (différence entre deux dates), pour le mois de la date passée en paramètre 
        /// en prenant en compte les dates limites par rapport à la période
        /// </summary>
        /// <param name="dateLimiteDebut">Première date de la période</param>
        /// <param name="dateLimiteFin">Dernière date de la période</param>
        /// <param name="dateMoisEnCours">Date du mois en cours</param>
        /// <returns>Dates de début et de fin du mois</returns>
        public static IntervalleDate ObtenirDatesMoisAvecLimites(DateTime dateLimiteDebut, DateTime dateLimiteFin, DateTime dateMoisEnCours)
        {
            // Month bounds are replaced by the period limits in the first and last month of the
            // period: for a period of 15 Jan to 20 Mar, January gives 15 Jan to 31 Jan. The limit
            // dates keep the times they were given with.
            IntervalleDate intervalleDate = ObtenirDatesMois(dateMoisEnCours);
            
            // On ajuste les dates en fonciton des dates limites (début et fin de l'intervialle)
            if (dateMoisEnCours.Year == dateLimiteDebut.Year && dateMoisEnCours.Month == dateLimiteDebut.Month)
            {
                intervalleDate.DateDebut = dateLimiteDebut;
            }

            if (dateMoisEnCours.Year == dateLimiteFin.Year && dateMoisEnCours.Month == dateLimiteFin.Month)
            {
                intervalleDate.DateFin = dateLimiteFin;
            }
         
            return intervalleDate;
        }

        /// <summary>
        /// Vérifie que Date fin de périodeN-1 + 1 jour = Date début période N
        /// Dans notre cas les dates sont toujours décroissantes .
        /// </summary>
        /// <param name="listePeriodes">Liste d'intervalles</param>
        /// <returns>Business result error si les dates ne sont pas contigües</returns>
        public static BusinessResult VerifierDatesContigues(List<IntervalleDate>  listePeriodes)
        {
            var result = new BusinessResult();

            // The list must not be empty, since index 0 throws, and must be ordered newest first.
            // Each end must equal the day before the previous period's start. The check stops at
            // the first gap with a single error.
            var dateFinCourante = listePeriodes[0].DateFin  ;

            foreach (var intervalleDate in listePeriodes)
            {
                if (!DateHelper.IsEqualTo(dateFinCourante, intervalleDate.DateFin))
                {
                    if (!DateHelper.IsEqualTo(dateFinCourante, intervalleDate.DateFin))
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, BusinessErrorResCompta.Common.PeriodesNonContigues);
                        break;
                    }
                }
               
                // Sets the next expected end: a start of 1 Apr expects 31 Mar.
                dateFinCourante = intervalleDate.DateDebut.AddDays(-1);
            }
            return result;
        }

        /// <summary>
        /// Permet de comparer deux intervales de date et renvoi true si le début + fin sont égaux
        /// Si les deux cas de comparaison sont null on renvoi true    
        /// </summary>
        /// <param name="intervalleA">Intervalle à comparer</param>
        /// <param name="intervalleB">Intervalle 2 à comparer</param>
        /// <param name="comparaisonType">type de comparaison 24h ou même jour</param>
        /// <returns></returns>
        public static bool MemeIntervalleDate(IntervalleDate intervalleA, IntervalleDate intervalleB, DateComparisonType comparaisonType)
        {
            // Two null intervals compare equal. Exactly one null compares unequal.
            return (intervalleA == null && intervalleB == null) 
                || (intervalleA != null && intervalleB != null
                && DateHelper.IsEqualTo(intervalleA.DateDebut, intervalleB.DateDebut,comparaisonType)
                && DateHelper.IsEqualTo(intervalleA.DateFin,  intervalleB.DateFin, comparaisonType));
        }
        
        /// <summary>
        /// AddYears maps 29 Feb to 28 Feb of the previous year.
        /// </summary>
        public static IntervalleDate ObtenirPeriodeAnneePrecedente(DateTime dateDebut, DateTime dateFin)
        {
            // On considère que les valeurs de dates sont associées côté client.
            return new IntervalleDate
            {
                DateDebut = dateDebut.AddYears(-1),
                DateFin = dateFin.AddYears(-1)
            };
        }
    }
}
