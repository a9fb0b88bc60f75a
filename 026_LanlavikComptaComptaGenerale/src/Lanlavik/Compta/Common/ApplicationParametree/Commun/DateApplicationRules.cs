using System;
using System.Globalization;

using Lanlavik;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// classe représentant les fonctions metiers sur les dates d'applications.
    /// </summary>
    public static class DateApplicationRules
    {
        /// <summary>
        /// Assure la gestion multilangue de la période de validité en fonction de la date un ou de la date deux.
        /// </summary>
        /// <param name="dateDebut">The date debut.</param>
        /// <param name="dateFin">The date fin.</param>
        /// <param name="typeDateAppli">The type date appli.</param>
        /// <returns>
        /// String formaté pour affichage.
        /// </returns>
        public static string ObtenirPeriodeEnChaine(DateTime? dateDebut, DateTime? dateFin, EnumTypeDateApplication typeDateAppli)
        {
            // The default stays empty for Aucun. If no later branch sets a
            // format, the method returns an empty string.
            string formatDateLibelle = string.Empty;

            // Every other type falls back to the "infinite period" text when neither date is set.
            if (typeDateAppli != EnumTypeDateApplication.Aucun)
            {
                formatDateLibelle = Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageDateApplication.PeriodeInfini");
            }

            // DateMin is the stored "no start date" marker, so it is handled as missing and never
            // displayed.
            if (DateHelper.IsEqualTo(dateDebut, GeneralesRules.DateMin))
            {
                dateDebut = null;
            }

            string chaineFormatee;

            if (typeDateAppli == EnumTypeDateApplication.Calendaire)
            {
                if (dateDebut.HasValue && dateFin.HasValue)
                {
                    // For free dates within one year, the single-date format is used. For example,
                    // 2020 to 2020 takes Format_DateSimple, while 2019 to 2020 takes Format_DeA.
                    if (dateDebut.Value.Year == dateFin.Value.Year)
                    {
                        formatDateLibelle = Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageDateApplication.Format_DateSimple");
                    }
                    else
                    {
                        formatDateLibelle = Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageDateApplication.Format_DeA");
                    }
                }
                else if (dateDebut.HasValue)
                {
                    // The comparison uses only the date part: a start of today or earlier reads as
                    // "since", and a later start reads as "from".
                    if (DateHelper.IsLessThanOrEqualTo(dateDebut.Value, DateTime.Now, DateComparisonType.DateOnly))
                    {
                        formatDateLibelle = Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageDateApplication.Format_Depuis");
                    }
                    else
                    {
                        formatDateLibelle = Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageDateApplication.Format_APartirDe");
                    }
                }
                else if (dateFin.HasValue)
                {
                    formatDateLibelle = Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageDateApplication.Format_JusquEn");
                }
            }
            else
            {
                if (dateDebut.HasValue && dateFin.HasValue)
                {
                    formatDateLibelle = Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageDateApplication.Format_DuAu");
                }
                else if (dateDebut.HasValue)
                {
                    if (DateHelper.IsLessThanOrEqualTo(dateDebut.Value, DateTime.Now, DateComparisonType.DateOnly))
                    {
                        formatDateLibelle = Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageDateApplication.Format_DepuisLe");
                    }
                    else
                    {
                        formatDateLibelle = Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageDateApplication.Format_APartirDu");
                    }
                }
                else if (dateFin.HasValue)
                {
                    formatDateLibelle = Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Commun.MessageDateApplication.Format_JusquAu");
                }
            }

            // The format resource decides which of {0} (start) and {1} (end) it shows. A null
            // argument is formatted as empty text.
            chaineFormatee = string.Format(CultureInfo.CurrentUICulture, formatDateLibelle, dateDebut, dateFin);

            return chaineFormatee;
        }

        /// <summary>
        /// Assure la gestion multilangue de la date d application (placée à la valeur de la date 1).
        /// </summary>
        /// <param name="date">Date dont on veut récupérer la chaîne.</param>
        /// <returns>La date d'application convertie entre parenthèse.</returns>
        public static string ObtenirDateApplicationEnChaine(DateTime date)
        {
            // Both DateTime.MinValue and DateMin mean "no date", so nothing is shown for either.
            if (DateHelper.IsEqualTo(date, DateTime.MinValue) || DateHelper.IsEqualTo(date, GeneralesRules.DateMin))
            {
                return string.Empty;
            }

            // Invariant culture with a fixed pattern always gives a date in day/month/year order,
            // e.g. "(05/03/2021)", whatever the user's culture.
            return string.Format(CultureInfo.InvariantCulture, "({0:dd/MM/yyyy})", date);
        }
    }
}
