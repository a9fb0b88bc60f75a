/*
 * Describes the four fields of an analytic distribution line at column positions 1 to 4: activity
 * code, breakdown code, prorata flag and decimal percentage. Both assignment descriptions inherit
 * these fields.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class EchangeCynebexRepAnalytique : EchangeCynebexBase
    {
        /// <summary>
        /// Column names are held in constants, so every getter uses the same text each time it
        /// builds a new DataColumn.
        /// </summary>
        private const string _codeActivite = "CodeActivite";
        private const string _codeDecoupe = "CodeDecoupe";
        private const string _prorata = "Prorata";
        private const string _pourcentage = "Pourcentage";

        public virtual DescriptionChampCynebex CodeActivite
        {
            get { return new DescriptionChampCynebex { InfosChamp = new DataColumn(_codeActivite, typeof(string)), NumeroColonne = 1 }; }
        }

        public virtual DescriptionChampCynebex CodeDecoupe
        {
            get { return new DescriptionChampCynebex { InfosChamp = new DataColumn(_codeDecoupe, typeof(string)), NumeroColonne = 2 }; }
        }

        public virtual DescriptionChampCynebex Prorata
        {
            get { return new DescriptionChampCynebex { InfosChamp = new DataColumn(_prorata, typeof(bool)), NumeroColonne = 3 }; }
        }

        /// <summary>
        /// The decimal type keeps percentages exact, with no binary rounding.
        /// </summary>
        public virtual DescriptionChampCynebex Pourcentage
        {
            get { return new DescriptionChampCynebex { InfosChamp = new DataColumn(_pourcentage, typeof(decimal)), NumeroColonne = 4 }; }
        }
    }
}
