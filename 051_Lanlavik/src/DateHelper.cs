using System;
using System.Data.SqlTypes;
using System.Globalization;
using Lanlavik.Resources;
namespace Lanlavik
{
    /// <summary>
    /// Extension helpers on DateTime. Only CountryCode.FR is handled; every other country throws
    /// NotSupportedException.
    /// </summary>
    public static class DateHelper
    {
        /// <summary>
        /// Permet de récupérer l'heure local en GMT
        /// </summary>
        /// <param name="localDateTime">Date à convertir en GMT</param>
        /// <returns>Renvoi la date en timezone GMT</returns>
        public static DateTime GetGMTDateTime(this DateTime localDateTime)
        {
            // ConvertTime reads a Kind of Local or Unspecified as local time and Utc as UTC. This
            // Windows zone id stays at UTC+0 all year, with no daylight saving.
            TimeZoneInfo francanceTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Greenwich Standard Time");

            return TimeZoneInfo.ConvertTime(localDateTime, francanceTimeZone);
        }

        /// <summary>
        /// Permet de savoir si le jour est un jour de travail
        /// </summary>
        /// <param name="day">Jour a tester</param>
        /// <param name="country">Pays enfonction des jours fériées</param>
        /// <returns>True si le jour est un jour de travail</returns>
        public static bool IsBusinessDay(this DateTime day, CountryCode country)
        {
            switch (country)
            {
                case CountryCode.FR:
                    // A business day is neither a holiday nor a Saturday or Sunday. Holiday
                    // matching needs a midnight value; see IsHoliday.
                    return !day.IsHoliday(country) && !day.DayIsEndOfWeek(country);
                default:
                    throw new NotSupportedException("Le pays indiqué n'est pas supporté.");
            }
        }

        /// <summary>
        /// Permet de récupérer le prochain jour de travail en partant d'un jour (inclu le jour) 
        /// </summary>
        /// <param name="day">Jour de référence pour trouver le jour de travail suivant</param>
        /// <param name="country">Pays enfonction des jours fériées</param>
        /// <returns>Prochain jour de travail</returns>
        public static DateTime GetNextBusinessDay(this DateTime day, CountryCode country)
        {
            if (country != CountryCode.FR)
                throw new NotSupportedException("Le pays indiqué n'est pas supporté.");

            // The start day is returned as is when it already qualifies, and its time of day is
            // carried along.
            while (!day.IsBusinessDay(country))
                day = day.AddDays(1d);

            return day;
        }

        /// <summary>
        /// Renvoi le jour de pacques pour l'année indiqué
        /// </summary>
        /// <param name="year">année souhaité</param>
        /// <returns>Jour de pacques</returns>
        public static DateTime EasterDay(int year)
        {
            double x = year;

            double r1 = x % 19 + 1;

            double r2 = System.Math.Truncate(x / 100) + 1;

            double r3 = System.Math.Truncate(3 * r2 / 4) - 12;

            double r4 = System.Math.Truncate((8 * r2 + 5) / 25) - 5;

            double r5 = System.Math.Truncate(5 * x / 4 - r3 - 10);

            double r6 = (11 * r1 + 20 + r4 - r3) % 30;

            // This raises epact 24, and epact 25 late in the 19-year cycle, so that the result is
            // never later than 25 April.
            if ((r6 == 25 && r1 > 11) || r6 == 24)
                r6 += 1;

            // r7 is the paschal full moon counted from 1 March. Below 21 it is moved one lunar
            // month later.
            double r7 = 44 - r6;

            if (r7 < 21)
                r7 += 30;

            // r8 is the Sunday after that full moon, still counted from 1 March. 7 - (r5 + r7) % 7
            // is 1 to 7, so the full moon's own day is never kept.
            double r8 = r7 + 7 - (r5 + r7) % 7;

            double r9;

            if (r8 > 31)
                r9 = r8 - 31;
            else
                r9 = r8;

            double mois;

            // An r8 above 31 falls in April: 35 gives the 4th of April, while 31 stays in March.
            if (r9 == r8)
                mois = 3;
            else
                mois = 4;

            // The result is midnight with Kind Unspecified.
            return new DateTime(Convert.ToInt32(year), Convert.ToInt32(mois), Convert.ToInt32(r9));
        }

        /// <summary>
        /// Permet de savoir si le jour est un jour férié
        /// </summary>
        /// <param name="day">Jour a tester</param>
        /// <param name="country">Pays enfonction des jours fériées</param>
        /// <returns>True si le jour est un jour férié</returns>
        public static bool IsHoliday(this DateTime day, CountryCode country)
        {
            switch (country)
            {
                case CountryCode.FR:
                    // The holidays are New Year, Easter Sunday and Monday, 1 May, Ascension (+39),
                    // 8 May, Whit Monday (+50), 14 July, 15 August, 1 and 11 November, and 25
                    // December.
                    DateTime pasques = EasterDay(day.Year);

                    // DateTime.Equals compares ticks only, so a value carrying a time of day never
                    // matches, and Kind is ignored.
                    return  DateTime.Equals(day, new DateTime(day.Year, 1, 1))
                            || DateTime.Equals(day, pasques)
                            || DateTime.Equals(day, (pasques.AddDays(1.0)))
                            || DateTime.Equals(day, new DateTime(day.Year, 5, 1))
                            || DateTime.Equals(day, pasques.AddDays(39.0))
                            || DateTime.Equals(day, new DateTime(day.Year, 5, 8))
                            || DateTime.Equals(day, pasques.AddDays(50.0))
                            || DateTime.Equals(day, new DateTime(day.Year, 7, 14))
                            || DateTime.Equals(day, new DateTime(day.Year, 8, 15))
                            || DateTime.Equals(day, new DateTime(day.Year, 11, 1))
                            || DateTime.Equals(day, new DateTime(day.Year, 11, 11))
                            || DateTime.Equals(day, new DateTime(day.Year, 12, 25));
                default:
                    throw new NotSupportedException("Le pays indiqué n'est pas supporté.");
            }
        }

        /// <summary>
        /// Permet de savoir si le jour est un jour de fin de semanie
        /// </summary>
        /// <param name="day">Jour a tester</param>
        /// <param name="country">Pays enfonction des jours fériées</param>
        /// <returns>True si le jour est un jour de fin de semaine</returns>
        public static bool DayIsEndOfWeek(this DateTime day, CountryCode country)
        {
            switch (country)
            {
                case CountryCode.FR:
                    return day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday;
                default:
                    throw new NotSupportedException("Le pays indiqué n'est pas supporté.");
            }
        }

        /// <summary>
        /// Retourne la date minimum acceptée en base de données SQL
        /// </summary>
        static public DateTime SqlMinValue { get { return SqlDateTime.MinValue.Value; } }

        /// <summary>
        /// Retourne la date maximum acceptée en base de données SQL
        /// </summary>
        static public DateTime SqlMaxValue { get { return SqlDateTime.MaxValue.Value; } }

        /// <summary>
        /// Compare si une date estPlus Grande que Une autre Date
        /// </summary>
        static public bool IsGreaterThan(this DateTime date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            return ((DateTime?)date1).IsGreaterThan(date2, comparisonType);
        }
        /// <summary>
        /// Compare si une date est Plus Grande que Une Autre Date
        /// </summary>
        static public bool IsGreaterThan(this DateTime? date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            // If either date is null the result is false; the other ordering comparisons behave
            // the same way.
            if (date1 != null && date2 != null)
            {
                switch (comparisonType)
                {
                    case DateComparisonType.DateOnly:
                        return date1.Value.Date > date2.Value.Date;
                    // TimeOnly and any unknown comparison type compare only the time of day,
                    // ignoring the date. Case order within the switch does not matter.
                    case DateComparisonType.TimeOnly:
                    default:
                        return date1.Value.TimeOfDay > date2.Value.TimeOfDay;
                    case DateComparisonType.DateAndTime:
                        // Both values are non-null here, so the lifted operator compares the full
                        // DateTime ticks and ignores Kind.
                        return date1 > date2;
                }
            }
            return false;
        }

        /// <summary>
        /// Compare si une date est Plus Grande ou Egal que Une Autre Date
        /// </summary>
        static public bool IsGreaterThanOrEqualTo(this DateTime date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            return ((DateTime?)date1).IsGreaterThanOrEqualTo(date2, comparisonType);
        }

        /// <summary>
        /// Compare si une date est Plus Grande ou Egal que Une Autre Date
        /// </summary>
        static public bool IsGreaterThanOrEqualTo(this DateTime? date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            if (date1 != null && date2 != null)
            {
                switch (comparisonType)
                {
                    case DateComparisonType.DateOnly:
                        return date1.Value.Date >= date2.Value.Date;
                    case DateComparisonType.TimeOnly:
                    default:
                        return date1.Value.TimeOfDay >= date2.Value.TimeOfDay;
                    case DateComparisonType.DateAndTime:
                        return date1 >= date2;
                }
            }
            return false;
        }
        /// <summary>
        /// Nombre de jours, bornes incluses, entre deux dates en base 360 (mois de 30 jours, une année pleine fait 360 jours).
        /// </summary>
        static public int NombreDeJoursEntreDeuxDatesEnBase360(this DateTime dateDebut, DateTime dateFin)
        {
            int jourDebut = Math.Min(dateDebut.Day, 30);
            int jourFin = dateFin.AddDays(1).Day == 1 ? 30 : Math.Min(dateFin.Day, 30);
            return (dateFin.Year - dateDebut.Year) * 360 + (dateFin.Month - dateDebut.Month) * 30 + jourFin - jourDebut + 1;
        }
        /// <summary>
        /// Compare si une date est Plus Petite que Une Autre Date
        /// </summary>
        static public bool IsLessThan(this DateTime date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            return ((DateTime?)date1).IsLessThan(date2, comparisonType);
        }
        /// <summary>
        /// Compare si une date est Plus Petite que Une Autre Date
        /// </summary>
        static public bool IsLessThan(this DateTime? date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            if (date1 != null && date2 != null)
            {
                switch (comparisonType)
                {
                    case DateComparisonType.DateOnly:
                        return date1.Value.Date < date2.Value.Date;
                    case DateComparisonType.TimeOnly:
                    default:
                        return date1.Value.TimeOfDay < date2.Value.TimeOfDay;
                    case DateComparisonType.DateAndTime:
                        return date1 < date2;
                }
            }

            return false;
        }
        /// <summary>
        /// Compare si une date est Plus Petite ou Egal que Une Autre Date
        /// </summary>
        static public bool IsLessThanOrEqualTo(this DateTime date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            return ((DateTime?)date1).IsLessThanOrEqualTo(date2, comparisonType);
        }

        /// <summary>
        /// Compare si une date est Plus Petite ou Egal que Une Autre Date
        /// </summary>
        static public bool IsLessThanOrEqualTo(this DateTime? date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            if (date1 != null && date2 != null)
            {
                switch (comparisonType)
                {
                    case DateComparisonType.DateOnly:
                        return date1.Value.Date <= date2.Value.Date;
                    case DateComparisonType.TimeOnly:
                    default:
                        return date1.Value.TimeOfDay <= date2.Value.TimeOfDay;
                    case DateComparisonType.DateAndTime:
                        return date1 <= date2;
                }
            }

            return false;
        }
        /// <summary>
        /// Compare si la date est Egale a Une Autre Date
        /// </summary>
        static public bool IsEqualTo(this DateTime date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            return ((DateTime?)date1).IsEqualTo(date2, comparisonType);
        }
        /// <summary>
        /// Compare si la date est Egale a Une Autre Date
        /// </summary>
        static public bool IsEqualTo(this DateTime? date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            if (date1 != null && date2 != null)
            {
                switch (comparisonType)
                {
                    case DateComparisonType.DateOnly:
                        return date1.Value.Date == date2.Value.Date;
                    case DateComparisonType.TimeOnly:
                    default:
                        return date1.Value.TimeOfDay == date2.Value.TimeOfDay;
                    case DateComparisonType.DateAndTime:
                        return date1 == date2;
                }
            }
            else if (date1 == null && date2 == null)
            {
                // Unlike the ordering comparisons, two nulls count as equal; a single null is
                // unequal.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Compare si une date est Compris entre celle passer en parametre
        /// </summary>
        static public bool IsBetween(this DateTime dateToCompare, DateTime? date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            return ((DateTime?)dateToCompare).IsBetween(date1, date2, comparisonType);
        }
        /// <summary>
        /// Compare si une date est Compris entre celle passer en parametre
        /// </summary>
        static public bool IsBetween(this DateTime? dateToCompare, DateTime? date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            // Any null argument gives false. The bounds may come in either order and are
            // inclusive.
            if (date1 != null && date2 != null && dateToCompare != null)
            {
                // Here, unlike the other comparisons, an unknown comparison type matches no case
                // and gives false.
                switch (comparisonType)
                {
                    case DateComparisonType.DateAndTime:
                        if (date1 < date2)
                        {
                            if (dateToCompare >= date1)
                                return dateToCompare <= date2;
                            else
                                return false;
                        }
                        if (dateToCompare <= date1)
                            return dateToCompare >= date2;
                        else
                            return false;

                    case DateComparisonType.DateOnly:
                        // The bound order is chosen from the full values, then only dates are
                        // compared.
                        if (date1 < date2)
                            return dateToCompare.Value.Date >= date1.Value.Date && dateToCompare.Value.Date <= date2.Value.Date;
                        return dateToCompare.Value.Date <= date1.Value.Date && dateToCompare.Value.Date >= date2.Value.Date;
                    case DateComparisonType.TimeOnly:
                        // A time range never wraps past midnight: bounds of 22:00 and 06:00 match
                        // only times from 06:00 to 22:00.
                        if (date1.Value.TimeOfDay < date2.Value.TimeOfDay)
                            return dateToCompare.Value.TimeOfDay >= date1.Value.TimeOfDay && dateToCompare.Value.TimeOfDay <= date2.Value.TimeOfDay;
                        return dateToCompare.Value.TimeOfDay <= date1.Value.TimeOfDay && dateToCompare.Value.TimeOfDay >= date2.Value.TimeOfDay;
                }
            }

            return false;
        }
        /// <summary>
        /// Compare 2 dates
        /// </summary>
        /// <returns>Si date1 avant date2 :-1, si Egal :0 sinon : 1</returns>
        static public int ComparesDates(this DateTime date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            return ((DateTime?)date1).ComparesDates(date2, comparisonType);
        }
        /// <summary>
        /// Compare 2 dates
        /// </summary>
        /// <returns>Si date1 avant date2 :-1, si Egal :0 sinon : 1</returns>
        static public int ComparesDates(this DateTime? date1, DateTime? date2, DateComparisonType comparisonType = DateComparisonType.DateAndTime)
        {
            // Both dates are required. The result is 1, -1 or 0 under the same comparison type.
            if (date1 == null)
                throw new ArgumentNullException("date1");
            if (date2 == null)
                throw new ArgumentNullException("date2");

            if (date1.IsGreaterThan(date2, comparisonType))
                return 1;

            if (date1.IsLessThan(date2, comparisonType))
                return -1;

            if (date1.IsEqualTo(date2, comparisonType))
                return 0;

            return 0;
        }

        /// <summary>
        /// Récupere le Numero de semaine a partir d'une date
        /// </summary>
        /// <param name="date">Date dont on souhaite avoir le numero de semaine</param>
        /// <param name="culture">CultureInfo</param>
        /// <returns>le numero de semaine</returns>
        public static int GetWeekOfYear(this DateTime date, CultureInfo culture)
        {
            if (culture == null)
            {
                throw new ArgumentException("Error : the parameter named 'culture', which type is CultureInfo, is null");
            }

            // The week number follows the culture's own week rule and first day of week, so the
            // same date can get different numbers in different cultures.
            return culture.Calendar.GetWeekOfYear(date, culture.DateTimeFormat.CalendarWeekRule, culture.DateTimeFormat.FirstDayOfWeek);
        }

        /// <summary>
        /// Methode d'extension pour valider les dates pour SQL Server
        /// </summary>
        /// <param name="date">Date à valider</param>
        /// <returns>True si la date est valide</returns>
        public static bool SqlDateTimeValidate(this DateTime date)
        {
            // Both bounds are excluded. The minimum itself fails because times are compared, and
            // any moment on the maximum's day fails because only dates are compared there.
            if (date.IsLessThanOrEqualTo(SqlMinValue, DateComparisonType.DateAndTime))
                return false;
            if (date.IsGreaterThanOrEqualTo(SqlMaxValue, DateComparisonType.DateOnly))
                return false;

            return true;
        }
    }
}
