namespace System
{
    using System.Diagnostics.CodeAnalysis;
    using Lanlavik;

    /// <summary>
    /// Classe outil pour manipuler les dates
    /// </summary>
    public static class DateTimeHelper
    {
        /// <summary>
        /// Chaine de format pour la date au format DateTime.ToString() [ddMMyyyy]
        /// </summary>
        public static readonly string DateCourte = "ddMMyyyy";

        /// <summary>
        /// Chaine de format pour l'heure au format DateTime.ToString() [HHmmss]
        /// </summary>
        public static readonly string HeureCourte = "HHmmss";

        /// <summary>
        /// Chaine de format pour l'heure au format DateTime.ToString() [HHmmssfff]
        /// </summary>
        public static readonly string HeureMilliSeconde = "HHmmssfff";

        /// <summary>
        /// Chaine de format pour la date et l'heure au format DateTime.ToString() [ddMMyyyyHHmmss]
        /// </summary>
        public static readonly string DateTimeCourt = "ddMMyyyyHHmmss";

        /// <summary>
        /// Chaine de format pour la date et l'heure au format DateTime.ToString() [ddMMyyyyHHmmssfff]
        /// </summary>
        public static readonly string DateTimeMilliSeconde = "ddMMyyyyHHmmssfff";

        /// <summary>
        /// Retourne la plus petite date entre deux
        /// </summary>
        /// <param name="a">Date a comparer</param>
        /// <param name="b">Date a comparer</param>
        /// <returns>Plus petite date</returns>
        public static DateTime? MinimumDate(DateTime? a, DateTime? b)
        {
            if (!a.HasValue && !b.HasValue)
            {
                return null;
            }

            if (!a.HasValue)
            {
                return b;
            }

            // A null argument is skipped, so null is returned only when both inputs are null.
            if (!b.HasValue)
            {
                return a;
            }

            // Only the date parts are compared, so two values on the same day return a, whatever
            // their times.
            if (a.Value.IsGreaterThan(b, DateComparisonType.DateOnly) == false)
            {
                return a;
            }

            return b;
        }

        /// <summary>
        /// Retourne la plus grande date entre deux
        /// </summary>
        /// <param name="a">Date a comparer</param>
        /// <param name="b">Date a comparer</param>
        /// <returns>Plus grande date</returns>
        public static DateTime? MaximumDate(DateTime? a, DateTime? b)
        {
            if (!a.HasValue && !b.HasValue)
            {
                return null;
            }

            if (!a.HasValue)
            {
                return b;
            }

            if (!b.HasValue)
            {
                return a;
            }

            // On the same day b wins, since a is returned only when its date is strictly later.
            if (a.Value.IsGreaterThan(b, DateComparisonType.DateOnly) == false)
            {
                return b;
            }

            return a;
        }

        /// <summary>
        /// Retourne la plus grande date entre un tableau de date
        /// </summary>
        /// <param name="dates">Dates à comparer</param>
        /// <returns>Plus grande date</returns>
        public static DateTime? MaximumDate(params DateTime?[] dates)
        {
            // A null or empty array returns null instead of throwing.
            if (dates == null || dates.Length == 0)
            {
                return null;
            }

            if (dates.Length == 1)
            {
                return dates[0];
            }

            if (dates.Length == 2)
            {
                return MaximumDate(dates[0], dates[1]);
            }

            DateTime? date = dates[0];

            // Each date is folded into the running maximum, so null entries are skipped. The
            // result is null only if every entry is null.
            for (int i = 1; i < dates.Length; i++)
            {
                date = MaximumDate(date, dates[i]);
            }

            return date;
        }

        /// <summary>
        /// Fonction mensuelle: Décompose un nombre de mois en années et mois
        /// </summary>
        /// <param name="initialMonthNumber"></param>
        /// <param name="yearNumber"></param>
        /// <param name="monthNumber"></param>
        public static void GetYearMonthOfMonthNumber(int initialMonthNumber, out int yearNumber, out int monthNumber)
        {
            // Negative counts are rejected, so both outputs are always in the range 0 and above.
            if (initialMonthNumber < 0)
            {
                throw new ArgumentException("Month count < 0", nameof(initialMonthNumber));
            }

            yearNumber = 0;
            monthNumber = 0;

            // Premier cas: month count < 12
            if (initialMonthNumber < 12)
            {
                monthNumber = initialMonthNumber;
                return;
            }

            // Second cas: month count >= 12 -> calcul année et mois
            yearNumber = initialMonthNumber / 12;
            // Example: 27 months gives 2 years and 3 months, since 27 / 12 = 2 and 27 - 24 = 3.
            monthNumber = initialMonthNumber - (yearNumber * 12);
        }

        /// <summary>
        /// Fonction mensuelle: Décompose en années et mois la durée d'un nombre de périodes données
        /// Utilise GetYearMonthOfMonthNumber
        /// </summary>
        /// <param name="periodCount"></param>
        /// <param name="periodMonthLength"></param>
        /// <param name="monthNumber"></param>
        /// <param name="yearNumber"></param>
        [SuppressMessage("Microsoft.Globalization", "CA1305", Justification = "Utile ?")]
        public static void GetYearMonthOfPeriodCount(int periodCount, int periodMonthLength, out int yearNumber, out int monthNumber)
        {
            // The product is not checked for overflow. A negative product, from a negative count
            // or length, throws in GetYearMonthOfMonthNumber.
            GetYearMonthOfMonthNumber((periodCount * periodMonthLength), out yearNumber, out monthNumber);
        }

        /// <summary>
        /// Méthode spécifique pour convertir un string ddMMyyyy en DateTime
        /// </summary>
        /// <param name="value">date du string</param>
        /// <returns>DateTime</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1305", Justification = "Utile ?")]
        public static DateTime? ConvertShortDateStringToDateTime(string value)
        {
            // The string must be exactly ddMMyyyy, for example "05032021". Any other layout throws
            // FormatException. Null or empty returns null.
            return string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.ParseExact(value, DateCourte, null);
        }

        /// <summary>
        /// Méthode spécifique pour convertir un string ddMMyyyyHHmmss en DateTime
        /// </summary>
        /// <param name="value">date du string</param>
        /// <returns>DateTime</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1305", Justification = "Utile ?")]
        public static DateTime? ConvertLongDateStringToDateTime(string value)
        {
            // The string must be exactly ddMMyyyyHHmmss. A null format provider means the current
            // culture is used.
            return string.IsNullOrEmpty(value) ? null : (DateTime?)DateTime.ParseExact(value, DateTimeCourt, null);
        }

        /// <summary>
        /// Methode spécifique pour obtenir la date du dernier jour d'un mois à partir d'une date
        /// </summary>
        /// <param name="date">DateTime?</param>
        /// <returns>DateTime?</returns>
        public static DateTime? GetLastDayOfMonthDate(DateTime? date)
        {
            // The result is at midnight with Kind Unspecified, whatever the time and Kind of the
            // input.
            return date.HasValue ? new DateTime(date.Value.Year, date.Value.Month, DateTime.DaysInMonth(date.Value.Year, date.Value.Month)) : (DateTime?)null;
        }

        /// <summary>
        /// Fonction servant à tester la validité d'une date
        /// </summary>
        /// <param name="value">Date a vérifier</param>
        /// <param name="valeur">valeur de la date</param>
        /// <returns>True si date valide</returns>
        public static bool TryConvertToDateTime(this object value, out DateTime valeur)
        {
            // The value is parsed from ToString() under the current culture. On failure the out
            // value is DateTime.MinValue rather than default.
            if (value == null || !DateTime.TryParse(value.ToString(), out valeur))
            {
                valeur = DateTime.MinValue;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Format des dates de la culture courante
        /// </summary>
        /// <returns>Format des dates de la culture courante</returns>
        public static System.Globalization.DateTimeFormatInfo GetCurrentDateFormat()
        {
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
        }

        /// <summary>
        /// Indique si deux dates tombent le même jour (heures ignorées)
        /// </summary>
        /// <param name="a">Date a comparer</param>
        /// <param name="b">Date a comparer</param>
        /// <returns>True si même jour</returns>
        public static bool AreShortDatesSame(DateTime a, DateTime b)
        {
            return a.Date == b.Date;
        }
    }
}
