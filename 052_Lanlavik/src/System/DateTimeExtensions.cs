namespace System
{
    using System.Diagnostics.CodeAnalysis;
    using Lanlavik;

    /// <summary>
    /// Méthodes d'extension sur DateTime
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Méthode d'extension
        /// Détermine si la date est le 1er jour du mois
        /// </summary>
        /// <param name="date">Date courante entrante</param>
        /// <returns>True if date is first day of month</returns>
        public static bool IsFirstDayOfMonth(this DateTime date)
        {
            return date.Day == 1;
        }

        /// <summary>
        /// Construit une date a partir d'une date existante en y remplaçant les infos Horaires.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        /// <returns>Date construite a partir d'une date existante avec les heure, minutes, secondes et millisecondes données.</returns>
        private static DateTime ChangeTime(DateTime dateTime, int hours, int minutes, int seconds, int milliseconds)
        {
            // Year, month, day and Kind are kept. Only the time of day is replaced.
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, hours, minutes, seconds, milliseconds, dateTime.Kind);
        }

        /// <summary>
        /// Set time at the dateTime to zero.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        /// <returns>date avec heure minutes seconde toutes a zero.</returns>
        public static DateTime SetTimeToZero(this DateTime dateTime)
        {
            return ChangeTime(dateTime, 0, 0, 0, 0);
        }

        /// <summary>
        /// Set time at the dateTime to zero.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        /// <returns>date avec heure minutes seconde toutes a zero.</returns>
        public static DateTime? SetTimeToZero(this DateTime? dateTime)
        {
            DateTime? result = null;
            if (dateTime.HasValue)
            {
                result = dateTime.Value.SetTimeToZero();
            }

            return result;
        }

        /// <summary>
        /// Définit l'heure à 23:59:59:000.
        /// </summary>
        /// <param name="dateTime">La date.</param>
        /// <returns>La date avec 23:59:59:000</returns>
        public static DateTime SetTimeToMax(this DateTime dateTime)
        {
            // Milliseconds are set to 0, so a time such as 23:59:59.500 on the same day falls
            // after this value.
            return ChangeTime(dateTime, 23, 59, 59, 0);
        }

        /// <summary>
        /// Définit l'heure à 23:59:59:000.
        /// </summary>
        /// <param name="dateTime">La date.</param>
        /// <returns>La date avee 23:59:59:000</returns>
        public static DateTime? SetTimeToMax(this DateTime? dateTime)
        {
            DateTime? result = null;
            if (dateTime.HasValue)
            {
                result = dateTime.Value.SetTimeToMax();
            }

            return result;
        }

        /// <summary>
        /// Méthode d'extension
        /// Détermine si la date est le dernier jour du mois
        /// </summary>
        /// <param name="date">Date courante entrante</param>
        /// <returns>True if date is last day of month</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1308", Justification = "Utile ?")]
        public static bool IsLastDayOfMonth(this DateTime date)
        {
            // DaysInMonth accounts for leap years, so 29 February counts as the last day in a leap
            // year.
            int numberOfDays = DateTime.DaysInMonth(date.Year, date.Month);

            return date.Day == numberOfDays;
        }

        /// <summary>
        /// Nullable DateTime
        /// </summary>
        /// <param name="date">Date entree</param>
        /// <param name="minimumDate">MinimumDate</param>
        /// <param name="maximumDate">MaximumDate</param>
        /// <param name="typeComparaison">type de comparaison: Jour, Mois, Annee, Date (dd/MM/yyyy)</param>
        /// <returns>True if between</returns>
        public static bool IsBetweenDateNullable(this DateTime? date, DateTime? minimumDate, DateTime? maximumDate, DateComparisonType typeComparaison = DateComparisonType.DateAndTime)
        {
            bool result = false;

            // A null date is never in range. A missing bound is open, and when both bounds are
            // null any date matches.
            if (date.HasValue)
            {
                if (minimumDate.HasValue && maximumDate.HasValue)
                {
                    result = date.IsBetween(minimumDate, maximumDate, typeComparaison);
                }
                else if (minimumDate.HasValue)
                {
                    result = date.IsGreaterThanOrEqualTo(minimumDate, typeComparaison);
                }
                else if (maximumDate.HasValue)
                {
                    result = date.IsLessThanOrEqualTo(maximumDate, typeComparaison);
                }
                else
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Retourne le nombre d'années entre deux dates
        /// </summary>
        /// <param name="date">Date</param>
        /// <param name="otherDate">Other date</param>
        /// <returns>Number of years</returns>
        public static int NumberOfYearsBetween(this DateTime date, DateTime otherDate)
        {
            DateTime greaterDate = DateTime.MinValue;
            DateTime lowerDate = DateTime.MinValue;
            int numberOfYears = 0;

            // The names are swapped: greaterDate holds the earlier date and lowerDate the later
            // one.
            if (otherDate.Date.IsGreaterThan(date.Date, DateComparisonType.DateOnly))
            {
                greaterDate = date;
                lowerDate = otherDate;
            }
            else if (otherDate.Date.IsLessThan(date.Date, DateComparisonType.DateOnly))
            {
                greaterDate = otherDate;
                lowerDate = date;
            }
            else if (otherDate.Date.IsEqualTo(date.Date, DateComparisonType.DateOnly))
            {
                return 0;
            }

            // Whole years are counted by stepping from the earlier date one year at a time while
            // the step stays on or before the later date. Example: 2020-03-15 to 2023-03-14 gives
            // 2.
            for (DateTime checkDate = greaterDate.AddYears(1); checkDate.Date.IsLessThanOrEqualTo(lowerDate.Date, DateComparisonType.DateOnly); checkDate = checkDate.AddYears(1))
            {
                numberOfYears++;
            }

            return numberOfYears;
        }

        /// <summary>
        /// Retourne le nombre de mois entre deux dates
        /// </summary>
        /// <param name="date">Date</param>
        /// <param name="otherDate">Other date</param>
        /// <returns>Number of months</returns>
        public static int NumberOfMonthsBetween(this DateTime date, DateTime otherDate)
        {
            DateTime greaterDate = DateTime.MinValue;
            DateTime lowerDate = DateTime.MinValue;
            int numberOfYears = 0;

            if (otherDate.Date.IsGreaterThan(date.Date, DateComparisonType.DateOnly))
            {
                greaterDate = date;
                lowerDate = otherDate;
            }
            else if (otherDate.Date.IsLessThan(date.Date, DateComparisonType.DateOnly))
            {
                greaterDate = otherDate;
                lowerDate = date;
            }
            else if (otherDate.Date.IsEqualTo(date.Date, DateComparisonType.DateOnly))
            {
                return 0;
            }

            // The same stepping is used with months. AddMonths clamps to the end of the month, so
            // stepping from 31 January passes through 28 or 29 February, and every later step
            // keeps that day.
            for (DateTime checkDate = greaterDate.AddMonths(1); checkDate.Date.IsLessThanOrEqualTo(lowerDate.Date, DateComparisonType.DateOnly); checkDate = checkDate.AddMonths(1))
            {
                numberOfYears++;
            }

            return numberOfYears;
        }

        /// <summary>
        /// Get date to short time format or empty if date is null
        /// </summary>
        /// <param name="date">Date time</param>
        /// <returns>String</returns>
        public static string ToShortDateString(this DateTime? date)
        {
            // A null date gives an empty string. Otherwise the output uses the current culture's
            // short date pattern.
            return date == null ? string.Empty : date.GetValueOrDefault().ToShortDateString();
        }
    }
}
