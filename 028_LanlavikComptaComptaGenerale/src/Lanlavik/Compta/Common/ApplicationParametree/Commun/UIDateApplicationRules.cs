/*
 * Turns application dates into a UI period and the period into display text. The IDateApplication
 * overload reduces both objects to their DateDebutApplication and passes them to the date
 * overload, which builds the period and its display bounds. ObtenirPeriodeEnChaine then formats
 * those display bounds through DateApplicationRules.
 */
using System;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class UIDateApplicationRules
    {

        /// <summary>
        /// Converti une période en string
        /// </summary>
        /// <param name="periode"></param>
        /// <returns></returns>
        public static string ObtenirPeriodeEnChaine(UIPeriodeApplication periode)
        {
            if (periode != null)
            {
                // Formats from the display bounds, not from DateDebutApplication, so a period
                // whose start equals GeneralesRules.DateMin is formatted with no display start.
                return DateApplicationRules.ObtenirPeriodeEnChaine(periode.DateDebutPourAffichage, periode.DateFinPourAffichage, periode.TypeDateApplication);
            }
            return null;
        }

        /// <summary>
        /// converti les dates d'un objet en periode ui
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="typeDateAppli"></param>
        /// <returns></returns>
        public static UIPeriodeApplication ObtenirPeriode(
            IDateApplication dateDebut,
            IDateApplication dateFin,
            EnumTypeDateApplication typeDateAppli
            )
        {
            // Both bounds are read from DateDebutApplication, so the end passed on is the start of
            // the dateFin object; a null object gives a null bound.
            return ObtenirPeriode(dateDebut?.DateDebutApplication, dateFin?.DateDebutApplication, typeDateAppli);
        }

        /// <summary>
        /// converti les dates en periode ui
        /// </summary>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="typeDateAppli"></param>
        /// <returns></returns>
        public static UIPeriodeApplication ObtenirPeriode(
            Nullable<DateTime> dateDebut,
            Nullable<DateTime> dateFin,
            EnumTypeDateApplication typeDateAppli
            )
        {
            UIPeriodeApplication periodeApplicationUI = null;
            // A null start gives a null period, whatever the end.
            if (dateDebut != null)
            {
                periodeApplicationUI = new UIPeriodeApplication();
                periodeApplicationUI.TypeDateApplication = typeDateAppli;
                periodeApplicationUI.DateDebutApplication = new Nullable<DateTime>(dateDebut.Value);
                // The display end is one day before the given end, so an end on the first of a
                // month shows as the last day of the previous month; with no end it stays unset.
                if (dateFin.HasValue)
                    periodeApplicationUI.DateFinPourAffichage = new Nullable<DateTime>(dateFin.Value.AddDays(-1));
                if(!DateHelper.IsEqualTo(dateDebut, new Nullable<DateTime>(GeneralesRules.DateMin)))
                    periodeApplicationUI.DateDebutPourAffichage = dateDebut;
            }
            return periodeApplicationUI;
        }
    }
}
