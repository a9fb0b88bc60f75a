/*
 * Orders loan instalments ascending by due date, then by origin date, then by sequence number,
 * each key used only when the previous ones are equal.
 */
using Lanlavik;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Comparer pour ordonner les échéances d'emprunt
    /// </summary>
    /// <remarks>
    /// critère de tri actuel: Tri par date d'échéance croissante puis date d'origine croissante puis numéro de ordre croissant
    /// </remarks>
    public class EcheancesPourCapitalDebutComparer : IComparer<EcheanceEmprunt>
    {
        /// <summary>
        /// x, y and their ComplementsEcheances and EcheanceComptable must be non-null, since each
        /// is dereferenced directly.
        /// </summary>
        public int Compare(EcheanceEmprunt x, EcheanceEmprunt y)
        {
            // DateAndTime comparison means two instalments due the same day at different times are
            // ordered by time, not tied.
            if (x.ComplementsEcheances.DateEcheance.IsGreaterThan(y.ComplementsEcheances.DateEcheance, DateComparisonType.DateAndTime))
            {
                return 1;
            }
            else if (x.ComplementsEcheances.DateEcheance.IsLessThan(y.ComplementsEcheances.DateEcheance, DateComparisonType.DateAndTime))
            {
                return -1;
            }

            // Reached only on equal due dates.
            if (x.EcheanceComptable.DateOrigine.IsGreaterThan(y.EcheanceComptable.DateOrigine, DateComparisonType.DateAndTime))
            {
                return 1;
            }
            else if (x.EcheanceComptable.DateOrigine.IsLessThan(y.EcheanceComptable.DateOrigine, DateComparisonType.DateAndTime))
            {
                return -1;
            }


            // Last tie-break: NumeroOrdre 2 against 5 returns -1, so 2 sorts first.
            if (x.EcheanceComptable.NumeroOrdre > y.EcheanceComptable.NumeroOrdre)
            {
                return 1;
            }
            else if (x.EcheanceComptable.NumeroOrdre < y.EcheanceComptable.NumeroOrdre)
            {
                return -1;
            }
            // Equal on all three keys; an unstable sort such as List.Sort may leave such items in
            // any order.
            return 0;
        }
    }
}
