/*
 * Compares two lists of exercices by their start and end days, ignoring the time of day; it
 * returns 0 when they match and -1 otherwise, so it works as an equality test rather than an
 * ordering.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public class ComparateurListeDateExercice : IComparer<List<Exercice>>
    {
        public int Compare(List<Exercice> x, List<Exercice> y)
        {
            // A null list on either side counts as a match.
            if (x == null || y == null)
            {
                return 0;
            }

            if (x.Count != y.Count)
            {
                return -1;
            }

            // Each exercice of x needs an entry of y with the same start day and the same end day.
            if (!x.All(exerciceA => y.Any(exerciceB => Lanlavik.DateHelper.ComparesDates(exerciceA.DtDeb, exerciceB.DtDeb, Lanlavik.DateComparisonType.DateOnly) == 0 &&
                        Lanlavik.DateHelper.ComparesDates(exerciceA.DtFin, exerciceB.DtFin, Lanlavik.DateComparisonType.DateOnly) == 0)))
            {
                return -1;
            }

            return 0;
        }
    }
}
